/*
 * Holds the reply to a logout as a protobuf-net contract: a required transaction id and result
 * code, with optional error number and text. Each optional string keeps null for "absent", reports
 * "" through its getter, and exposes presence through a Specified property. The ShouldSerialize
 * and Reset methods forward to that property. Undeclared fields read from the wire are held in the
 * extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace dranotra
{
    [Serializable]
    [ProtoContract(Name="ARCACLIENT_LOGOUT_ACK_PACKET")]
    public class ARCACLIENT_LOGOUT_ACK_PACKET : IExtensible
    {
        private uint _transaction_id;

        /// <summary>
        /// A fresh instance reads RP_OK, because that member's value is 0.
        /// </summary>
        private ARCACLIENT_LOGOUT_ACK_PACKET.eResult _result;

        /// <summary>
        /// Null means absent; the getter maps it to "".
        /// </summary>
        private string _error_no;

        private string _error_text;
        private IExtension extensionObject;
        public ARCACLIENT_LOGOUT_ACK_PACKET()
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
        public ARCACLIENT_LOGOUT_ACK_PACKET.eResult result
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

        [Browsable(false)]
        [XmlIgnore]
        public bool error_noSpecified
        {
            get
            {
                return this._error_no != null;
            }
            set
            {
                // Has an effect only on a state flip. True on null stores "" so field 3 is sent
                // empty; false clears any number held.
                if (value == (this._error_no == null))
                {
                    this._error_no = (value ? this.error_no : null);
                }
            }
        }

        /// <summary>
        /// Returning the Specified flag means an empty string set on purpose is still written,
        /// while null is skipped.
        /// </summary>
        private bool ShouldSerializeerror_no()
        {
            return this.error_noSpecified;
        }

        /// <summary>
        /// Clears through the Specified setter, so the rule for "absent" lives in one place.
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
                // Same toggle as error_noSpecified, applied to field 4.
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
        /// Creates the undeclared-field store lazily, only when createIfMissing is true.
        /// </summary>
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Has four codes: success, a generic error, socket timeout and unknown. None of the
        /// session codes used by the login replies appear here.
        /// </summary>
        [ProtoContract(Name="eResult")]
        public enum eResult
        {
            [ProtoEnum(Name="RP_OK", Value=0)]
            RP_OK = 0,
            [ProtoEnum(Name="RP_ERROR", Value=1)]
            RP_ERROR = 1,
            [ProtoEnum(Name="RP_ERROR_SOCKET_TIMEOUT", Value=1000)]
            RP_ERROR_SOCKET_TIMEOUT = 1000,
            [ProtoEnum(Name="RP_ERROR_UNKNOWN", Value=9999)]
            RP_ERROR_UNKNOWN = 9999
        }
    }
}
