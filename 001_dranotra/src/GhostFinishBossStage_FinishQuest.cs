/*
 * Defines the protobuf-net wire contracts for three client messages: a request to finish a ghost
 * boss stage, a request to finish a quest, and the acknowledgment for finishing a quest. Each
 * property is bound to a fixed protobuf tag number, and only that number identifies the field on
 * the wire, so changing a tag breaks compatibility with the other side. Required scalars are plain
 * fields. Optional scalars use a nullable backing field plus a Specified flag and a
 * ShouldSerialize/Reset pair, and optional messages treat null as absent. Each class keeps an
 * extension object so that fields it does not know survive a decode and re-encode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace dranotra 
{
//ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET")]
public class ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET : global::ProtoBuf.IExtensible
{
	/// <summary>
	/// Tag 1 is required and written as a plain varint, so small ids take few bytes.
	/// </summary>
	private uint _transaction_id;
	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
	public uint transaction_id
	{
		get { return _transaction_id; }
		set { _transaction_id = value; }
	}
	/// <summary>
	/// Tag 2 is a 64-bit id and is required, so a reader rejects a message that lacks it.
	/// </summary>
	private ulong _instance_boss_stage_id;
	[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"instance_boss_stage_id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
	public ulong instance_boss_stage_id
	{
		get { return _instance_boss_stage_id; }
		set { _instance_boss_stage_id = value; }
	}
	/// <summary>
	/// Null means tag 3 is not written at all, and a reader leaves it null when the sender omitted
	/// it.
	/// </summary>
	private RequestBossStageReward _request_reward = null;
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"request_reward", DataFormat=global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public RequestBossStageReward request_reward
	{
		get { return _request_reward; }
		set { _request_reward = value; }
	}
	/// <summary>
	/// Nullable so that "not sent" differs from any real enum value, including the one the getter
	/// falls back to.
	/// </summary>
	private dranotra.eBossStagePlayResult? _play_result;
	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"play_result", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
	public dranotra.eBossStagePlayResult play_result
	{
		// When unset this reads as BOSS_STAGE_PLAY_RESULT_LOSE, so callers must check play_resultSpecified to
		// tell a sent result from the default.
		get { return _play_result ?? dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_LOSE; }
		set { _play_result = value; }
	}
	[global::System.ComponentModel.Browsable(false)]
	[XmlIgnore]
	public bool play_resultSpecified
	{
		get { return _play_result != null; }
		// Acts only when the flag changes. Setting true on an unset field stores the current
		// default (BOSS_STAGE_PLAY_RESULT_LOSE), and setting false clears the value.
		set { if (value == (_play_result == null)) _play_result = !value ? (global::dranotra.eBossStagePlayResult?)null : play_result; }
	}
	/// <summary>
	/// protobuf-net finds these two methods by name and calls them to decide whether to write tag 4
	/// and to clear it, so they must keep the exact property name.
	/// </summary>
	private bool ShouldSerializeplay_result() { return play_resultSpecified; }
	private void Resetplay_result() { play_resultSpecified = false; }
	/// <summary>
	/// Created lazily by Extensible.GetExtensionObject only when createIfMissing is true, and it
	/// holds tags this class does not declare.
	/// </summary>
	private global::ProtoBuf.IExtension extensionObject;
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}


//ARCACLIENT_FINISH_QUEST_REQ_PACKET
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_FINISH_QUEST_REQ_PACKET")]
public class ARCACLIENT_FINISH_QUEST_REQ_PACKET : global::ProtoBuf.IExtensible
{
	/// <summary>
	/// The layout matches the boss stage request: tag 1 is a transaction id and tag 2 is the quest
	/// id, both required, with no optional fields.
	/// </summary>
	private uint _transaction_id;
	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
	public uint transaction_id
	{
		get { return _transaction_id; }
		set { _transaction_id = value; }
	}
	private uint _quest_id;
	[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"quest_id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
	public uint quest_id
	{
		get { return _quest_id; }
		set { _quest_id = value; }
	}
	private global::ProtoBuf.IExtension extensionObject;
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}


//ARCACLIENT_FINISH_QUEST_ACK_PACKET
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_FINISH_QUEST_ACK_PACKET")]
public class ARCACLIENT_FINISH_QUEST_ACK_PACKET : global::ProtoBuf.IExtensible
{
	/// <summary>
	/// Kept as trasaction_id. Binary encoding matches on tag 1 only, so the Name string affects
	/// schema or text forms and not the bytes.
	/// </summary>
	private uint _trasaction_id;
	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"trasaction_id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
	public uint trasaction_id
	{
		get { return _trasaction_id; }
		set { _trasaction_id = value; }
	}
	/// <summary>
	/// Required enum. A new instance holds 0, which matches no eResultCode member, until result is
	/// assigned.
	/// </summary>
	private ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode _result;
	[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
	public ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode result
	{
		get { return _result; }
		set { _result = value; }
	}
	private QuestReward _reward = null;
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward", DataFormat=global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public QuestReward reward
	{
		get { return _reward; }
		set { _reward = value; }
	}
	/// <summary>
	/// Readonly with no setter, so protobuf-net appends decoded items to this list. Each Quest
	/// becomes one repeated tag 4 entry, and an empty list writes nothing.
	/// </summary>
	private readonly global::System.Collections.Generic.List<Quest> _updated_quests = new global::System.Collections.Generic.List<Quest>();
	[global::ProtoBuf.ProtoMember(4, Name=@"updated_quests", DataFormat=global::ProtoBuf.DataFormat.Default)]
	public global::System.Collections.Generic.List<Quest> updated_quests
	{
		get { return _updated_quests; }
	}

	private ArcaAccountGrade _account_grade = null;
	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"account_grade", DataFormat=global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public ArcaAccountGrade account_grade
	{
		get { return _account_grade; }
		set { _account_grade = value; }
	}
	/// <summary>
	/// Uses the same optional pattern as play_result, but an unset value reads as 0. A reader
	/// seeing crystals == 0 must check crystalsSpecified to know whether 0 was actually sent.
	/// </summary>
	private ulong? _crystals;
	[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"crystals", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
	public ulong crystals
	{
		get { return _crystals ?? default(ulong); }
		set { _crystals = value; }
	}
	[global::System.ComponentModel.Browsable(false)]
	[XmlIgnore]
	public bool crystalsSpecified
	{
		get { return _crystals != null; }
		// Only a change of the flag has an effect. Setting true stores the current value (0 if
		// unset), and setting false drops it.
		set { if (value == (_crystals == null)) _crystals = !value ? (ulong?)null : crystals; }
	}
	private bool ShouldSerializecrystals() { return crystalsSpecified; }
	private void Resetcrystals() { crystalsSpecified = false; }
	private global::ProtoBuf.IExtension extensionObject;
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	/// <summary>
	/// Success is 1 and every failure code is 128 or higher. A caller can test result &gt;=
	/// FINISH_FAIL to catch any failure, for example 132 for a full inventory.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"eResultCode")]
	public enum eResultCode
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"FINISH_SUCCESS", Value=1)]
		FINISH_SUCCESS = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"FINISH_FAIL", Value=128)]
		FINISH_FAIL = 128,
			
		[global::ProtoBuf.ProtoEnum(Name=@"FINISH_FAIL_INVAILD_QUEST_ID", Value=129)]
		FINISH_FAIL_INVAILD_QUEST_ID = 129,
			
		[global::ProtoBuf.ProtoEnum(Name=@"FINISH_FAIL_ALREADY_FINISHED", Value=130)]
		FINISH_FAIL_ALREADY_FINISHED = 130,
			
		[global::ProtoBuf.ProtoEnum(Name=@"FINISH_FAIL_NOT_ENOUGH_COUNTS", Value=131)]
		FINISH_FAIL_NOT_ENOUGH_COUNTS = 131,
			
		[global::ProtoBuf.ProtoEnum(Name=@"FINISH_FAIL_INVENTORY_IS_FULL", Value=132)]
		FINISH_FAIL_INVENTORY_IS_FULL = 132
	}

}
}
