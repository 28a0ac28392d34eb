/*
 * Defines the protobuf-net message answering a request to finish a boss stage. The echoed
 * transaction id, the result code and the stage instance id are always written, while reward,
 * account grade and a crystal count are sent only when present. The crystal count uses the
 * nullable-with-Specified pattern, so an absent value and an explicit 0 stay distinct. Unknown
 * fields are kept in the extension object for round-tripping.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace dranotra
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET")]
    public class ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET : global::ProtoBuf.IExtensible
    {
        public ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET() {}
        
        private uint _transaction_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        private eResultCode _result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public eResultCode result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Required, so even a failure reply carries an id; left unset it is sent as 0.
        /// </summary>
        private ulong _instance_boss_stage_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"instance_boss_stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong instance_boss_stage_id
        {
            get { return _instance_boss_stage_id; }
            set { _instance_boss_stage_id = value; }
        }
        /// <summary>
        /// Omitted when null, so reading a message without it leaves the property null rather than
        /// an empty reward.
        /// </summary>
        private BossStageReward _reward;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BossStageReward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        private ArcaAccountGrade _account_grade;
        /// <summary>
        /// Fields are matched on the wire by tag, not declaration order, so tags 9 and 10 must stay
        /// as they are for peers using the same schema.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"account_grade", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ArcaAccountGrade account_grade
        {
            get { return _account_grade; }
            set { _account_grade = value; }
        }
        /// <summary>
        /// Null means no crystal count was sent; the getter then returns 0, and only
        /// crystalsSpecified tells that apart from a real 0.
        /// </summary>
        private ulong? _crystals;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"crystals", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong crystals
        {
            get { return _crystals ?? default(ulong); }
            set { _crystals = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool crystalsSpecified
        {
            get { return _crystals != null; }
            // Acts only on a mismatch: true while null stores 0, false while holding a value
            // clears it, and any other call leaves it unchanged.
            set { if (value == (_crystals == null)) _crystals = value ? this.crystals : (ulong?)null; }
        }
        /// <summary>
        /// Found by protobuf-net through the ShouldSerialize/Reset naming convention, so field 10
        /// is written only when crystalsSpecified is true.
        /// </summary>
        private bool ShouldSerializecrystals() { return crystalsSpecified; }
        private void Resetcrystals() { crystalsSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Nested in the packet, so this and the enter reply can each declare their own eResultCode
        /// without clashing. As there, success is 1 and failures start at 128.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"eResultCode")]
        public enum eResultCode
        {
            [global::ProtoBuf.ProtoEnum(Name=@"FINISH_SUCCESS", Value=1)]
            FINISH_SUCCESS = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"FINISH_FAIL", Value=128)]
            FINISH_FAIL = 128,
            [global::ProtoBuf.ProtoEnum(Name=@"FINISH_FAIL_INVALID_INSTNACE_BOSS_STAGE_ID", Value=129)]
            FINISH_FAIL_INVALID_INSTNACE_BOSS_STAGE_ID = 129,
            [global::ProtoBuf.ProtoEnum(Name=@"FINISH_FAIL_ALREADY_GET_REWARD", Value=130)]
            FINISH_FAIL_ALREADY_GET_REWARD = 130,
            [global::ProtoBuf.ProtoEnum(Name=@"FINISH_FAIL_WORONG_CHARACTER_ID", Value=131)]
            FINISH_FAIL_WORONG_CHARACTER_ID = 131
        }
    }
}
