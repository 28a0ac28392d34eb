/*
 * A protobuf request message that pairs a required transaction id with a UserSetting. Because both
 * members are marked IsRequired, protobuf-net writes the id even when it is 0.
 */
namespace dranotra
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET")]
  public class ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET : global::ProtoBuf.IExtensible
  {
    private uint _transaction_id;
    private global::dranotra.UserSetting _user_setting = null;
    private global::ProtoBuf.IExtension extensionObject;
    
    public ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }

    /// <summary>
    /// Encoded as a length-delimited nested UserSetting message. The backing field starts null and
    /// stays null until a caller assigns a setting.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_setting", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::dranotra.UserSetting user_setting
    {
      get { return _user_setting; }
      set { _user_setting = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
