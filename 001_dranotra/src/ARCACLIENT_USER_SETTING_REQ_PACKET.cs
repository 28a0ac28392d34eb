/*
 * A protobuf request message whose only payload is a required transaction id in field 1. The
 * extension store, created on demand by GetExtensionObject, keeps any fields this class does not
 * declare.
 */
namespace dranotra
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_USER_SETTING_REQ_PACKET")]
  public class ARCACLIENT_USER_SETTING_REQ_PACKET : global::ProtoBuf.IExtensible
  {
    private uint _transaction_id;
    private global::ProtoBuf.IExtension extensionObject;
    
    public ARCACLIENT_USER_SETTING_REQ_PACKET() {}
    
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
