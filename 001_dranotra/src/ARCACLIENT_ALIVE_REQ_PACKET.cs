/*
 * Declares a protobuf-net message whose only field is a required integer transaction_id under tag
 * 1.
 */
using System;
using ProtoBuf;

namespace dranotra
{
    [Serializable, ProtoContract(Name = @"ARCACLIENT_ALIVE_REQ_PACKET")]
    public class ARCACLIENT_ALIVE_REQ_PACKET : IExtensible
    {
        private int _transaction_id;
        [ProtoMember(1, IsRequired = true, Name = @"transaction_id", DataFormat = DataFormat.TwosComplement)]
        public int transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        /// <summary>
        /// Holds fields not declared here, created on demand by Extensible.GetExtensionObject, so
        /// unknown tags survive deserializing and reserializing.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
