/*
 * Asks the server to complete one achievement, named by achievement_id and tagged with a
 * transaction_id; the matching ACK packet carries a transaction_id too. PASerializer's Write for
 * this type emits field 1, then field 2, then the extension data. Both fields are unsigned
 * varints, so an id of 300 takes two bytes after its header.
 */
namespace dranotra
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_ACHIEVEMENT_COMPLETE_REQ_PACKET")]
    public class ARCACLIENT_ACHIEVEMENT_COMPLETE_REQ_PACKET : global::ProtoBuf.IExtensible
    {
        private uint _transaction_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        private uint _achievement_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"achievement_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint achievement_id
        {
            get { return _achievement_id; }
            set { _achievement_id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
