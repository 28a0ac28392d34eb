/*
 * Converts four boss-combat message types, the start and finish requests and their
 * acknowledgements, to and from the protobuf wire format using protobuf-net's ProtoWriter and
 * ProtoReader. Each Write emits its fields in ascending field-number order and ends by appending
 * extension data, so unknown fields kept from an earlier read survive a round trip. Each Read
 * loops over field headers until the reader reports the end of the message. It creates the target
 * instance lazily and stores any unrecognised field as extension data. The two result enums map to
 * explicit integers through per-member switch tables. Nested ItemInfo and ArcaAccountGrade
 * messages travel as length-delimited sub-items through their own Write and Read overloads.
 */
using System;
using dranotra;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PASerializer : TypeModel
{
	/// <summary>
	/// obj must be non-null, because GetType is called on it before anything is written; writer
	/// must be positioned where this message's fields belong.
	/// </summary>
	private static void Write(ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET obj, ProtoWriter writer)
	{
		// Only the exact packet type is accepted; an instance of a derived class is rejected
		// instead of being written with just these six fields.
		if (obj.GetType() != typeof(ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET), obj.GetType());
		}
		// Fields 1 and 2 are written unconditionally, so a zero transaction id or a default result
		// still goes on the wire.
		uint transaction_id = obj.transaction_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(transaction_id, writer);
		ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult result = obj.result;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		// Each result member has a fixed wire number: success is 1 and the failures are 128, 129
		// and 130. For example, COMBAT_FINISH_FAIL_ALREADY_FINISHED is written as 129. The Read
		// switch below must mirror this table exactly, or a round trip changes the result.
		switch (result)
		{
		case ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult.COMBAT_FINISH_SUCCESS:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult.COMBAT_FINISH_FAIL:
			ProtoWriter.WriteInt32(128, writer);
			break;
		case ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult.COMBAT_FINISH_FAIL_ALREADY_FINISHED:
			ProtoWriter.WriteInt32(129, writer);
			break;
		case ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult.COMBAT_FINISH_FAIL_NO_COMBAT:
			ProtoWriter.WriteInt32(130, writer);
			break;
		// A value outside the four known members is refused instead of being written as a raw
		// integer, so the reader never receives an unmapped number from here.
		default:
			ProtoWriter.ThrowEnumException(writer, result);
			break;
		}
		// The optional fields 3 and 4 are sent only when their Specified flags are set. A bonus of
		// 0 with the flag set is still written, and a nonzero bonus with the flag cleared is not.
		if (obj.bonus_hunting_pointSpecified)
		{
			ulong bonus_hunting_point = obj.bonus_hunting_point;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt64(bonus_hunting_point, writer);
		}
		if (obj.bonus_hunting_point_by_lottoSpecified)
		{
			ulong bonus_hunting_point_by_lotto = obj.bonus_hunting_point_by_lotto;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteUInt64(bonus_hunting_point_by_lotto, writer);
		}
		// A null weapon omits field 5 entirely; there is no empty placeholder on the wire.
		ItemInfo weapon = obj.weapon;
		if (weapon != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			// The start and end of the sub-item bracket the nested ItemInfo so that its length
			// prefix covers exactly the bytes written by the ItemInfo overload. Each token must be
			// ended with the same writer before another field is written.
			SubItemToken token = ProtoWriter.StartSubItem(weapon, writer);
			Write(weapon, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// Field 6 follows the same rule as field 5: it is written only when reward_item is
		// non-null.
		ItemInfo reward_item = obj.reward_item;
		if (reward_item != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			SubItemToken token2 = ProtoWriter.StartSubItem(reward_item, writer);
			Write(reward_item, writer);
			ProtoWriter.EndSubItem(token2, writer);
		}
		// Must come last so that unknown fields captured by Read are re-emitted after the known
		// ones.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// obj may be null, in which case a new packet is created; a non-null obj is filled in place,
	/// so fields absent from the input keep their existing values. The return value is never null.
	/// </summary>
	private static ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET Read(ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET obj, ProtoReader reader)
	{
		// Declared outside the loop and reassigned on every field 2, so if the field repeats, the
		// last occurrence is the one stored.
		ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult eCombatFinishResult = default(ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult);
		int field;
		// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop;
		// field numbers are handled in whatever order they arrive.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				// Every case repeats this lazy creation because any field can be the first one
				// seen. NoteObject registers the new instance with the reader before any of its
				// members are filled.
				if (obj == null)
				{
					ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET packet = new ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET();
					ProtoReader.NoteObject(packet, reader);
					obj = packet;
				}
				obj.transaction_id = reader.ReadUInt32();
				break;
			case 2:
			{
				if (obj == null)
				{
					ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET packet = new ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET();
					ProtoReader.NoteObject(packet, reader);
					obj = packet;
				}
				ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET target = obj;
				int value = reader.ReadInt32();
				// Inverse of the Write table: 1 maps to success and 128, 129 and 130 map to the
				// three failures. Any other number, including 0, is rejected instead of being
				// cast.
				switch (value)
				{
				case 1:
					eCombatFinishResult = ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult.COMBAT_FINISH_SUCCESS;
					break;
				case 128:
					eCombatFinishResult = ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult.COMBAT_FINISH_FAIL;
					break;
				case 129:
					eCombatFinishResult = ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult.COMBAT_FINISH_FAIL_ALREADY_FINISHED;
					break;
				case 130:
					eCombatFinishResult = ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult.COMBAT_FINISH_FAIL_NO_COMBAT;
					break;
				default:
					reader.ThrowEnumException(typeof(ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult), value);
					break;
				}
				// If field 2 never appears, result is not touched and keeps whatever value the
				// instance already had.
				target.result = eCombatFinishResult;
				break;
			}
			case 3:
				if (obj == null)
				{
					ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET packet = new ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET();
					ProtoReader.NoteObject(packet, reader);
					obj = packet;
				}
				obj.bonus_hunting_point = reader.ReadUInt64();
				// Setting the flag here lets a later Write send field 3 again, even when the value
				// read was 0.
				obj.bonus_hunting_pointSpecified = true;
				break;
			case 4:
				if (obj == null)
				{
					ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET packet = new ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET();
					ProtoReader.NoteObject(packet, reader);
					obj = packet;
				}
				obj.bonus_hunting_point_by_lotto = reader.ReadUInt64();
				obj.bonus_hunting_point_by_lottoSpecified = true;
				break;
			case 5:
			{
				if (obj == null)
				{
					ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET packet = new ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET();
					ProtoReader.NoteObject(packet, reader);
					obj = packet;
				}
				// The existing weapon is passed in so that a second field 5, or a pre-filled obj,
				// is merged into that instance instead of replacing it.
				ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET target = obj;
				ItemInfo weapon = obj.weapon;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				ItemInfo readWeapon = Read(weapon, reader);
				ProtoReader.EndSubItem(token, reader);
				// The weapon is overwritten only with a non-null result, so a sub-item that yields
				// nothing leaves the current weapon in place.
				if (readWeapon != null)
				{
					target.weapon = readWeapon;
				}
				break;
			}
			case 6:
			{
				if (obj == null)
				{
					ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET packet = new ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET();
					ProtoReader.NoteObject(packet, reader);
					obj = packet;
				}
				ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET target = obj;
				ItemInfo rewardItem = obj.reward_item;
				SubItemToken token2 = ProtoReader.StartSubItem(reader);
				ItemInfo readRewardItem = Read(rewardItem, reader);
				ProtoReader.EndSubItem(token2, reader);
				if (readRewardItem != null)
				{
					target.reward_item = readRewardItem;
				}
				break;
			}
			// Unknown field numbers are neither errors nor skipped outright; they are kept on obj
			// so that a later Write can append them back.
			default:
				if (obj == null)
				{
					ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET packet = new ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET();
					ProtoReader.NoteObject(packet, reader);
					obj = packet;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		// Covers an empty message with a null obj, where no field triggered creation, so callers
		// still get an instance.
		if (obj == null)
		{
			ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET packet = new ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET();
			ProtoReader.NoteObject(packet, reader);
			obj = packet;
		}
		return obj;
	}

	/// <summary>
	/// Writes the enum alone as field 1, using the same number table as the packet's field 2. For
	/// example, COMBAT_FINISH_FAIL_NO_COMBAT becomes field 1 with value 130.
	/// </summary>
	private static void Write(ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult obj, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (obj)
		{
		case ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult.COMBAT_FINISH_SUCCESS:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult.COMBAT_FINISH_FAIL:
			ProtoWriter.WriteInt32(128, writer);
			break;
		case ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult.COMBAT_FINISH_FAIL_ALREADY_FINISHED:
			ProtoWriter.WriteInt32(129, writer);
			break;
		case ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult.COMBAT_FINISH_FAIL_NO_COMBAT:
			ProtoWriter.WriteInt32(130, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, obj);
			break;
		}
	}

	/// <summary>
	/// Reads a single integer at the current position, without a field header loop. The incoming
	/// obj is not consulted: the result comes from the wire value alone, and an unknown number is
	/// rejected.
	/// </summary>
	private static ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult Read(ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult obj, ProtoReader reader)
	{
		ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult result = default(ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult);
		int value = reader.ReadInt32();
		switch (value)
		{
		case 1:
			result = ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult.COMBAT_FINISH_SUCCESS;
			break;
		case 128:
			result = ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult.COMBAT_FINISH_FAIL;
			break;
		case 129:
			result = ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult.COMBAT_FINISH_FAIL_ALREADY_FINISHED;
			break;
		case 130:
			result = ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult.COMBAT_FINISH_FAIL_NO_COMBAT;
			break;
		default:
			reader.ThrowEnumException(typeof(ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult), value);
			break;
		}
		return result;
	}

	/// <summary>
	/// Every field here is written unconditionally, with no Specified flags, so ids of 0 are still
	/// sent as fields 1 to 4.
	/// </summary>
	private static void Write(ARCACLIENT_BOSS_COMBAT_FINISH_REQ_PACKET obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(ARCACLIENT_BOSS_COMBAT_FINISH_REQ_PACKET))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ARCACLIENT_BOSS_COMBAT_FINISH_REQ_PACKET), obj.GetType());
		}
		uint transaction_id = obj.transaction_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(transaction_id, writer);
		ulong arca_character_id = obj.arca_character_id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(arca_character_id, writer);
		ulong boss_combat_id = obj.boss_combat_id;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(boss_combat_id, writer);
		ulong stealed_pocket_prize = obj.stealed_pocket_prize;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(stealed_pocket_prize, writer);
		// Re-emits fields that Read stored because their numbers were unknown, after the four
		// known fields.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Same lazy-creation loop as the acknowledgement reader. A field missing from the input leaves
	/// the instance's current value unchanged, which is the default for a newly created packet.
	/// </summary>
	private static ARCACLIENT_BOSS_COMBAT_FINISH_REQ_PACKET Read(ARCACLIENT_BOSS_COMBAT_FINISH_REQ_PACKET obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (obj == null)
				{
					ARCACLIENT_BOSS_COMBAT_FINISH_REQ_PACKET packet = new ARCACLIENT_BOSS_COMBAT_FINISH_REQ_PACKET();
					ProtoReader.NoteObject(packet, reader);
					obj = packet;
				}
				obj.transaction_id = reader.ReadUInt32();
				break;
			case 2:
				if (obj == null)
				{
					ARCACLIENT_BOSS_COMBAT_FINISH_REQ_PACKET packet = new ARCACLIENT_BOSS_COMBAT_FINISH_REQ_PACKET();
					ProtoReader.NoteObject(packet, reader);
					obj = packet;
				}
				obj.arca_character_id = reader.ReadUInt64();
				break;
			case 3:
				if (obj == null)
				{
					ARCACLIENT_BOSS_COMBAT_FINISH_REQ_PACKET packet = new ARCACLIENT_BOSS_COMBAT_FINISH_REQ_PACKET();
					ProtoReader.NoteObject(packet, reader);
					obj = packet;
				}
				obj.boss_combat_id = reader.ReadUInt64();
				break;
			case 4:
				if (obj == null)
				{
					ARCACLIENT_BOSS_COMBAT_FINISH_REQ_PACKET packet = new ARCACLIENT_BOSS_COMBAT_FINISH_REQ_PACKET();
					ProtoReader.NoteObject(packet, reader);
					obj = packet;
				}
				obj.stealed_pocket_prize = reader.ReadUInt64();
				break;
			default:
				if (obj == null)
				{
					ARCACLIENT_BOSS_COMBAT_FINISH_REQ_PACKET packet = new ARCACLIENT_BOSS_COMBAT_FINISH_REQ_PACKET();
					ProtoReader.NoteObject(packet, reader);
					obj = packet;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		// A null obj combined with an input that holds no fields still yields a fresh, registered
		// instance.
		if (obj == null)
		{
			ARCACLIENT_BOSS_COMBAT_FINISH_REQ_PACKET packet = new ARCACLIENT_BOSS_COMBAT_FINISH_REQ_PACKET();
			ProtoReader.NoteObject(packet, reader);
			obj = packet;
		}
		return obj;
	}

	/// <summary>
	/// Shares field numbers 1 and 2 with the finish acknowledgement, but its result table has five
	/// members, numbered 1 and 128 to 131.
	/// </summary>
	private static void Write(ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET), obj.GetType());
		}
		uint transaction_id = obj.transaction_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(transaction_id, writer);
		ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult result = obj.result;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		// The numbers overlap with the finish table but mean different members. For example, 130
		// is COMBAT_START_FAIL_ALREADY_FINISHED here but COMBAT_FINISH_FAIL_NO_COMBAT in the
		// finish packet, so the two tables cannot be shared.
		switch (result)
		{
		case ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult.COMBAT_START_SUCCESS:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult.COMBAT_START_FAIL:
			ProtoWriter.WriteInt32(128, writer);
			break;
		case ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult.COMBAT_START_FAIL_ALREADY_STARTED:
			ProtoWriter.WriteInt32(129, writer);
			break;
		case ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult.COMBAT_START_FAIL_ALREADY_FINISHED:
			ProtoWriter.WriteInt32(130, writer);
			break;
		case ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult.COMBAT_START_FAIL_NO_COMBAT:
			ProtoWriter.WriteInt32(131, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, result);
			break;
		}
		// weapon_item_id and is_win are optional; an is_win of false is still written when
		// is_winSpecified is set.
		if (obj.weapon_item_idSpecified)
		{
			ulong weapon_item_id = obj.weapon_item_id;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt64(weapon_item_id, writer);
		}
		if (obj.is_winSpecified)
		{
			bool is_win = obj.is_win;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(is_win, writer);
		}
		// The nested grade message is length-delimited field 5 and is omitted when null.
		ArcaAccountGrade account_grade = obj.account_grade;
		if (account_grade != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(account_grade, writer);
			Write(account_grade, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Decodes the start acknowledgement. Apart from the five-value result table and the bool in
	/// field 4, it follows the finish reader: lazy creation, merging into existing members, and
	/// unknown fields kept as extension data.
	/// </summary>
	private static ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET Read(ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET obj, ProtoReader reader)
	{
		ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult eCombatStartResult = default(ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult);
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (obj == null)
				{
					ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET packet = new ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET();
					ProtoReader.NoteObject(packet, reader);
					obj = packet;
				}
				obj.transaction_id = reader.ReadUInt32();
				break;
			case 2:
			{
				if (obj == null)
				{
					ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET packet = new ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET();
					ProtoReader.NoteObject(packet, reader);
					obj = packet;
				}
				ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET target = obj;
				int value = reader.ReadInt32();
				// 131 is valid only in this table; in the finish acknowledgement the same number
				// is rejected.
				switch (value)
				{
				case 1:
					eCombatStartResult = ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult.COMBAT_START_SUCCESS;
					break;
				case 128:
					eCombatStartResult = ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult.COMBAT_START_FAIL;
					break;
				case 129:
					eCombatStartResult = ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult.COMBAT_START_FAIL_ALREADY_STARTED;
					break;
				case 130:
					eCombatStartResult = ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult.COMBAT_START_FAIL_ALREADY_FINISHED;
					break;
				case 131:
					eCombatStartResult = ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult.COMBAT_START_FAIL_NO_COMBAT;
					break;
				default:
					reader.ThrowEnumException(typeof(ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult), value);
					break;
				}
				target.result = eCombatStartResult;
				break;
			}
			case 3:
				if (obj == null)
				{
					ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET packet = new ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET();
					ProtoReader.NoteObject(packet, reader);
					obj = packet;
				}
				obj.weapon_item_id = reader.ReadUInt64();
				obj.weapon_item_idSpecified = true;
				break;
			case 4:
				if (obj == null)
				{
					ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET packet = new ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET();
					ProtoReader.NoteObject(packet, reader);
					obj = packet;
				}
				// Any varint is read as a bool here, and the Specified flag records that the field
				// was present.
				obj.is_win = reader.ReadBoolean();
				obj.is_winSpecified = true;
				break;
			case 5:
			{
				if (obj == null)
				{
					ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET packet = new ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET();
					ProtoReader.NoteObject(packet, reader);
					obj = packet;
				}
				// The existing grade is handed to the nested Read so that it is merged into; it is
				// replaced only when that Read returns non-null.
				ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET target = obj;
				ArcaAccountGrade grade = obj.account_grade;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				ArcaAccountGrade readGrade = Read(grade, reader);
				ProtoReader.EndSubItem(token, reader);
				if (readGrade != null)
				{
					target.account_grade = readGrade;
				}
				break;
			}
			default:
				if (obj == null)
				{
					ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET packet = new ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET();
					ProtoReader.NoteObject(packet, reader);
					obj = packet;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		// Guarantees a non-null return even when the input held no fields at all.
		if (obj == null)
		{
			ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET packet = new ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET();
			ProtoReader.NoteObject(packet, reader);
			obj = packet;
		}
		return obj;
	}

	/// <summary>
	/// Stand-alone form of the start result with the same number table, so the start and finish
	/// tables must not be swapped when this is changed.
	/// </summary>
	private static void Write(ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult obj, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (obj)
		{
		case ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult.COMBAT_START_SUCCESS:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult.COMBAT_START_FAIL:
			ProtoWriter.WriteInt32(128, writer);
			break;
		case ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult.COMBAT_START_FAIL_ALREADY_STARTED:
			ProtoWriter.WriteInt32(129, writer);
			break;
		case ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult.COMBAT_START_FAIL_ALREADY_FINISHED:
			ProtoWriter.WriteInt32(130, writer);
			break;
		case ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult.COMBAT_START_FAIL_NO_COMBAT:
			ProtoWriter.WriteInt32(131, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, obj);
			break;
		}
	}

	/// <summary>
	/// Decodes a bare start result from one integer; the obj argument plays no part in the result.
	/// </summary>
	private static ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult Read(ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult obj, ProtoReader reader)
	{
		ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult result = default(ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult);
		int value = reader.ReadInt32();
		switch (value)
		{
		case 1:
			result = ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult.COMBAT_START_SUCCESS;
			break;
		case 128:
			result = ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult.COMBAT_START_FAIL;
			break;
		case 129:
			result = ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult.COMBAT_START_FAIL_ALREADY_STARTED;
			break;
		case 130:
			result = ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult.COMBAT_START_FAIL_ALREADY_FINISHED;
			break;
		case 131:
			result = ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult.COMBAT_START_FAIL_NO_COMBAT;
			break;
		default:
			reader.ThrowEnumException(typeof(ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult), value);
			break;
		}
		return result;
	}

	/// <summary>
	/// The start request mirrors the finish request, with weapon_item_id in field 4 where the
	/// finish request has stealed_pocket_prize; all four fields are always sent.
	/// </summary>
	private static void Write(ARCACLIENT_BOSS_COMBAT_START_REQ_PACKET obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(ARCACLIENT_BOSS_COMBAT_START_REQ_PACKET))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ARCACLIENT_BOSS_COMBAT_START_REQ_PACKET), obj.GetType());
		}
		uint transaction_id = obj.transaction_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(transaction_id, writer);
		ulong arca_character_id = obj.arca_character_id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(arca_character_id, writer);
		ulong boss_combat_id = obj.boss_combat_id;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(boss_combat_id, writer);
		ulong weapon_item_id = obj.weapon_item_id;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(weapon_item_id, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// A field that arrives more than once overwrites the earlier value, and unknown fields go to
	/// extension data through the default case.
	/// </summary>
	private static ARCACLIENT_BOSS_COMBAT_START_REQ_PACKET Read(ARCACLIENT_BOSS_COMBAT_START_REQ_PACKET obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (obj == null)
				{
					ARCACLIENT_BOSS_COMBAT_START_REQ_PACKET packet = new ARCACLIENT_BOSS_COMBAT_START_REQ_PACKET();
					ProtoReader.NoteObject(packet, reader);
					obj = packet;
				}
				obj.transaction_id = reader.ReadUInt32();
				break;
			case 2:
				if (obj == null)
				{
					ARCACLIENT_BOSS_COMBAT_START_REQ_PACKET packet = new ARCACLIENT_BOSS_COMBAT_START_REQ_PACKET();
					ProtoReader.NoteObject(packet, reader);
					obj = packet;
				}
				obj.arca_character_id = reader.ReadUInt64();
				break;
			case 3:
				if (obj == null)
				{
					ARCACLIENT_BOSS_COMBAT_START_REQ_PACKET packet = new ARCACLIENT_BOSS_COMBAT_START_REQ_PACKET();
					ProtoReader.NoteObject(packet, reader);
					obj = packet;
				}
				obj.boss_combat_id = reader.ReadUInt64();
				break;
			case 4:
				if (obj == null)
				{
					ARCACLIENT_BOSS_COMBAT_START_REQ_PACKET packet = new ARCACLIENT_BOSS_COMBAT_START_REQ_PACKET();
					ProtoReader.NoteObject(packet, reader);
					obj = packet;
				}
				obj.weapon_item_id = reader.ReadUInt64();
				break;
			default:
				if (obj == null)
				{
					ARCACLIENT_BOSS_COMBAT_START_REQ_PACKET packet = new ARCACLIENT_BOSS_COMBAT_START_REQ_PACKET();
					ProtoReader.NoteObject(packet, reader);
					obj = packet;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		// Ensures callers receive an instance even when no field triggered creation inside the
		// loop.
		if (obj == null)
		{
			ARCACLIENT_BOSS_COMBAT_START_REQ_PACKET packet = new ARCACLIENT_BOSS_COMBAT_START_REQ_PACKET();
			ProtoReader.NoteObject(packet, reader);
			obj = packet;
		}
		return obj;
	}
}
