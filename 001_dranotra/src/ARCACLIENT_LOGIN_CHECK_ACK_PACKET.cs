/*
 * Holds the reply to a login check as a protobuf-net contract. It has a required transaction id
 * and result code, an optional error number and text, an optional account record and an optional
 * protocol version. Each optional scalar uses a null backing field to mean "absent". Its getter
 * hides that null behind a default, and its Specified property reports and toggles presence. The
 * ShouldSerialize and Reset methods forward to Specified, so serializers and designers that look
 * for those names by convention see the same state. Fields the contract does not declare are kept
 * in the extension object when read, so a read-then-write round trip keeps them.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace dranotra
{
    [Serializable]
    [ProtoContract(Name="ARCACLIENT_LOGIN_CHECK_ACK_PACKET")]
    public class ARCACLIENT_LOGIN_CHECK_ACK_PACKET : IExtensible
    {
        /// <summary>
        /// Field 1 is required, so it is written even when it is 0, encoded as a plain varint.
        /// </summary>
        private uint _transaction_id;

        /// <summary>
        /// A new instance reads RP_OK because that member's value is 0. A reply that never sets
        /// result therefore reports success.
        /// </summary>
        private ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult _result;

        /// <summary>
        /// Null means the field was neither received nor set. The public getter turns that null
        /// into an empty string.
        /// </summary>
        private string _error_no;

        private string _error_text;

        private ArcaAccount _account_info = null;

        private uint? _arca_protocol_version;
        private IExtension extensionObject;
        public ARCACLIENT_LOGIN_CHECK_ACK_PACKET()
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

        [ProtoMember(2, IsRequired=true, Name="result", DataFormat=DataFormat.TwosComplement)]
        public ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult result
        {
            get
            {
                return this._result;
            }
            set
            {
                this._result = value;
            }
        }

        [ProtoMember(3, IsRequired=false, Name="error_no", DataFormat=DataFormat.Default)]
        public string error_no
        {
            get
            {
                return this._error_no ?? "";
            }
            set
            {
                this._error_no = value;
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool error_noSpecified
        {
            get
            {
                return this._error_no != null;
            }
            set
            {
                // Acts only when the requested state differs from the current one. Setting true on
                // a null field stores the getter's empty string, setting false clears it to null,
                // and repeating either is a no-op. Example: with null, setting true gives "" and
                // field 3 is then written as an empty string.
                if (value == (this._error_no == null))
                {
                    this._error_no = (value ? this.error_no : null);
                }
            }
        }

        /// <summary>
        /// Found by name rather than called directly. Because it returns the Specified flag, an
        /// empty string that was set on purpose is still written, while null is skipped.
        /// </summary>
        private bool ShouldSerializeerror_no()
        {
            return this.error_noSpecified;
        }

        /// <summary>
        /// Clears through the Specified setter rather than by assigning null, so every path to
        /// "absent" follows one rule.
        /// </summary>
        private void Reseterror_no()
        {
            this.error_noSpecified = false;
        }

        [ProtoMember(4, IsRequired=false, Name="error_text", DataFormat=DataFormat.Default)]
        public string error_text
        {
            get
            {
                return this._error_text ?? "";
            }
            set
            {
                this._error_text = value;
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool error_textSpecified
        {
            get
            {
                return this._error_text != null;
            }
            set
            {
                // Same toggle as error_noSpecified: true on null stores "", and false drops any
                // text already held.
                if (value == (this._error_text == null))
                {
                    this._error_text = (value ? this.error_text : null);
                }
            }
        }

        private bool ShouldSerializeerror_text()
        {
            return this.error_textSpecified;
        }

        private void Reseterror_text()
        {
            this.error_textSpecified = false;
        }

        /// <summary>
        /// Has no Specified pair. A null reference is simply left out when serializing, and
        /// DefaultValue(null) marks null as the default for tools that read that attribute.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="account_info", DataFormat=DataFormat.Default), DefaultValue(null)]
        public ArcaAccount account_info
        {
            get
            {
                return this._account_info;
            }
            set
            {
                this._account_info = value;
            }
        }

        /// <summary>
        /// Unset reads as 0, so a sent 0 can only be told apart from an absent field through
        /// arca_protocol_versionSpecified.
        /// </summary>
        [ProtoMember(6, IsRequired=false, Name="arca_protocol_version", DataFormat=DataFormat.TwosComplement)]
        public uint arca_protocol_version
        {
            get
            {
                uint? nullable = this._arca_protocol_version;
                return nullable == null ? 0u : nullable.GetValueOrDefault();
            }
            set
            {
                this._arca_protocol_version = value;
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool arca_protocol_versionSpecified
        {
            get
            {
                return this._arca_protocol_version != null;
            }
            set
            {
                // Changes the field only on a state flip. Setting true while null stores the
                // getter's 0, so the packet then sends an explicit 0. Setting false discards the
                // held version: for example, 5 becomes null and field 6 is no longer written.
                bool flag = value == (this._arca_protocol_version == null);
                if (flag)
                {
                    ARCACLIENT_LOGIN_CHECK_ACK_PACKET packet = this;
                    uint? newVersion = value ? new uint?(this.arca_protocol_version) : null;
                    packet._arca_protocol_version = newVersion;
                }
            }
        }

        private bool ShouldSerializearca_protocol_version()
        {
            return this.arca_protocol_versionSpecified;
        }

        private void Resetarca_protocol_version()
        {
            this.arca_protocol_versionSpecified = false;
        }

        /// <summary>
        /// Creates the store for undeclared fields only when createIfMissing is true, and otherwise
        /// returns whatever is already held.
        /// </summary>
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Nested in this packet, so this eResult is a separate type from the result enums of the
        /// other reply packets, even where names and numbers match. Moving a value between them has
        /// to go through its number. The values are sparse, so code must not assume they are
        /// contiguous.
        /// </summary>
        [ProtoContract(Name="eResult")]
        public enum eResult
        {
            [ProtoEnum(Name="RP_OK", Value=0)]
            RP_OK = 0,
            [ProtoEnum(Name="RP_ERROR_SOCKET_TIMEOUT", Value=1000)]
            RP_ERROR_SOCKET_TIMEOUT = 1000,
            [ProtoEnum(Name="RP_ERROR_SESSION_TIMEOUT", Value=3100)]
            RP_ERROR_SESSION_TIMEOUT = 3100,
            [ProtoEnum(Name="RP_ERROR_SESSION_INVALID", Value=3101)]
            RP_ERROR_SESSION_INVALID = 3101,
            [ProtoEnum(Name="RP_ERROR_SESSION_NOT_FOUND", Value=3102)]
            RP_ERROR_SESSION_NOT_FOUND = 3102,
            [ProtoEnum(Name="RP_SESSION_PERSISTENT_EXPIRED", Value=3325)]
            RP_SESSION_PERSISTENT_EXPIRED = 3325,
            [ProtoEnum(Name="RP_ERROR_UNKNOWN", Value=9999)]
            RP_ERROR_UNKNOWN = 9999
        }
    }
}
