/*
 * A protobuf-net message for an authentication error reply, with a required transaction id and
 * result code plus two optional strings, error_no and error_text. Whether each string is present
 * is tracked by whether its backing field is null. Its getter returns "" when unset, so the
 * Specified properties and the ShouldSerialize/Reset hooks are what tell absent apart from empty.
 * The nested eResult enum gives the wire value of each result code.
 */
namespace dranotra
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_AUTH_ERROR_PACKET")]
  public class ARCACLIENT_AUTH_ERROR_PACKET : global::ProtoBuf.IExtensible
  {
    public ARCACLIENT_AUTH_ERROR_PACKET() {}
    
    private uint _transaction_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }
    private ARCACLIENT_AUTH_ERROR_PACKET.eResult _result;
    /// <summary>
    /// The enum is written as its integer value, so RP_ERROR_SESSION_INVALID goes on the wire as
    /// 3101.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ARCACLIENT_AUTH_ERROR_PACKET.eResult result
    {
      get { return _result; }
      set { _result = value; }
    }
    private string _error_no;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"error_no", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string error_no
    {
      get { return _error_no ?? ""; }
      set { _error_no = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool error_noSpecified
    {
      get { return _error_no != null; }
      set 
      {
        // The setter only acts when the requested state differs from the current one. Setting true
        // on a null field stores "" through the getter, and setting false clears the field to
        // null. For example, with _error_no null, setting true makes the test true == true, so the
        // field becomes "" and is now specified.
        if (value == (_error_no == null))
          _error_no = value ? this.error_no : (string) null;
      }
    }
    /// <summary>
    /// protobuf-net finds this by its name and leaves field 3 out of the output while the backing
    /// field is null.
    /// </summary>
    private bool ShouldSerializeerror_no() { return error_noSpecified; }
    private void Reseterror_no() { error_noSpecified = false; }
    
    private string _error_text;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"error_text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string error_text
    {
      get { return _error_text ?? ""; }
      set { _error_text = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool error_textSpecified
    {
      get { return _error_text != null; }
      set 
      {
        if (value == (_error_text == null))
          _error_text = value ? this.error_text : (string) null;
      }
    }
    private bool ShouldSerializeerror_text() { return error_textSpecified; }
    private void Reseterror_text() { error_textSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net keeps unrecognised fields here, and the holder is only created when
    /// createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    [global::ProtoBuf.ProtoContract(Name=@"eResult")]
    public enum eResult
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"RP_OK", Value=0)]
      RP_OK = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RP_ERROR_SOCKET_TIMEOUT", Value=1000)]
      RP_ERROR_SOCKET_TIMEOUT = 1000,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RP_ERROR_SESSION_TIMEOUT", Value=3100)]
      RP_ERROR_SESSION_TIMEOUT = 3100,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RP_ERROR_SESSION_INVALID", Value=3101)]
      RP_ERROR_SESSION_INVALID = 3101,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RP_ERROR_SESSION_NOT_FOUND", Value=3102)]
      RP_ERROR_SESSION_NOT_FOUND = 3102,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RP_SESSION_PERSISTENT_EXPIRED", Value=3325)]
      RP_SESSION_PERSISTENT_EXPIRED = 3325,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RP_ERROR_UNKNOWN", Value=9999)]
      RP_ERROR_UNKNOWN = 9999
    }
    
  }
}
