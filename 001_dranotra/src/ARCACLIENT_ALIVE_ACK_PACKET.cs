/*
 * Declares a protobuf-net message with one required integer transaction_id under tag 1 and storage
 * for unknown fields.
 */
using System;
using ProtoBuf;
namespace dranotra
{
    [Serializable, ProtoContract(Name = @"ARCACLIENT_ALIVE_ACK_PACKET")]
    public class ARCACLIENT_ALIVE_ACK_PACKET : IExtensible
    {
        private int _transaction_id;
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative id takes ten bytes on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"transaction_id", DataFormat = DataFormat.TwosComplement)]
        public int transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
