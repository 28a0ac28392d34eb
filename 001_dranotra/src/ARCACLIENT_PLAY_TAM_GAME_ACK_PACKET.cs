/*
 * Defines a protobuf-net message for a play reply: a required transaction id and result code, two
 * repeated lists of hunting point and hunting info entries, and two optional numeric fields whose
 * presence is tracked apart from their value. Tag numbers in the ProtoMember attributes, not
 * property names, define the wire layout. The Specified properties and the ShouldSerialize and
 * Reset hooks let an absent optional field be told apart from a zero one.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using ProtoBuf;
namespace dranotra {

    [global::System.Serializable, ProtoContract(Name=@"ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET")]
    public class ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET : global::ProtoBuf.IExtensible {
        public ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET() {}
        
        private uint _transaction_id;
        /// <summary>
        /// Tags 1 and 2 are marked IsRequired, so they are written even when their value is zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint transaction_id {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        private ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode _result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode result {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Both lists are readonly and have getters only, so callers fill the existing instance
        /// instead of replacing it; an empty list writes nothing for its tag.
        /// </summary>
        private readonly List<HuntingPoint> _hunting_point = new List<HuntingPoint>();
        [global::ProtoBuf.ProtoMember(3, Name=@"hunting_point", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<HuntingPoint> hunting_point {
            get { return _hunting_point; }
        }

        private readonly List<HuntingInfo> _hunting_info_list = new List<HuntingInfo>();
        [global::ProtoBuf.ProtoMember(4, Name=@"hunting_info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<HuntingInfo> hunting_info_list {
            get { return _hunting_info_list; }
        }

        /// <summary>
        /// The nullable backing field separates "not sent" from zero; the getter returns 0 in both
        /// cases, so check tamSpecified to tell them apart.
        /// </summary>
        private ulong? _tam;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong tam {
            get { return _tam ?? default(ulong); }
            set { _tam = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool tamSpecified {
            get { return _tam != null; }
            // Acts only when the requested state differs from the current one: setting true on an
            // absent value stores 0 from the getter's default, setting false clears it, and
            // repeating the current state leaves the value unchanged.
            set { if (value == (_tam == null)) _tam = value ? this.tam : (ulong?)null; }
        }
        /// <summary>
        /// protobuf-net finds these methods by name: ShouldSerialize skips writing tag 5 while the
        /// value is absent, and Reset clears it.
        /// </summary>
        private bool ShouldSerializetam() { return tamSpecified; }
        private void Resettam() { tamSpecified = false; }
    
        private long? _server_time;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"server_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long server_time {
            get { return _server_time ?? default(long); }
            set { _server_time = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool server_timeSpecified {
            get { return _server_time != null; }
            // Same presence rule as tamSpecified, applied to tag 6.
            set { if (value == (_server_time == null)) _server_time = value ? this.server_time : (long?)null; }
        }
        private bool ShouldSerializeserver_time() { return server_timeSpecified; }
        private void Resetserver_time() { server_timeSpecified = false; }
    
        /// <summary>
        /// Holds fields read from the stream that this class does not declare; GetExtensionObject
        /// creates it only when createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoContract(Name=@"eResultCode")]
        public enum eResultCode
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"PLAY_SUCCESS", Value=1)]
            PLAY_SUCCESS = 1,
            /// <summary>
            /// Success is 1 and every failure code listed here is 128 or higher.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"PLAY_FAIL", Value=128)]
            PLAY_FAIL = 128,
            [global::ProtoBuf.ProtoEnum(Name=@"PLAY_FAIL_INVALID_CHARACTER_ID", Value=129)]
            PLAY_FAIL_INVALID_CHARACTER_ID = 129,
            [global::ProtoBuf.ProtoEnum(Name=@"PLAY_FAIL_OVER_MAX_BALL_COUNT", Value=130)]
            PLAY_FAIL_OVER_MAX_BALL_COUNT = 130,
            [global::ProtoBuf.ProtoEnum(Name=@"PLAY_FAIL_NOT_ENOUGH_MANA_POINT", Value=131)]
            PLAY_FAIL_NOT_ENOUGH_MANA_POINT = 131,
            [global::ProtoBuf.ProtoEnum(Name=@"PLAY_FAIL_INVENTORY_IS_FULL", Value=132)]
            PLAY_FAIL_INVENTORY_IS_FULL = 132
            
        }
  
    }
    
}
