/*
 * Holds the login refresh request as a protobuf-net contract. It carries the transaction id, the
 * old session and its secret, an expiry string and an optional client version. The first four are
 * required and stored as given. The client version uses a null backing field for "absent", with a
 * getter that reports "" and a Specified flag that the ShouldSerialize and Reset methods share.
 * Undeclared wire fields are kept through the extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace dranotra
{
    [Serializable]
    [ProtoContract(Name="ARCACLIENT_LOGIN_REFRESH_REQ_PACKET")]
    public class ARCACLIENT_LOGIN_REFRESH_REQ_PACKET : IExtensible
    {
        private uint _transaction_id;

        /// <summary>
        /// Together with old_session_secret and expire_at, this is a required field, so all three
        /// are always written. Their getters return null when nothing was set.
        /// </summary>
        private string _old_session;

        private string _old_session_secret;

        /// <summary>
        /// Field 4 is stored as text with no parsing or format check.
        /// </summary>
        private string _expire_at;

        /// <summary>
        /// Field 5 is the only optional member: null means absent, and the getter then reports "".
        /// </summary>
        private string _client_version;
        private IExtension extensionObject;
        public ARCACLIENT_LOGIN_REFRESH_REQ_PACKET()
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

        [ProtoMember(2, IsRequired=true, Name="old_session", DataFormat=DataFormat.Default)]
        public string old_session
        {
            get
            {
                return this._old_session;
            }
            set
            {
                this._old_session = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="old_session_secret", DataFormat=DataFormat.Default)]
        public string old_session_secret
        {
            get
            {
                return this._old_session_secret;
            }
            set
            {
                this._old_session_secret = value;
            }
        }

        [ProtoMember(4, IsRequired=true, Name="expire_at", DataFormat=DataFormat.Default)]
        public string expire_at
        {
            get
            {
                return this._expire_at;
            }
            set
            {
                this._expire_at = value;
            }
        }

        [ProtoMember(5, IsRequired=false, Name="client_version", DataFormat=DataFormat.Default)]
        public string client_version
        {
            get
            {
                return this._client_version ?? "";
            }
            set
            {
                this._client_version = value;
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool client_versionSpecified
        {
            get
            {
                return this._client_version != null;
            }
            set
            {
                // Changes state only when the request differs. True on null stores "" and false
                // sets null; for example, "1.2" with false becomes null and field 5 is no longer
                // written.
                if (value == (this._client_version == null))
                {
                    this._client_version = (value ? this.client_version : null);
                }
            }
        }

        /// <summary>
        /// Tells serializers that honour this name to write field 5 only while the backing value is
        /// non-null.
        /// </summary>
        private bool ShouldSerializeclient_version()
        {
            return this.client_versionSpecified;
        }

        private void Resetclient_version()
        {
            this.client_versionSpecified = false;
        }

        /// <summary>
        /// Hands protobuf-net the store for fields this contract does not declare, creating it only
        /// when asked.
        /// </summary>
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
