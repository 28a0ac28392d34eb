/*
 * Describes a protobuf-net message with a required transaction ID and eResult code, plus two
 * optional strings for an error number and error text. The optional strings use null to mean
 * absent, while their getters return "" instead. The matching Specified, ShouldSerialize and Reset
 * members let protobuf-net and component-model tooling tell absent apart from empty, so only
 * strings that were set are written.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;
using global::ProtoBuf;
namespace dranotra
{
  
  /// <summary>db:{public} Format:{Protobuf}</summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET")]
  public class ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET : global::ProtoBuf.IExtensible
  {
    /// <summary>트랜잭션 ID</summary>
    private uint _transaction_id;
    
    /// <summary>요청의 처리 결과</summary>
    private ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.eResult _result;
    
    /// <summary>WAC 에러 코드</summary>
    private string _error_no;
    
    /// <summary>WAC 에러 내용</summary>
    private string _error_text;
    
    /// <summary>트랜잭션 ID</summary>
    /// <returns>{Field:transaction_id, Type:uint32, IsRequired:True}</returns>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }
    
    /// <summary>요청의 처리 결과</summary>
    /// <returns>{Field:result, Type:.arca.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.eResult, IsRequired:True}</returns>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.eResult result
    {
      // Stored as its numeric enum value in a varint, and because the field is required, RP_OK (0)
      // is still written.
      get { return _result; }
      set { _result = value; }
    }
    
    /// <summary>WAC 에러 코드</summary>
    /// <returns>{Field:error_no, Type:string, IsRequired:False}</returns>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"error_no", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string error_no
    {
      // A null backing field reads as "", so check error_noSpecified to know whether the field was
      // received.
      get { return _error_no ?? ""; }
      set { _error_no = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool error_noSpecified
    {
      get { return _error_no != null; }
      // Only acts when the flag changes. Setting true on a null field stores "" (the getter's
      // value), and setting false on a set field clears it to null. Any other call leaves it as
      // is.
      set { if (value == (_error_no == null))_error_no = value ? this.error_no : (string)null; }
    }
    /// <summary>
    /// protobuf-net calls this to decide whether to write field 3, so an unset string is omitted
    /// while an explicit "" is sent.
    /// </summary>
    private bool ShouldSerializeerror_no() { return error_noSpecified; }
    private void Reseterror_no() { error_noSpecified = false; }
    
    /// <summary>WAC 에러 내용</summary>
    /// <returns>{Field:error_text, Type:string, IsRequired:False}</returns>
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
      // Follows the same rule as error_noSpecified: setting true when absent makes the text "",
      // and setting false drops it.
      set { if (value == (_error_text == null))_error_text = value ? this.error_text : (string)null; }
    }
    private bool ShouldSerializeerror_text() { return error_textSpecified; }
    private void Reseterror_text() { error_textSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// The values are wire numbers and are sparse (0, 1, 1000, 9999), so changing one changes what
    /// peers read.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"eResult")]
    public enum eResult
    {
      
      [global::ProtoBuf.ProtoEnum(Name=@"RP_OK", Value=0)]
      RP_OK = 0,
      
      [global::ProtoBuf.ProtoEnum(Name=@"RP_ERROR", Value=1)]
      RP_ERROR = 1,
      
      [global::ProtoBuf.ProtoEnum(Name=@"RP_ERROR_SOCKET_TIMEOUT", Value=1000)]
      RP_ERROR_SOCKET_TIMEOUT = 1000,
      
      [global::ProtoBuf.ProtoEnum(Name=@"RP_ERROR_UNKNOWN", Value=9999)]
      RP_ERROR_UNKNOWN = 9999
    }
  
  }
  
}
