/*
 * Holds the device registration request as a protobuf-net contract with five required fields:
 * transaction id, user id, session, provider and device token. With no optional fields, it has
 * none of the Specified, ShouldSerialize or Reset members the other packets use. Undeclared wire
 * fields are still kept through the extension object.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace dranotra
{
    [Serializable]
    [ProtoContract(Name="ARCACLIENT_REGISTER_DEVICE_REQ_PACKET")]
    public class ARCACLIENT_REGISTER_DEVICE_REQ_PACKET : IExtensible
    {
        private uint _transaction_id;

        /// <summary>
        /// Required strings have no null fallback: each getter returns exactly what was assigned,
        /// including null.
        /// </summary>
        private string _user_id;

        private string _session;

        /// <summary>
        /// Stored as free text; the class does not restrict which values are accepted.
        /// </summary>
        private string _provider;

        private string _device_token;
        private IExtension extensionObject;
        public ARCACLIENT_REGISTER_DEVICE_REQ_PACKET()
        {
        }

        [ProtoMember(1, IsRequired=true, Name="transaction_id", DataFormat=DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get
            {
                return this._transaction_id;
            }
            set
            {
                this._transaction_id = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="user_id", DataFormat=DataFormat.Default)]
        public string user_id
        {
            get
            {
                return this._user_id;
            }
            set
            {
                this._user_id = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="session", DataFormat=DataFormat.Default)]
        public string session
        {
            get
            {
                return this._session;
            }
            set
            {
                this._session = value;
            }
        }

        [ProtoMember(4, IsRequired=true, Name="provider", DataFormat=DataFormat.Default)]
        public string provider
        {
            get
            {
                return this._provider;
            }
            set
            {
                this._provider = value;
            }
        }

        [ProtoMember(5, IsRequired=true, Name="device_token", DataFormat=DataFormat.Default)]
        public string device_token
        {
            get
            {
                return this._device_token;
            }
            set
            {
                this._device_token = value;
            }
        }

        /// <summary>
        /// Creates the undeclared-field store only if createIfMissing is true; otherwise it returns
        /// the current one, which may be null.
        /// </summary>
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
