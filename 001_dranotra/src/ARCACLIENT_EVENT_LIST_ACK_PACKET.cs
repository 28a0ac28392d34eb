/*
 * Carries the event list reply: a transaction_id plus zero or more Event sub-messages, each sent
 * as its own field-2 entry. The events property has no setter, and its backing list is created
 * along with the object, so it is never null. Reading adds entries to this list in wire order, and
 * an empty list writes nothing at all.
 */
namespace dranotra
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_EVENT_LIST_ACK_PACKET")]
    public class ARCACLIENT_EVENT_LIST_ACK_PACKET : global::ProtoBuf.IExtensible
    {
        private uint _transaction_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        private readonly global::System.Collections.Generic.List<Event> _events = new global::System.Collections.Generic.List<Event>();
        [global::ProtoBuf.ProtoMember(2, Name=@"events", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Event> events
        {
            get { return _events; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
