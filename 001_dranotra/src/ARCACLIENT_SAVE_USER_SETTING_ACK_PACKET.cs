/*
 * A protobuf message holding only a required transaction id in field 1, sent as a varint. Fields
 * that this class does not declare are kept in an extension store created on demand, so they are
 * written again when the message is reserialized.
 */
namespace dranotra
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_SAVE_USER_SETTING_ACK_PACKET")]
  public class ARCACLIENT_SAVE_USER_SETTING_ACK_PACKET : global::ProtoBuf.IExtensible
  {
    private uint _transaction_id;
    private global::ProtoBuf.IExtension extensionObject;
    
    public ARCACLIENT_SAVE_USER_SETTING_ACK_PACKET() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
