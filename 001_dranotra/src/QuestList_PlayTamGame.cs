/*
 * Defines protobuf-net wire contracts for client messages about finishing a boss stage, listing
 * quests, quest rewards, playing the tam game and a hunting point value. Each class maps its
 * properties to numbered protobuf tags, and the serializer reads and writes the fields through
 * those attributes rather than through any logic written here. Requests and replies all carry
 * transaction_id at tag 1, and replies nest other messages such as Quest or BossStageReward as
 * length-prefixed sub-messages. Every class implements IExtensible, so fields it does not declare
 * can be stored on the instance instead of being lost on a read.
 */
namespace dranotra {

    /// <summary>
    /// Reply to finishing a boss stage. Tags 1 to 3 are required and are always written, while
    /// reward, account_grade and crystals are optional and are written only when set.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET")]
    public class ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET : global::ProtoBuf.IExtensible
    {
        private uint _transaction_id;
        private ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode _result;
        private ulong _instance_boss_stage_id;
        /// <summary>
        /// Null means no reward, and the DefaultValue(null) attribute on the property lets the
        /// serializer skip tag 4 in that case.
        /// </summary>
        private BossStageReward _reward = null;
        private ArcaAccountGrade _account_grade;
        /// <summary>
        /// Nullable so the message can tell an absent crystals field apart from one sent as zero.
        /// </summary>
        private ulong? _crystals = null;
        /// <summary>
        /// Created on demand by GetExtensionObject below, and holds any unknown tags read from the
        /// wire.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        public ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET() {}
        
        /// <summary>
        /// Outcome codes on the wire. Success is 1 and the listed failures take 128 to 131, so a
        /// caller that checks only FINISH_SUCCESS treats every shown failure alike.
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
            
            [global::ProtoBuf.ProtoEnum(Name=@"FINISH_FAIL_WORONG_ACCOUNT_ID", Value=131)]
            FINISH_FAIL_WORONG_ACCOUNT_ID = 131
        }

        /// <summary>
        /// TwosComplement writes the value as a plain varint with no zigzag step, and IsRequired
        /// makes the field be written even when it is zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"instance_boss_stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong instance_boss_stage_id
        {
            get { return _instance_boss_stage_id; }
            set { _instance_boss_stage_id = value; }
        }
        /// <summary>
        /// Optional sub-message. When it is not null it is written as a length-prefixed embedded
        /// message under tag 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BossStageReward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"account_grade", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ArcaAccountGrade account_grade
        {
            get { return _account_grade; }
            set { _account_grade = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"crystals", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong crystals
        {
            // Reads as 0 when the field was never set, so use crystalsSpecified to tell whether a
            // zero was actually sent.
            get { return _crystals ?? default(ulong); }
            set { _crystals = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool crystalsSpecified
        {
            get { return _crystals != null; }
            // Changes state only when the requested flag differs from the current one. For
            // example, with _crystals null, setting true stores this.crystals, which is 0. With
            // _crystals at 5, setting false clears it to null, and setting true again leaves 5
            // unchanged.
            set { if (value == (_crystals == null)) _crystals = value ? this.crystals : (ulong?)null; }
        }
        /// <summary>
        /// protobuf-net calls ShouldSerialize and Reset methods by naming convention. Here tag 7 is
        /// written only while a value is present, and Reset returns the field to absent.
        /// </summary>
        private bool ShouldSerializecrystals() { return crystalsSpecified; }
        private void Resetcrystals() { crystalsSpecified = false; }

        /// <summary>
        /// Passes the field by ref so the shared helper can create the extension store lazily when
        /// createIfMissing is true and keep it on this instance for later calls.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request for the quest list. Its only field is transaction_id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_QUEST_LIST_REQ_PACKET")]
    public class ARCACLIENT_QUEST_LIST_REQ_PACKET : global::ProtoBuf.IExtensible
    {
        private uint _transaction_id;
        private global::ProtoBuf.IExtension extensionObject;
        public ARCACLIENT_QUEST_LIST_REQ_PACKET() {}
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// One quest entry inside the quest list reply. Progress is current_counts against
    /// target_counts, and the reward is described by reward_type, reward_object_id and
    /// reward_amount. All eight tags are required, so each one is always written.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Quest")]
    public class Quest : global::ProtoBuf.IExtensible
    {
        private uint _quest_id;
        private Quest.eQuestType _quest_type;
        private ulong _target_counts;
        private ulong _current_counts;
        private Quest.eQuestRewardType _reward_type;
        private uint _reward_object_id;
        private ulong _reward_amount;
        private Quest.eQuestStatus _status;
        private global::ProtoBuf.IExtension extensionObject;
        public Quest() {}
        
        /// <summary>
        /// Kind of activity a quest counts. The numeric values are what travel on the wire, so
        /// renumbering an entry changes how peers read existing data.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"eQuestType")]
        public enum eQuestType
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"QUEST_TYPE_CLEAR_BOSS_STAGE", Value=1)]
            QUEST_TYPE_CLEAR_BOSS_STAGE = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"QUEST_TYPE_GET_WEAPON", Value=2)]
            QUEST_TYPE_GET_WEAPON = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"QUEST_TYPE_ENCHANT_ITEM", Value=3)]
            QUEST_TYPE_ENCHANT_ITEM = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"QUEST_TYPE_SELL_ITEM", Value=4)]
            QUEST_TYPE_SELL_ITEM = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"QUEST_TYPE_PLAY_TAM_GAME", Value=5)]
            QUEST_TYPE_PLAY_TAM_GAME = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"QUEST_TYPE_GET_TAM_POINT", Value=6)]
            QUEST_TYPE_GET_TAM_POINT = 6,
            
            [global::ProtoBuf.ProtoEnum(Name=@"QUEST_TYPE_GET_CRYSTAL", Value=7)]
            QUEST_TYPE_GET_CRYSTAL = 7,
            
            [global::ProtoBuf.ProtoEnum(Name=@"QUEST_TYPE_FINISH_WEEKLY_QUEST", Value=8)]
            QUEST_TYPE_FINISH_WEEKLY_QUEST = 8
        }

        /// <summary>
        /// Selects what reward_object_id and reward_amount refer to when the quest pays out.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"eQuestRewardType")]
        public enum eQuestRewardType
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"QUEST_REWARD_TYPE_WEAPON", Value=1)]
            QUEST_REWARD_TYPE_WEAPON = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"QUEST_REWARD_TYPE_CRYSTAL", Value=2)]
            QUEST_REWARD_TYPE_CRYSTAL = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"QUEST_REWARD_TYPE_ACCOUNT_EXP", Value=3)]
            QUEST_REWARD_TYPE_ACCOUNT_EXP = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"QUEST_REWARD_TYPE_RAFFLE_TICKET", Value=4)]
            QUEST_REWARD_TYPE_RAFFLE_TICKET = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"QUEST_REWARD_TYPE_TAM_POINT", Value=5)]
            QUEST_REWARD_TYPE_TAM_POINT = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"QUEST_REWARD_TYPE_SCROLL", Value=6)]
            QUEST_REWARD_TYPE_SCROLL = 6
        }

        /// <summary>
        /// Only two states are declared, so a value that is not 1 or 2 still decodes as a number
        /// but matches no named member.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"eQuestStatus")]
        public enum eQuestStatus
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"QUEST_STATUS_IN_PROGRESS", Value=1)]
            QUEST_STATUS_IN_PROGRESS = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"QUEST_STATUS_REWARDED", Value=2)]
            QUEST_STATUS_REWARDED = 2
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"quest_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint quest_id
        {
            get { return _quest_id; }
            set { _quest_id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"quest_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Quest.eQuestType quest_type
        {
            get { return _quest_type; }
            set { _quest_type = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"target_counts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong target_counts
        {
            // The count of actions needed. current_counts is kept alongside it so progress such as
            // 3 of 10 can be shown.
            get { return _target_counts; }
            set { _target_counts = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"current_counts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong current_counts
        {
            get { return _current_counts; }
            set { _current_counts = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"reward_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Quest.eQuestRewardType reward_type
        {
            get { return _reward_type; }
            set { _reward_type = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"reward_object_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint reward_object_id
        {
            get { return _reward_object_id; }
            set { _reward_object_id = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"reward_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong reward_amount
        {
            get { return _reward_amount; }
            set { _reward_amount = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Quest.eQuestStatus status
        {
            get { return _status; }
            set { _status = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reply carrying the quest list. The quests are a repeated field, so an empty list writes
    /// nothing beyond transaction_id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_QUEST_LIST_ACK_PACKET")]
    public class ARCACLIENT_QUEST_LIST_ACK_PACKET : global::ProtoBuf.IExtensible
    {
        private uint _transaction_id;
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Readonly and created with the instance, so quests is never null. On a read, protobuf-net
        /// appends each decoded Quest to this existing list instead of replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Quest> _quests = new global::System.Collections.Generic.List<Quest>();
        public ARCACLIENT_QUEST_LIST_ACK_PACKET() {}
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        /// <summary>
        /// Repeated field without IsRequired. Each Quest is written as its own tag-2 entry in list
        /// order, and a reader restores that order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"quests", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Quest> quests
        {
            get { return _quests; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reward contents for a quest. The three counters are required and are written even at zero,
    /// while item and raffle_ticket are sub-messages that are written only when not null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestReward")]
    public class QuestReward : global::ProtoBuf.IExtensible
    {
        private ulong _crystal;
        private ulong _tam_point;
        private ulong _account_exp;
        /// <summary>
        /// Null leaves tag 4 out entirely, so a reader sees no item rather than an empty one.
        /// </summary>
        private ItemInfo _item = null;
        private RaffleTicket _raffle_ticket = null;
        private global::ProtoBuf.IExtension extensionObject;
        public QuestReward() {}
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong crystal
        {
            get { return _crystal; }
            set { _crystal = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"tam_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong tam_point
        {
            get { return _tam_point; }
            set { _tam_point = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"account_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong account_exp
        {
            get { return _account_exp; }
            set { _account_exp = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ItemInfo item
        {
            get { return _item; }
            set { _item = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"raffle_ticket", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RaffleTicket raffle_ticket
        {
            get { return _raffle_ticket; }
            set { _raffle_ticket = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request to play the tam game for one character, with ball_count taken as an unsigned 32-bit
    /// count.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET")]
    public class ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET : global::ProtoBuf.IExtensible
    {
        private uint _transaction_id;
        private ulong _arca_character_id;
        private uint _ball_count;
        private global::ProtoBuf.IExtension extensionObject;
        public ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET() {}
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"arca_character_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong arca_character_id
        {
            get { return _arca_character_id; }
            set { _arca_character_id = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ball_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint ball_count
        {
            get { return _ball_count; }
            set { _ball_count = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps a single required ulong, so even a value of 0 is written under tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HuntingPoint")]
    public class HuntingPoint : global::ProtoBuf.IExtensible
    {
        private ulong _hunting_point;
        private global::ProtoBuf.IExtension extensionObject;
        public HuntingPoint() {}
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hunting_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong hunting_point
        {
            get { return _hunting_point; }
            set { _hunting_point = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
