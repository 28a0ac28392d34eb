/*
 * Carries the request for an account inventory. Its only field is transaction_id, which is sent as
 * field 1 even when it is 0. Any unknown fields found while reading are kept in extensionObject,
 * and GetExtensionObject creates that object only when asked.
 */
namespace dranotra
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_ACCOUNT_INVENTORY_REQ_PACKET")]
    public class ARCACLIENT_ACCOUNT_INVENTORY_REQ_PACKET : global::ProtoBuf.IExtensible
    {
        private uint _transaction_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
