/*
 * Describes timed events for the event list reply. An Event carries a start time, an end time, a
 * list of EventEffect entries and an optional activation flag. Each EventEffect pairs a type code
 * with an opaque byte payload. NoneEvent, BossStageEvent and RaffleTicketEvent each define the
 * parameters of one kind of effect, and the last two hold nested ExtendData rows. Optional scalars
 * use a nullable field with a Specified property. Every list is get-only and created along with
 * its owner, so none is ever null.
 */
namespace dranotra
{
    /// <summary>
    /// One scheduled event: its time window and the effects it switches on.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Event")]
    public class Event : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both times are required ulongs sent as varints. The class keeps no rule between start
        /// and end; they are two plain fields.
        /// </summary>
        private ulong _utc_start_unix_time;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"utc_start_unix_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong utc_start_unix_time
        {
            get { return _utc_start_unix_time; }
            set { _utc_start_unix_time = value; }
        }
        private ulong _utc_end_unix_time;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"utc_end_unix_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong utc_end_unix_time
        {
            get { return _utc_end_unix_time; }
            set { _utc_end_unix_time = value; }
        }
        /// <summary>
        /// This list is readonly and created with the Event, so it is never null. Readers add
        /// effects in wire order, and each effect goes out as its own length-prefixed field-3
        /// entry.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EventEffect> _event_effects = new global::System.Collections.Generic.List<EventEffect>();
        [global::ProtoBuf.ProtoMember(3, Name=@"event_effects", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<EventEffect> event_effects
        {
            get { return _event_effects; }
        }

        /// <summary>
        /// A null value means field 4 was absent. is_activated then reads false, the same as an
        /// explicit false, so only is_activatedSpecified tells the two apart.
        /// </summary>
        private bool? _is_activated;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_activated", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_activated
        {
            get { return _is_activated ?? default(bool); }
            set { _is_activated = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_activatedSpecified
        {
            get { return _is_activated != null; }
            // The setter changes state only when the state differs. Setting true on an unset flag
            // stores false, and setting false clears the flag back to null.
            set { if (value == (_is_activated == null)) _is_activated = value ? this.is_activated : (bool?)null; }
        }
        /// <summary>
        /// While the flag is unset, this keeps field 4 off the wire; Resetis_activated returns it
        /// to that state.
        /// </summary>
        private bool ShouldSerializeis_activated() { return is_activatedSpecified; }
        private void Resetis_activated() { is_activatedSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One effect of an event. msg_raw_data holds the serialized NoneEvent, BossStageEvent or
    /// RaffleTicketEvent that type names.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventEffect")]
    public class EventEffect : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// NONE is 0 and therefore also the default of type, so a fresh EventEffect counts as a
        /// NONE effect until type is set.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"eEventEffectType")]
        public enum eEventEffectType
        {

            [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)]
            NONE = 0,
            
            [global::ProtoBuf.ProtoEnum(Name=@"BOSS_STAGE", Value=1)]
            BOSS_STAGE = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"RAFFLE_TICKET", Value=2)]
            RAFFLE_TICKET = 2
        }

        private EventEffect.eEventEffectType _type;
        /// <summary>
        /// IsRequired sends type even when it is NONE (0), so every effect on the wire names its
        /// kind.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public EventEffect.eEventEffectType type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// The bytes are kept as they arrive. Nothing in this class parses them or checks them
        /// against type.
        /// </summary>
        private byte[] _msg_raw_data;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"msg_raw_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] msg_raw_data
        {
            get { return _msg_raw_data; }
            set { _msg_raw_data = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool msg_raw_dataSpecified
        {
            // Here Specified is only a null test on the array. An empty array still counts as
            // present and is written as a zero-length field 2.
            get { return _msg_raw_data != null; }
            set { if (value == (_msg_raw_data == null)) _msg_raw_data = value ? this.msg_raw_data : (byte[])null; }
        }
        private bool ShouldSerializemsg_raw_data() { return msg_raw_dataSpecified; }
        private void Resetmsg_raw_data() { msg_raw_dataSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The only member is an optional uint, so an empty NoneEvent message is valid and reads with
    /// dummy_value 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NoneEvent")]
    public class NoneEvent : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This follows the same nullable pattern as is_activated: the value reads 0 when absent,
        /// and dummy_valueSpecified reports whether it was sent.
        /// </summary>
        private uint? _dummy_value;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dummy_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint dummy_value
        {
            get { return _dummy_value ?? default(uint); }
            set { _dummy_value = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool dummy_valueSpecified
        {
            get { return _dummy_value != null; }
            set { if (value == (_dummy_value == null)) _dummy_value = value ? this.dummy_value : (uint?)null; }
        }
        private bool ShouldSerializedummy_value() { return dummy_valueSpecified; }
        private void Resetdummy_value() { dummy_valueSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Raffle ticket event: a multiplier and, per ticket grade, the original and the event amount.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RaffleTicketEvent")]
    public class RaffleTicketEvent : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// multiple_value is required, so it is written even when 0. This class does not tie it to
        /// the amounts in the rows below.
        /// </summary>
        private uint _multiple_value;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"multiple_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint multiple_value
        {
            get { return _multiple_value; }
            set { _multiple_value = value; }
        }
        /// <summary>
        /// This list is readonly and never null. Each ExtendData row is a separate length-prefixed
        /// field-2 entry, kept in wire order. Duplicate grades are not rejected.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RaffleTicketEvent.ExtendData> _extend_data_list = new global::System.Collections.Generic.List<RaffleTicketEvent.ExtendData>();
        [global::ProtoBuf.ProtoMember(2, Name=@"extend_data_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RaffleTicketEvent.ExtendData> extend_data_list
        {
            get { return _extend_data_list; }
        }

        /// <summary>
        /// Nesting keeps this type distinct from BossStageEvent.ExtendData, although both use the
        /// contract name ExtendData.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExtendData")]
        public class ExtendData : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// All three row fields are required, so every row carries grade, original_amount and
            /// event_amount, even when they are zero.
            /// </summary>
            private uint _grade;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint grade
            {
                get { return _grade; }
                set { _grade = value; }
            }
            private ulong _original_amount;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"original_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong original_amount
            {
                get { return _original_amount; }
                set { _original_amount = value; }
            }
            private ulong _event_amount;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"event_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong event_amount
            {
                get { return _event_amount; }
                set { _event_amount = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// This stores the unknown fields of the RaffleTicketEvent itself. Each ExtendData row
        /// keeps its own separate extension object.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Boss stage event: for one stage mode, a bonus percentage and, per boss stage, the original
    /// and the event mana cost. Laid out like RaffleTicketEvent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BossStageEvent")]
    public class BossStageEvent : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Same numbering as BossStageInfo.eBossStageLevel: 0 for none, then the three levels.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"eStageMode")]
        public enum eStageMode
        {

            /// <summary>
            /// NONE is 0, so it is also the value stage_mode holds before it is set.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)]
            NONE = 0,
            
            [global::ProtoBuf.ProtoEnum(Name=@"normal", Value=1)]
            normal = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"intermediate", Value=2)]
            intermediate = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"hard", Value=3)]
            hard = 3
        }

        private BossStageEvent.eStageMode _stage_mode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public BossStageEvent.eStageMode stage_mode
        {
            get { return _stage_mode; }
            set { _stage_mode = value; }
        }
        private uint _bonus_percent;
        /// <summary>
        /// The bonus is an unsigned whole number. Nothing here caps it at 100 or derives the mana
        /// values from it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bonus_percent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint bonus_percent
        {
            get { return _bonus_percent; }
            set { _bonus_percent = value; }
        }
        /// <summary>
        /// This list is readonly and never null. Rows arrive as separate field-3 entries, in wire
        /// order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BossStageEvent.ExtendData> _extend_data_list = new global::System.Collections.Generic.List<BossStageEvent.ExtendData>();
        [global::ProtoBuf.ProtoMember(3, Name=@"extend_data_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BossStageEvent.ExtendData> extend_data_list
        {
            get { return _extend_data_list; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExtendData")]
        public class ExtendData : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Nothing prevents two rows from having the same boss_stage_id; readers receive both,
            /// in wire order.
            /// </summary>
            private uint _boss_stage_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"boss_stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint boss_stage_id
            {
                get { return _boss_stage_id; }
                set { _boss_stage_id = value; }
            }
            /// <summary>
            /// original_mana and event_mana are sent as two separate required numbers rather than
            /// one being computed from the other, so a reader gets both even when they are equal.
            /// </summary>
            private ulong _original_mana;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"original_mana", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong original_mana
            {
                get { return _original_mana; }
                set { _original_mana = value; }
            }
            private ulong _event_mana;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"event_mana", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong event_mana
            {
                get { return _event_mana; }
                set { _event_mana = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
