/*
 * Defines the protobuf-net message answering a request to enter a boss stage. It carries the
 * echoed transaction id, the character id and a result code, plus optional stage data, a list of
 * hunting entries and two numeric values. Required scalars are written on every serialization,
 * even when zero. Optional scalars sit in nullable backing fields, so the serializer can tell
 * unset from zero through the Specified, ShouldSerialize and Reset members it finds by name.
 * Unknown fields read from the wire are kept in the extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace dranotra
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET")]
    public class ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET : global::ProtoBuf.IExtensible
    {
        public ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET() {}
        
        /// <summary>
        /// IsRequired means the value is written even when it is 0, and TwosComplement encodes it
        /// as a plain varint.
        /// </summary>
        private uint _transaction_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        private ulong _arca_character_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"arca_character_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong arca_character_id
        {
            get { return _arca_character_id; }
            set { _arca_character_id = value; }
        }
        private eResultCode _result;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public eResultCode result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// A null stage is left off the wire, and DefaultValue(null) tells the serializer that null
        /// is this field's default.
        /// </summary>
        private InstanceBossStage _stage;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public InstanceBossStage stage
        {
            get { return _stage; }
            set { _stage = value; }
        }
        /// <summary>
        /// Created at construction and read-only, so the getter never returns null. protobuf-net
        /// fills a repeated field by adding to this existing list, and an empty list writes
        /// nothing.
        /// </summary>
        private readonly List<HuntingInfo> _hunting_info_list = new List<HuntingInfo>();
        [global::ProtoBuf.ProtoMember(5, Name=@"hunting_info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<HuntingInfo> hunting_info_list
        {
            get { return _hunting_info_list; }
        }

        /// <summary>
        /// Null means unset, and the getter then reports 0, so only tamSpecified separates a sent 0
        /// from an absent value.
        /// </summary>
        private ulong? _tam;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong tam
        {
            get { return _tam ?? default(ulong); }
            set { _tam = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool tamSpecified
        {
            get { return _tam != null; }
            // Changes state only when the request disagrees with the current one. With _tam null,
            // setting true stores 0 and setting false does nothing. With _tam at 5, setting true
            // keeps 5 and setting false clears it.
            set { if (value == (_tam == null)) _tam = value ? this.tam : (ulong?)null; }
        }
        /// <summary>
        /// protobuf-net finds these by name: field 6 is written only while tamSpecified is true,
        /// and Reset makes it unset again.
        /// </summary>
        private bool ShouldSerializetam() { return tamSpecified; }
        private void Resettam() { tamSpecified = false; }
        /// <summary>
        /// Same nullable pattern as tam. Under TwosComplement a negative time becomes a ten-byte
        /// varint rather than a zigzag value.
        /// </summary>
        private long? _server_time;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"server_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long server_time
        {
            get { return _server_time ?? default(long); }
            set { _server_time = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool server_timeSpecified
        {
            get { return _server_time != null; }
            set { if (value == (_server_time == null)) _server_time = value ? this.server_time : (long?)null; }
        }
        private bool ShouldSerializeserver_time() { return server_timeSpecified; }
        private void Resetserver_time() { server_timeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Success is 1 and every failure code is 128 or above.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"eResultCode")]
        public enum eResultCode
        {
            [global::ProtoBuf.ProtoEnum(Name=@"ENTER_SUCCESS", Value=1)]
            ENTER_SUCCESS = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"ENTER_FAIL", Value=128)]
            ENTER_FAIL = 128,
            [global::ProtoBuf.ProtoEnum(Name=@"ENTER_FAIL_INVALID_BOSS_STAGE_ID", Value=129)]
            ENTER_FAIL_INVALID_BOSS_STAGE_ID = 129,
            [global::ProtoBuf.ProtoEnum(Name=@"ENTER_FAIL_NOT_ENOUGH_MANA_POINT", Value=130)]
            ENTER_FAIL_NOT_ENOUGH_MANA_POINT = 130,
            [global::ProtoBuf.ProtoEnum(Name=@"ENTER_FAIL_NOT_ENOUGH_ACCOUNT_GRADE", Value=131)]
            ENTER_FAIL_NOT_ENOUGH_ACCOUNT_GRADE = 131,
            [global::ProtoBuf.ProtoEnum(Name=@"ENTER_FAIL_NOT_ENOUGH_BOSS_KEY", Value=132)]
            ENTER_FAIL_NOT_ENOUGH_BOSS_KEY = 132,
            [global::ProtoBuf.ProtoEnum(Name=@"ENTER_FAIL_INVALID_EQUIP_WEAPON", Value=133)]
            ENTER_FAIL_INVALID_EQUIP_WEAPON = 133,
            [global::ProtoBuf.ProtoEnum(Name=@"ENTER_FAIL_INVENTORY_IS_FULL", Value=134)]
            ENTER_FAIL_INVENTORY_IS_FULL = 134,
            [global::ProtoBuf.ProtoEnum(Name=@"ENTER_FAIL_INVAILD_SKILL_ID", Value=135)]
            ENTER_FAIL_INVAILD_SKILL_ID = 135
        }
    }
}
