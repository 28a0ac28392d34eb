/*
 * Defines protobuf-net message contracts for learning and resetting skills and for describing boss
 * stages. The types hold data only, and each property maps to a numbered wire tag. A learn request
 * carries a skill id and a currency choice. Its ack returns a result code and can add a SkillInfo,
 * a used item and a crystal count. BossStageInfo describes a stage, and InstanceBossStageMonster
 * describes a monster in it, with at most one nested ItemInLoot. Each class implements
 * IExtensible, so fields these contracts do not declare survive a read-and-write round trip;
 * properties can be set in any order before serializing.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using System.ComponentModel;

namespace dranotra
{
	/// <summary>
	/// Every member here is required. The ProtoContract Name sets the message name used in schema
	/// text, while the binary form depends only on tag numbers, so the C# class can be renamed
	/// without changing the wire format.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillInfo")]
	public class SkillInfo : global::ProtoBuf.IExtensible
	{
		private uint _skill_id;
		/// <summary>
		/// Tag 1. IsRequired means protobuf-net writes this field even when it is 0, so a zero id
		/// still appears on the wire. Tag numbers, not property names, identify fields, so changing
		/// one breaks compatibility with peers that read this message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint skill_id
		{
			get { return _skill_id; }
			set { _skill_id = value; }
		}
		private uint _prev_skill_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"prev_skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint prev_skill_id
		{
			get { return _prev_skill_id; }
			set { _prev_skill_id = value; }
		}
		private uint _next_skill_id;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"next_skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint next_skill_id
		{
			get { return _next_skill_id; }
			set { _next_skill_id = value; }
		}
		private uint _account_grade;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"account_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint account_grade
		{
			get { return _account_grade; }
			set { _account_grade = value; }
		}
		private ulong _crystal;
		/// <summary>
		/// A ulong with TwosComplement is written as a plain varint. The value 0 takes one byte,
		/// 200 takes two, and values at or above 2^63 take the full ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong crystal
		{
			get { return _crystal; }
			set { _crystal = value; }
		}
		private ulong _training_book;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"training_book", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong training_book
		{
			get { return _training_book; }
			set { _training_book = value; }
		}
		private bool _is_learned;
		/// <summary>
		/// A bool with DataFormat.Default goes out as varint 0 or 1, and because it is required it
		/// is written even when false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"is_learned", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_learned
		{
			get { return _is_learned; }
			set { _is_learned = value; }
		}
		/// <summary>
		/// Holds fields read from the wire whose tags this class does not declare, so they are
		/// written back out on reserialization. It is created only on demand.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// With createIfMissing false this returns whatever is already stored, which stays null
		/// when no unknown fields were read.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Three required fields. The enum travels as its integer value, the same varint form as the
	/// two ids.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_LEARN_SKILL_REQ_PACKET")]
	public class ARCACLIENT_LEARN_SKILL_REQ_PACKET : global::ProtoBuf.IExtensible
	{
		private uint _transaction_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint transaction_id
		{
			get { return _transaction_id; }
			set { _transaction_id = value; }
		}
		private uint _skill_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint skill_id
		{
			get { return _skill_id; }
			set { _skill_id = value; }
		}
		private ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType _currency_type;
		/// <summary>
		/// A new packet holds 0 here, which matches neither eCurrencyType member, and the required
		/// flag means that 0 is still written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"currency_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType currency_type
		{
			get { return _currency_type; }
			set { _currency_type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	
		/// <summary>
		/// Nesting scopes the C# name to the request class while the wire name stays eCurrencyType.
		/// Each ProtoEnum Value is the number that goes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"eCurrencyType")]
		public enum eCurrencyType
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"CURRENCY_TYPE_SKILL_BOOK", Value=1)]
			CURRENCY_TYPE_SKILL_BOOK = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"CURRENCY_TYPE_CRYSTAL", Value=2)]
			CURRENCY_TYPE_CRYSTAL = 2
		}
	
	}
	
	/// <summary>
	/// result and transaction_id are always written. skill_info and used_item are written only when
	/// not null, and crystals only when crystalsSpecified is true.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_LEARN_SKILL_ACK_PACKET")]
	public class ARCACLIENT_LEARN_SKILL_ACK_PACKET : global::ProtoBuf.IExtensible
	{
		private uint _transaction_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint transaction_id
		{
			get { return _transaction_id; }
			set { _transaction_id = value; }
		}
		private ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode _result;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode result
		{
			get { return _result; }
			set { _result = value; }
		}
		private global::dranotra.SkillInfo _skill_info;
		/// <summary>
		/// IsRequired false with DefaultValue(null): a null reference is omitted when writing, and
		/// a reader that finds no tag 3 leaves it null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"skill_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::dranotra.SkillInfo skill_info
		{
			get { return _skill_info; }
			set { _skill_info = value; }
		}
		private global::dranotra.ItemInfo _used_item;
		/// <summary>
		/// Same omission rule as skill_info, at tag 4.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"used_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::dranotra.ItemInfo used_item
		{
			get { return _used_item; }
			set { _used_item = value; }
		}
		/// <summary>
		/// The backing store is nullable so that "not sent" and "sent as 0" stay distinct. The
		/// public getter returns 0 for both, so only crystalsSpecified tells them apart. This field
		/// uses tag 6, and no member of this class uses tag 5.
		/// </summary>
		private ulong? _crystals;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"crystals", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong crystals
		{
			get { return _crystals ?? default(ulong); }
			set { _crystals = value; }
		}
		/// <summary>
		/// XmlIgnore and Browsable(false) keep this flag out of XML output and property grids, so
		/// only crystals itself shows there.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool crystalsSpecified
		{
			get { return _crystals != null; }
			// Acts only when the requested state differs from the current one. If unset and set to
			// true, _crystals becomes this.crystals, which is 0. If it holds 5 and is set to true,
			// nothing changes. If it holds 5 and is set to false, it becomes null and the 5 is
			// lost.
			set { if (value == (_crystals == null)) _crystals = value ? this.crystals : (ulong?)null; }
		}
		/// <summary>
		/// protobuf-net and XmlSerializer look for ShouldSerialize plus the property name by
		/// convention. This method skips writing crystals while it is unset, and Resetcrystals
		/// returns it to unset.
		/// </summary>
		private bool ShouldSerializecrystals() { return crystalsSpecified; }
		private void Resetcrystals() { crystalsSpecified = false; }		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	
		/// <summary>
		/// Success is 1 and every failure here lies from 128 to 133, so among these members a value
		/// of 128 or more marks a failure. A new ack holds 0, which is none of them.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"eResultCode")]
		public enum eResultCode
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"LEARN_SUCCESS", Value=1)]
			LEARN_SUCCESS = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"LEARN_FAIL", Value=128)]
			LEARN_FAIL = 128,
			[global::ProtoBuf.ProtoEnum(Name=@"LEARN_FAIL_INVALID_SKILL_ID", Value=129)]
			LEARN_FAIL_INVALID_SKILL_ID = 129,
			[global::ProtoBuf.ProtoEnum(Name=@"LEARN_FAIL_NOT_ENOUGH_MONEY", Value=130)]
			LEARN_FAIL_NOT_ENOUGH_MONEY = 130,
			[global::ProtoBuf.ProtoEnum(Name=@"LEARN_FAIL_NOT_ENOUGH_ACCOUNT_GRADE", Value=131)]
			LEARN_FAIL_NOT_ENOUGH_ACCOUNT_GRADE = 131,
			[global::ProtoBuf.ProtoEnum(Name=@"LEARN_FAIL_ALREADY_LEARNED", Value=132)]
			LEARN_FAIL_ALREADY_LEARNED = 132,
			[global::ProtoBuf.ProtoEnum(Name=@"LEARN_FAIL_NEED_PREV_SKILL", Value=133)]
			LEARN_FAIL_NEED_PREV_SKILL = 133
		}
	
	}
	
	/// <summary>
	/// Only a transaction id at tag 1 travels here, and the matching ack below carries the same
	/// single field.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_RESET_SKILL_REQ_PACKET")]
	public class ARCACLIENT_RESET_SKILL_REQ_PACKET : global::ProtoBuf.IExtensible
	{
		private uint _transaction_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint transaction_id
		{
			get { return _transaction_id; }
			set { _transaction_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_RESET_SKILL_ACK_PACKET")]
	public class ARCACLIENT_RESET_SKILL_ACK_PACKET : global::ProtoBuf.IExtensible
	{
		private uint _transaction_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint transaction_id
		{
			get { return _transaction_id; }
			set { _transaction_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// All eight fields are required, so each is written even at its default. The two enum fields
	/// travel as integers.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BossStageInfo")]
	public class BossStageInfo : global::ProtoBuf.IExtensible
	{
		private uint _boss_stage_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"boss_stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint boss_stage_id
		{
			get { return _boss_stage_id; }
			set { _boss_stage_id = value; }
		}
		private ulong _required_mana_point;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"required_mana_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong required_mana_point
		{
			get { return _required_mana_point; }
			set { _required_mana_point = value; }
		}
		private BossStageInfo.eBossStageLevel _boss_stage_level;
		/// <summary>
		/// The default is NOT_DEFINED (0), so a fresh instance writes a named member here, unlike
		/// the currency and result enums above.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"boss_stage_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public BossStageInfo.eBossStageLevel boss_stage_level
		{
			get { return _boss_stage_level; }
			set { _boss_stage_level = value; }
		}
		private uint _boss_monster_id;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"boss_monster_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint boss_monster_id
		{
			get { return _boss_monster_id; }
			set { _boss_monster_id = value; }
		}
		private uint _boss_level;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"boss_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint boss_level
		{
			get { return _boss_level; }
			set { _boss_level = value; }
		}
		private BossStageInfo.eBossStageMainReward _main_rewad;
		/// <summary>
		/// The property and its wire Name are both spelled main_rewad. The Name string does not
		/// affect the binary form, but it would appear in schema text exported from these
		/// contracts.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"main_rewad", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public BossStageInfo.eBossStageMainReward main_rewad
		{
			get { return _main_rewad; }
			set { _main_rewad = value; }
		}
		private ulong _total_hunting_point;
		/// <summary>
		/// ulong, written as a varint like the other counts, so large totals cost more bytes, up to
		/// ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"total_hunting_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong total_hunting_point
		{
			get { return _total_hunting_point; }
			set { _total_hunting_point = value; }
		}
		private bool _is_enable;
		/// <summary>
		/// Required, so false is sent explicitly rather than left out.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"is_enable", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_enable
		{
			get { return _is_enable; }
			set { _is_enable = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	
		[global::ProtoBuf.ProtoContract(Name=@"eBossStageLevel")]
		public enum eBossStageLevel
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"NOT_DEFINED", Value=0)]
			NOT_DEFINED = 0,
			[global::ProtoBuf.ProtoEnum(Name=@"EASY", Value=1)]
			EASY = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"NORMAL", Value=2)]
			NORMAL = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"HARD", Value=3)]
			HARD = 3
		}
		/// <summary>
		/// NONE is 0, so a fresh BossStageInfo reports no main reward until one is assigned.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"eBossStageMainReward")]
		public enum eBossStageMainReward
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)]
			NONE = 0,
			[global::ProtoBuf.ProtoEnum(Name=@"CRYSTAL", Value=1)]
			CRYSTAL = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"TRAINING_BOOK", Value=2)]
			TRAINING_BOOK = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"HUNTING_POINT", Value=3)]
			HUNTING_POINT = 3,
			[global::ProtoBuf.ProtoEnum(Name=@"WEAPON", Value=4)]
			WEAPON = 4,
			[global::ProtoBuf.ProtoEnum(Name=@"SCROLL", Value=5)]
			SCROLL = 5
		}
	
	}
	
	/// <summary>
	/// Three required numbers: a ulong id, a uint name id and a ulong amount.
	/// InstanceBossStageMonster embeds it at tag 11.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemInLoot")]
	public class ItemInLoot : global::ProtoBuf.IExtensible
	{
		private ulong _item_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong item_id
		{
			get { return _item_id; }
			set { _item_id = value; }
		}
		private uint _item_name_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_name_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint item_name_id
		{
			get { return _item_name_id; }
			set { _item_name_id = value; }
		}
		private ulong _item_amount;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"item_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong item_amount
		{
			get { return _item_amount; }
			set { _item_amount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Nine required scalar fields occupy tags 1 through 9, followed by an optional ItemInLoot at
	/// tag 11. No member uses tag 10.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InstanceBossStageMonster")]
	public class InstanceBossStageMonster : global::ProtoBuf.IExtensible
	{
		private uint _monster_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"monster_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint monster_id
		{
			get { return _monster_id; }
			set { _monster_id = value; }
		}
		private InstanceBossStageMonster.eBossStageMonsterType _monster_type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"monster_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public InstanceBossStageMonster.eBossStageMonsterType monster_type
		{
			get { return _monster_type; }
			set { _monster_type = value; }
		}
		private uint _count;
		/// <summary>
		/// uint, so a count cannot be negative. Being required, a count of 0 is still written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint count
		{
			get { return _count; }
			set { _count = value; }
		}
		private uint _zone;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"zone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint zone
		{
			get { return _zone; }
			set { _zone = value; }
		}
		private ulong _account_exp;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"account_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong account_exp
		{
			get { return _account_exp; }
			set { _account_exp = value; }
		}
		private ulong _crystal;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong crystal
		{
			get { return _crystal; }
			set { _crystal = value; }
		}
		private ulong _hunting_point;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"hunting_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong hunting_point
		{
			get { return _hunting_point; }
			set { _hunting_point = value; }
		}
		private uint _boss_group_id;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"boss_group_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint boss_group_id
		{
			get { return _boss_group_id; }
			set { _boss_group_id = value; }
		}
		private uint _patrol_range;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"patrol_range", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint patrol_range
		{
			get { return _patrol_range; }
			set { _patrol_range = value; }
		}
		private global::dranotra.ItemInLoot _item_in_loot;
		/// <summary>
		/// The attribute order differs from the ack's sub-messages but has no effect. A null value
		/// is omitted when writing, and a missing tag 11 leaves it null on read.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(null)]
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"item_in_loot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::dranotra.ItemInLoot item_in_loot
		{
			get { return _item_in_loot; }
			set { _item_in_loot = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	
		/// <summary>
		/// NORMAL_MONSTER is 0, so a new instance's monster_type already names a normal monster and
		/// is written as 0 because the field is required.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"eBossStageMonsterType")]
		public enum eBossStageMonsterType
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"NORMAL_MONSTER", Value=0)]
			NORMAL_MONSTER = 0,
			[global::ProtoBuf.ProtoEnum(Name=@"BOSS_MONSTER", Value=1)]
			BOSS_MONSTER = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"SEMI_BOSS_MONSTER", Value=2)]
			SEMI_BOSS_MONSTER = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"SPECIAL_MONSTER", Value=3)]
			SPECIAL_MONSTER = 3
		}
	
	}
	
}
