/*
 * Serializes the dranotra messages ItemUpdateInfo, MaterialItem, NoneEvent, Notice and Quest with
 * protobuf-net, along with the enums nested in ItemUpdateInfo and Quest. Each message Write
 * rejects subclasses, writes its known fields in ascending field-number order, and then appends
 * any extension data kept from an earlier read. Each message Read loops over field headers until
 * ReadFieldHeader returns zero or less and dispatches on the field number. It creates the instance
 * on first need and registers it with NoteObject, and it stores unrecognized fields as extension
 * data. The standalone enum Write/Read pairs use the same enum-to-integer tables as the message
 * fields, so every copy of a table must stay in agreement.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PASerializer : TypeModel
{
	/// <summary>
	/// Field 1 carries type as an int32 varint taken from a fixed table, and field 2 carries
	/// change_amount as an int64 varint. Both fields are written even when their value is zero.
	/// </summary>
	private static void Write(dranotra.ItemUpdateInfo obj, ProtoWriter writer)
	{
		// Only the exact class is accepted, because a subclass could carry members this method
		// never writes. Rejecting it avoids silently dropping them.
		if (obj.GetType() != typeof(dranotra.ItemUpdateInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ItemUpdateInfo), obj.GetType());
		}
		dranotra.ItemUpdateInfo.eItemInfoType type = obj.type;
		// The header is written before the value is chosen, so the switch below must write exactly
		// one int32 to complete field 1.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// The wire integers are 2, 3, 4, 6, 7 and 8, and no member maps to 5. For example,
		// DURABILITY goes out as header (1, Variant) followed by 3. Read below inverts this table,
		// so changing only one side breaks round trips.
		switch (type)
		{
		case dranotra.ItemUpdateInfo.eItemInfoType.ENCHANTMENT_LEVEL:
			ProtoWriter.WriteInt32(2, writer);
			break;
		case dranotra.ItemUpdateInfo.eItemInfoType.DURABILITY:
			ProtoWriter.WriteInt32(3, writer);
			break;
		case dranotra.ItemUpdateInfo.eItemInfoType.MAX_DURABILITY:
			ProtoWriter.WriteInt32(4, writer);
			break;
		case dranotra.ItemUpdateInfo.eItemInfoType.ITEM_EXP:
			ProtoWriter.WriteInt32(6, writer);
			break;
		case dranotra.ItemUpdateInfo.eItemInfoType.ITEM_OPTION_CODE:
			ProtoWriter.WriteInt32(7, writer);
			break;
		case dranotra.ItemUpdateInfo.eItemInfoType.ITEM_OPTION_VALUE:
			ProtoWriter.WriteInt32(8, writer);
			break;
		// Any value outside the six listed members, such as an arbitrary integer cast to the enum,
		// is rejected instead of being written.
		default:
			ProtoWriter.ThrowEnumException(writer, type);
			break;
		}
		long change_amount = obj.change_amount;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		// As a plain int64 varint, a negative change_amount such as -1 takes ten bytes on the
		// wire, while small positive amounts take one or two.
		ProtoWriter.WriteInt64(change_amount, writer);
		// Unrecognized fields stored on obj by an earlier Read are written after the known fields,
		// so they survive a read-write pass.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// The obj argument may be an existing instance to merge into, or null. Fields present in the
	/// stream overwrite the matching members, and members whose fields are absent keep their prior
	/// values.
	/// </summary>
	private static dranotra.ItemUpdateInfo Read(dranotra.ItemUpdateInfo obj, ProtoReader reader)
	{
		// The local is declared once outside the loop, and every accepted case below assigns it
		// before it is stored.
		dranotra.ItemUpdateInfo.eItemInfoType enumtype = default(dranotra.ItemUpdateInfo.eItemInfoType);
		int value;
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				// The instance is created lazily on the first field and registered with the reader
				// through NoteObject before any member is set.
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new dranotra.ItemUpdateInfo(), reader);
				}
				value = reader.ReadInt32();
				// This is the inverse of the Write table: for example, 6 becomes ITEM_EXP. The
				// values 0, 1 and 5, and any value above 8, reach the default branch and are
				// rejected.
				switch (value)
				{
				case 2:
					enumtype = dranotra.ItemUpdateInfo.eItemInfoType.ENCHANTMENT_LEVEL;
					break;
				case 3:
					enumtype = dranotra.ItemUpdateInfo.eItemInfoType.DURABILITY;
					break;
				case 4:
					enumtype = dranotra.ItemUpdateInfo.eItemInfoType.MAX_DURABILITY;
					break;
				case 6:
					enumtype = dranotra.ItemUpdateInfo.eItemInfoType.ITEM_EXP;
					break;
				case 7:
					enumtype = dranotra.ItemUpdateInfo.eItemInfoType.ITEM_OPTION_CODE;
					break;
				case 8:
					enumtype = dranotra.ItemUpdateInfo.eItemInfoType.ITEM_OPTION_VALUE;
					break;
				default:
					reader.ThrowEnumException(typeof(dranotra.ItemUpdateInfo.eItemInfoType), value);
					break;
				}
				obj.type = enumtype;
				break;
			case 2:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new dranotra.ItemUpdateInfo(), reader);
				}
				obj.change_amount = reader.ReadInt64();
				break;
			// Unknown field numbers are kept rather than skipped, because AppendExtensionData
			// stores them on obj so that Write can emit them again.
			default:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new dranotra.ItemUpdateInfo(), reader);
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		// A message with no fields still yields a new default instance, so passing a null obj
		// never returns null.
		if (obj == null)
		{
			ProtoReader.NoteObject(obj = new dranotra.ItemUpdateInfo(), reader);
		}
		return obj;
	}

	/// <summary>
	/// Encodes a bare eItemInfoType as field 1, using the same integer table as the type field of
	/// ItemUpdateInfo.
	/// </summary>
	private static void Write(dranotra.ItemUpdateInfo.eItemInfoType enumval, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (enumval)
		{
		case dranotra.ItemUpdateInfo.eItemInfoType.ENCHANTMENT_LEVEL:
			ProtoWriter.WriteInt32(2, writer);
			break;
		case dranotra.ItemUpdateInfo.eItemInfoType.DURABILITY:
			ProtoWriter.WriteInt32(3, writer);
			break;
		case dranotra.ItemUpdateInfo.eItemInfoType.MAX_DURABILITY:
			ProtoWriter.WriteInt32(4, writer);
			break;
		case dranotra.ItemUpdateInfo.eItemInfoType.ITEM_EXP:
			ProtoWriter.WriteInt32(6, writer);
			break;
		case dranotra.ItemUpdateInfo.eItemInfoType.ITEM_OPTION_CODE:
			ProtoWriter.WriteInt32(7, writer);
			break;
		case dranotra.ItemUpdateInfo.eItemInfoType.ITEM_OPTION_VALUE:
			ProtoWriter.WriteInt32(8, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, enumval);
			break;
		}
	}

	/// <summary>
	/// Reads the int32 directly without calling ReadFieldHeader, so the reader must already be
	/// positioned on the value.
	/// </summary>
	private static dranotra.ItemUpdateInfo.eItemInfoType Read(dranotra.ItemUpdateInfo.eItemInfoType enumval, ProtoReader reader)
	{
		dranotra.ItemUpdateInfo.eItemInfoType result = default(dranotra.ItemUpdateInfo.eItemInfoType);
		int value = reader.ReadInt32();
		// Same reverse table as in ItemUpdateInfo.Read: 2 becomes ENCHANTMENT_LEVEL, and 5 is
		// rejected.
		switch (value)
		{
		case 2:
			result = dranotra.ItemUpdateInfo.eItemInfoType.ENCHANTMENT_LEVEL;
			break;
		case 3:
			result = dranotra.ItemUpdateInfo.eItemInfoType.DURABILITY;
			break;
		case 4:
			result = dranotra.ItemUpdateInfo.eItemInfoType.MAX_DURABILITY;
			break;
		case 6:
			result = dranotra.ItemUpdateInfo.eItemInfoType.ITEM_EXP;
			break;
		case 7:
			result = dranotra.ItemUpdateInfo.eItemInfoType.ITEM_OPTION_CODE;
			break;
		case 8:
			result = dranotra.ItemUpdateInfo.eItemInfoType.ITEM_OPTION_VALUE;
			break;
		default:
			reader.ThrowEnumException(typeof(dranotra.ItemUpdateInfo.eItemInfoType), value);
			break;
		}
		return result;
	}

	/// <summary>
	/// Writes item_id and item_amount as unsigned 64-bit varints in fields 1 and 2. Both are always
	/// written, zero included.
	/// </summary>
	private static void Write(dranotra.MaterialItem obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(dranotra.MaterialItem))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.MaterialItem), obj.GetType());
		}
		ulong item_id = obj.item_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(item_id, writer);
		ulong item_amount = obj.item_amount;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(item_amount, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Follows the same lazy-create and merge loop: field 1 sets item_id, field 2 sets item_amount,
	/// and any other field number is kept as extension data.
	/// </summary>
	private static dranotra.MaterialItem Read(dranotra.MaterialItem obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new dranotra.MaterialItem(), reader);
				}
				obj.item_id = reader.ReadUInt64();
				break;
			case 2:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new dranotra.MaterialItem(), reader);
				}
				obj.item_amount = reader.ReadUInt64();
				break;
			default:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new dranotra.MaterialItem(), reader);
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			ProtoReader.NoteObject(obj = new dranotra.MaterialItem(), reader);
		}
		return obj;
	}

	/// <summary>
	/// dummy_value is written only when dummy_valueSpecified is set. Otherwise the message body
	/// holds only extension data, which may be nothing at all.
	/// </summary>
	private static void Write(dranotra.NoneEvent obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(dranotra.NoneEvent))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.NoneEvent), obj.GetType());
		}
		if (obj.dummy_valueSpecified)
		{
			uint dummy_value = obj.dummy_value;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(dummy_value, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Field 1 sets both the value and the specified flag, so presence survives a round trip. An
	/// explicit dummy_value of 0 reads back with the flag true and is written again.
	/// </summary>
	private static dranotra.NoneEvent Read(dranotra.NoneEvent obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new dranotra.NoneEvent(), reader);
				}
				obj.dummy_value = reader.ReadUInt32();
				obj.dummy_valueSpecified = true;
				break;
			default:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new dranotra.NoneEvent(), reader);
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			ProtoReader.NoteObject(obj = new dranotra.NoneEvent(), reader);
		}
		return obj;
	}

	/// <summary>
	/// notice_id and notice_end_time are always written. text and url are length-delimited strings
	/// written only when non-null, so an empty string still produces a zero-length field while null
	/// produces none.
	/// </summary>
	private static void Write(dranotra.Notice obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(dranotra.Notice))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.Notice), obj.GetType());
		}
		uint notice_id = obj.notice_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(notice_id, writer);
		// The null checks let a receiver tell "absent" from "empty" for text and url.
		if (obj.text != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(obj.text, writer);
		}
		if (obj.url != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(obj.url, writer);
		}
		long notice_end_time = obj.notice_end_time;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt64(notice_end_time, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static dranotra.Notice Read(dranotra.Notice obj, ProtoReader reader)
	{
		// This one local holds the string read for either field 2 or field 3.
		string text;
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new dranotra.Notice(), reader);
				}
				obj.notice_id = reader.ReadUInt32();
				break;
			case 2:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new dranotra.Notice(), reader);
				}
				text = reader.ReadString();
				// Only a non-null result replaces the member, so merging into an existing Notice
				// keeps the prior text in that case.
				if (text != null)
				{
					obj.text = text;
				}
				break;
			case 3:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new dranotra.Notice(), reader);
				}
				text = reader.ReadString();
				// The url field follows the same rule as text above.
				if (text != null)
				{
					obj.url = text;
				}
				break;
			case 4:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new dranotra.Notice(), reader);
				}
				// notice_end_time is a signed 64-bit varint, so negative values are accepted and
				// cost ten bytes on the wire.
				obj.notice_end_time = reader.ReadInt64();
				break;
			default:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new dranotra.Notice(), reader);
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			ProtoReader.NoteObject(obj = new dranotra.Notice(), reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes eight fields in numbers 1 to 8, all as varints and all written even at zero. The
	/// three enums each go through their own table, and the Read method and the standalone helpers
	/// below must mirror each one.
	/// </summary>
	private static void Write(dranotra.Quest obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(dranotra.Quest))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.Quest), obj.GetType());
		}
		uint quest_id = obj.quest_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(quest_id, writer);
		dranotra.Quest.eQuestType quest_type = obj.quest_type;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		// quest_type maps to 1 through 8 in member order, with no gaps. For example,
		// QUEST_TYPE_SELL_ITEM is sent as 4.
		switch (quest_type)
		{
		case dranotra.Quest.eQuestType.QUEST_TYPE_CLEAR_BOSS_STAGE:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case dranotra.Quest.eQuestType.QUEST_TYPE_GET_WEAPON:
			ProtoWriter.WriteInt32(2, writer);
			break;
		case dranotra.Quest.eQuestType.QUEST_TYPE_ENCHANT_ITEM:
			ProtoWriter.WriteInt32(3, writer);
			break;
		case dranotra.Quest.eQuestType.QUEST_TYPE_SELL_ITEM:
			ProtoWriter.WriteInt32(4, writer);
			break;
		case dranotra.Quest.eQuestType.QUEST_TYPE_PLAY_TAM_GAME:
			ProtoWriter.WriteInt32(5, writer);
			break;
		case dranotra.Quest.eQuestType.QUEST_TYPE_GET_TAM_POINT:
			ProtoWriter.WriteInt32(6, writer);
			break;
		case dranotra.Quest.eQuestType.QUEST_TYPE_GET_CRYSTAL:
			ProtoWriter.WriteInt32(7, writer);
			break;
		case dranotra.Quest.eQuestType.QUEST_TYPE_FINISH_WEEKLY_QUEST:
			ProtoWriter.WriteInt32(8, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, quest_type);
			break;
		}
		// target_counts and current_counts are both unsigned 64-bit varints. No relation between
		// them is enforced here.
		ulong target_counts = obj.target_counts;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(target_counts, writer);
		ulong current_counts = obj.current_counts;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(current_counts, writer);
		dranotra.Quest.eQuestRewardType reward_type = obj.reward_type;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		// reward_type maps to 1 through 6. For example, QUEST_REWARD_TYPE_SCROLL is sent as 6 in
		// field 5.
		switch (reward_type)
		{
		case dranotra.Quest.eQuestRewardType.QUEST_REWARD_TYPE_WEAPON:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case dranotra.Quest.eQuestRewardType.QUEST_REWARD_TYPE_CRYSTAL:
			ProtoWriter.WriteInt32(2, writer);
			break;
		case dranotra.Quest.eQuestRewardType.QUEST_REWARD_TYPE_ACCOUNT_EXP:
			ProtoWriter.WriteInt32(3, writer);
			break;
		case dranotra.Quest.eQuestRewardType.QUEST_REWARD_TYPE_RAFFLE_TICKET:
			ProtoWriter.WriteInt32(4, writer);
			break;
		case dranotra.Quest.eQuestRewardType.QUEST_REWARD_TYPE_TAM_POINT:
			ProtoWriter.WriteInt32(5, writer);
			break;
		case dranotra.Quest.eQuestRewardType.QUEST_REWARD_TYPE_SCROLL:
			ProtoWriter.WriteInt32(6, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, reward_type);
			break;
		}
		uint reward_object_id = obj.reward_object_id;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(reward_object_id, writer);
		ulong reward_amount = obj.reward_amount;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(reward_amount, writer);
		dranotra.Quest.eQuestStatus status = obj.status;
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
		// status accepts only two members, IN_PROGRESS as 1 and REWARDED as 2. Any other value is
		// rejected before field 8 is completed.
		switch (status)
		{
		case dranotra.Quest.eQuestStatus.QUEST_STATUS_IN_PROGRESS:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case dranotra.Quest.eQuestStatus.QUEST_STATUS_REWARDED:
			ProtoWriter.WriteInt32(2, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, status);
			break;
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Each enum field has its own local, and value is reused as scratch for all three enum reads.
	/// </summary>
	private static dranotra.Quest Read(dranotra.Quest obj, ProtoReader reader)
	{
		dranotra.Quest.eQuestType enumtype = default(dranotra.Quest.eQuestType);
		dranotra.Quest.eQuestRewardType enumtype2 = default(dranotra.Quest.eQuestRewardType);
		dranotra.Quest.eQuestStatus enumtype3 = default(dranotra.Quest.eQuestStatus);
		int value;
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new dranotra.Quest(), reader);
				}
				obj.quest_id = reader.ReadUInt32();
				break;
			case 2:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new dranotra.Quest(), reader);
				}
				value = reader.ReadInt32();
				// Inverts the quest_type table, so 0 or any value above 8 is rejected.
				switch (value)
				{
				case 1:
					enumtype = dranotra.Quest.eQuestType.QUEST_TYPE_CLEAR_BOSS_STAGE;
					break;
				case 2:
					enumtype = dranotra.Quest.eQuestType.QUEST_TYPE_GET_WEAPON;
					break;
				case 3:
					enumtype = dranotra.Quest.eQuestType.QUEST_TYPE_ENCHANT_ITEM;
					break;
				case 4:
					enumtype = dranotra.Quest.eQuestType.QUEST_TYPE_SELL_ITEM;
					break;
				case 5:
					enumtype = dranotra.Quest.eQuestType.QUEST_TYPE_PLAY_TAM_GAME;
					break;
				case 6:
					enumtype = dranotra.Quest.eQuestType.QUEST_TYPE_GET_TAM_POINT;
					break;
				case 7:
					enumtype = dranotra.Quest.eQuestType.QUEST_TYPE_GET_CRYSTAL;
					break;
				case 8:
					enumtype = dranotra.Quest.eQuestType.QUEST_TYPE_FINISH_WEEKLY_QUEST;
					break;
				default:
					// Rejecting here means quest_type is not assigned from this field.
					reader.ThrowEnumException(typeof(dranotra.Quest.eQuestType), value);
					break;
				}
				obj.quest_type = enumtype;
				break;
			case 3:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new dranotra.Quest(), reader);
				}
				obj.target_counts = reader.ReadUInt64();
				break;
			case 4:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new dranotra.Quest(), reader);
				}
				obj.current_counts = reader.ReadUInt64();
				break;
			case 5:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new dranotra.Quest(), reader);
				}
				value = reader.ReadInt32();
				// Inverts the reward_type table: 1 becomes WEAPON and 6 becomes SCROLL, while 0 or
				// 7 is rejected.
				switch (value)
				{
				case 1:
					enumtype2 = dranotra.Quest.eQuestRewardType.QUEST_REWARD_TYPE_WEAPON;
					break;
				case 2:
					enumtype2 = dranotra.Quest.eQuestRewardType.QUEST_REWARD_TYPE_CRYSTAL;
					break;
				case 3:
					enumtype2 = dranotra.Quest.eQuestRewardType.QUEST_REWARD_TYPE_ACCOUNT_EXP;
					break;
				case 4:
					enumtype2 = dranotra.Quest.eQuestRewardType.QUEST_REWARD_TYPE_RAFFLE_TICKET;
					break;
				case 5:
					enumtype2 = dranotra.Quest.eQuestRewardType.QUEST_REWARD_TYPE_TAM_POINT;
					break;
				case 6:
					enumtype2 = dranotra.Quest.eQuestRewardType.QUEST_REWARD_TYPE_SCROLL;
					break;
				default:
					reader.ThrowEnumException(typeof(dranotra.Quest.eQuestRewardType), value);
					break;
				}
				obj.reward_type = enumtype2;
				break;
			case 6:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new dranotra.Quest(), reader);
				}
				obj.reward_object_id = reader.ReadUInt32();
				break;
			case 7:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new dranotra.Quest(), reader);
				}
				obj.reward_amount = reader.ReadUInt64();
				break;
			case 8:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new dranotra.Quest(), reader);
				}
				value = reader.ReadInt32();
				// Only 1 and 2 are valid status values; for example, 3 reaches the default branch.
				switch (value)
				{
				case 1:
					enumtype3 = dranotra.Quest.eQuestStatus.QUEST_STATUS_IN_PROGRESS;
					break;
				case 2:
					enumtype3 = dranotra.Quest.eQuestStatus.QUEST_STATUS_REWARDED;
					break;
				default:
					reader.ThrowEnumException(typeof(dranotra.Quest.eQuestStatus), value);
					break;
				}
				obj.status = enumtype3;
				break;
			// Unknown fields of a Quest are stored for re-emission, as in the other messages.
			default:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new dranotra.Quest(), reader);
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		// A Quest message with no fields becomes a default Quest instead of null.
		if (obj == null)
		{
			ProtoReader.NoteObject(obj = new dranotra.Quest(), reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes a bare eQuestRewardType as field 1, using the same 1 to 6 table as the reward_type
	/// field of Quest.
	/// </summary>
	private static void Write(dranotra.Quest.eQuestRewardType enumval, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (enumval)
		{
		case dranotra.Quest.eQuestRewardType.QUEST_REWARD_TYPE_WEAPON:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case dranotra.Quest.eQuestRewardType.QUEST_REWARD_TYPE_CRYSTAL:
			ProtoWriter.WriteInt32(2, writer);
			break;
		case dranotra.Quest.eQuestRewardType.QUEST_REWARD_TYPE_ACCOUNT_EXP:
			ProtoWriter.WriteInt32(3, writer);
			break;
		case dranotra.Quest.eQuestRewardType.QUEST_REWARD_TYPE_RAFFLE_TICKET:
			ProtoWriter.WriteInt32(4, writer);
			break;
		case dranotra.Quest.eQuestRewardType.QUEST_REWARD_TYPE_TAM_POINT:
			ProtoWriter.WriteInt32(5, writer);
			break;
		case dranotra.Quest.eQuestRewardType.QUEST_REWARD_TYPE_SCROLL:
			ProtoWriter.WriteInt32(6, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, enumval);
			break;
		}
	}

	/// <summary>
	/// Reads a bare int32 with the reward_type table, with no header loop.
	/// </summary>
	private static dranotra.Quest.eQuestRewardType Read(dranotra.Quest.eQuestRewardType enumval, ProtoReader reader)
	{
		dranotra.Quest.eQuestRewardType result = default(dranotra.Quest.eQuestRewardType);
		int value = reader.ReadInt32();
		switch (value)
		{
		case 1:
			result = dranotra.Quest.eQuestRewardType.QUEST_REWARD_TYPE_WEAPON;
			break;
		case 2:
			result = dranotra.Quest.eQuestRewardType.QUEST_REWARD_TYPE_CRYSTAL;
			break;
		case 3:
			result = dranotra.Quest.eQuestRewardType.QUEST_REWARD_TYPE_ACCOUNT_EXP;
			break;
		case 4:
			result = dranotra.Quest.eQuestRewardType.QUEST_REWARD_TYPE_RAFFLE_TICKET;
			break;
		case 5:
			result = dranotra.Quest.eQuestRewardType.QUEST_REWARD_TYPE_TAM_POINT;
			break;
		case 6:
			result = dranotra.Quest.eQuestRewardType.QUEST_REWARD_TYPE_SCROLL;
			break;
		default:
			reader.ThrowEnumException(typeof(dranotra.Quest.eQuestRewardType), value);
			break;
		}
		return result;
	}

	/// <summary>
	/// Writes a bare eQuestStatus as field 1: IN_PROGRESS as 1, REWARDED as 2.
	/// </summary>
	private static void Write(dranotra.Quest.eQuestStatus enumval, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (enumval)
		{
		case dranotra.Quest.eQuestStatus.QUEST_STATUS_IN_PROGRESS:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case dranotra.Quest.eQuestStatus.QUEST_STATUS_REWARDED:
			ProtoWriter.WriteInt32(2, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, enumval);
			break;
		}
	}

	/// <summary>
	/// Decodes a bare int32 into eQuestStatus, and rejects any value other than 1 or 2.
	/// </summary>
	private static dranotra.Quest.eQuestStatus Read(dranotra.Quest.eQuestStatus enumval, ProtoReader reader)
	{
		dranotra.Quest.eQuestStatus result = default(dranotra.Quest.eQuestStatus);
		int value = reader.ReadInt32();
		switch (value)
		{
		case 1:
			result = dranotra.Quest.eQuestStatus.QUEST_STATUS_IN_PROGRESS;
			break;
		case 2:
			result = dranotra.Quest.eQuestStatus.QUEST_STATUS_REWARDED;
			break;
		default:
			reader.ThrowEnumException(typeof(dranotra.Quest.eQuestStatus), value);
			break;
		}
		return result;
	}

	/// <summary>
	/// Writes a bare eQuestType as field 1, using the same 1 to 8 table as the quest_type field of
	/// Quest.
	/// </summary>
	private static void Write(dranotra.Quest.eQuestType enumval, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (enumval)
		{
		case dranotra.Quest.eQuestType.QUEST_TYPE_CLEAR_BOSS_STAGE:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case dranotra.Quest.eQuestType.QUEST_TYPE_GET_WEAPON:
			ProtoWriter.WriteInt32(2, writer);
			break;
		case dranotra.Quest.eQuestType.QUEST_TYPE_ENCHANT_ITEM:
			ProtoWriter.WriteInt32(3, writer);
			break;
		case dranotra.Quest.eQuestType.QUEST_TYPE_SELL_ITEM:
			ProtoWriter.WriteInt32(4, writer);
			break;
		case dranotra.Quest.eQuestType.QUEST_TYPE_PLAY_TAM_GAME:
			ProtoWriter.WriteInt32(5, writer);
			break;
		case dranotra.Quest.eQuestType.QUEST_TYPE_GET_TAM_POINT:
			ProtoWriter.WriteInt32(6, writer);
			break;
		case dranotra.Quest.eQuestType.QUEST_TYPE_GET_CRYSTAL:
			ProtoWriter.WriteInt32(7, writer);
			break;
		case dranotra.Quest.eQuestType.QUEST_TYPE_FINISH_WEEKLY_QUEST:
			ProtoWriter.WriteInt32(8, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, enumval);
			break;
		}
	}

	/// <summary>
	/// Decodes a bare int32 into eQuestType. For example, 8 becomes QUEST_TYPE_FINISH_WEEKLY_QUEST,
	/// and 9 is rejected.
	/// </summary>
	private static dranotra.Quest.eQuestType Read(dranotra.Quest.eQuestType enumval, ProtoReader reader)
	{
		dranotra.Quest.eQuestType result = default(dranotra.Quest.eQuestType);
		int value = reader.ReadInt32();
		switch (value)
		{
		case 1:
			result = dranotra.Quest.eQuestType.QUEST_TYPE_CLEAR_BOSS_STAGE;
			break;
		case 2:
			result = dranotra.Quest.eQuestType.QUEST_TYPE_GET_WEAPON;
			break;
		case 3:
			result = dranotra.Quest.eQuestType.QUEST_TYPE_ENCHANT_ITEM;
			break;
		case 4:
			result = dranotra.Quest.eQuestType.QUEST_TYPE_SELL_ITEM;
			break;
		case 5:
			result = dranotra.Quest.eQuestType.QUEST_TYPE_PLAY_TAM_GAME;
			break;
		case 6:
			result = dranotra.Quest.eQuestType.QUEST_TYPE_GET_TAM_POINT;
			break;
		case 7:
			result = dranotra.Quest.eQuestType.QUEST_TYPE_GET_CRYSTAL;
			break;
		case 8:
			result = dranotra.Quest.eQuestType.QUEST_TYPE_FINISH_WEEKLY_QUEST;
			break;
		default:
			reader.ThrowEnumException(typeof(dranotra.Quest.eQuestType), value);
			break;
		}
		return result;
	}
}
