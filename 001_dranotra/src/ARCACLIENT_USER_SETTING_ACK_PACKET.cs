/*
 * A protobuf reply message that carries a transaction id and, optionally, a UserSetting. In the
 * save request the setting is required; here field 2 has IsRequired false and a null default. A
 * reply can therefore leave the setting out entirely.
 */
namespace dranotra
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_USER_SETTING_ACK_PACKET")]
  public class ARCACLIENT_USER_SETTING_ACK_PACKET : global::ProtoBuf.IExtensible
  {
    private uint _transaction_id;
    private global::dranotra.UserSetting _user_setting = null;
    private global::ProtoBuf.IExtension extensionObject;
    
    public ARCACLIENT_USER_SETTING_ACK_PACKET() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }

    /// <summary>
    /// A null value writes nothing for field 2. If a read message has no field 2, this property
    /// stays null after deserializing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_setting", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::dranotra.UserSetting user_setting
    {
      get { return _user_setting; }
      set { _user_setting = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
