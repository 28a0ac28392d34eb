/*
 * Reads and writes several account and character messages, and two enums on their own, in the
 * protobuf wire format through protobuf-net's ProtoReader and ProtoWriter. Each Read loops over
 * field headers and creates the target object only when the first field arrives or input ends, so
 * an instance the caller passes in is merged into rather than replaced. Field numbers with no case
 * go to the instance's extension data. Each Write first rejects subclasses, then writes fields in
 * ascending number order, skipping null references and optional values whose Specified flag is
 * false. It ends by appending stored extension data, so fields the code does not know about
 * survive a round trip. Nested messages are framed by StartSubItem/EndSubItem pairs around the
 * inner call, and enums go through fixed tables that throw on any value outside them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class PASerializer : TypeModel
{
	/// <summary>
	/// Decodes an ArcaAccountGrade, merging into instance when one is given. Only fields 1, 3, 4
	/// and 5 have cases, so a field 2 on the wire lands in extension data like any other unknown
	/// number.
	/// </summary>
	private static dranotra.ArcaAccountGrade Read(dranotra.ArcaAccountGrade instance, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. A positive result selects a case, and each case ends with continue to fetch the
		// next header.
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber)
			{
				case 1:
				{
					// The object is only created when still null, so a caller-supplied instance is
					// reused. NoteObject registers the new object with the reader before any field
					// is stored on it.
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ArcaAccountGrade(), source);
					instance.grade = source.ReadUInt32();
					continue;
				}
				case 3:
				{
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ArcaAccountGrade(), source);
					instance.exp = source.ReadUInt64();
					continue;
				}
				case 4:
				{
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ArcaAccountGrade(), source);
					instance.exp_for_next_grade = source.ReadUInt64();
					continue;
				}
				case 5:
				{
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ArcaAccountGrade(), source);
					instance.max_mana_point = source.ReadUInt32();
					// Presence of field 5 is recorded separately from its value, so a received 0
					// can be told apart from a field that never arrived.
					instance.max_mana_pointSpecified = true;
					continue;
				}
				default:
				{
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ArcaAccountGrade(), source);
					// Any unmatched field number is copied into the instance's extension store
					// instead of being dropped, which lets a later write pass it on.
					source.AppendExtensionData(instance);
					continue;
				}
			}
		}
		// An empty message produces no headers at all, so this line makes the method return a
		// fresh default object rather than null.
		if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ArcaAccountGrade(), source);
		return instance;
	}

	/// <summary>
	/// Encodes an ArcaCharacter as fields 1 to 9 in order. Fields 1, 2, 4, 5 and 6 are always
	/// written; name depends on nullity, and fields 7 to 9 depend on their Specified flags.
	/// </summary>
	private static void Write(dranotra.ArcaCharacter value, ProtoBuf.ProtoWriter dest)
	{
		// A derived type is refused through ThrowUnexpectedSubtype rather than being written as if
		// it were a plain ArcaCharacter.
		if(value.GetType() != typeof(dranotra.ArcaCharacter)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ArcaCharacter), value.GetType());
		{
			var val = value.arca_character_id;
			// Required scalars are written even when they are 0. The header for field 1 as a
			// varint is the single byte (1 << 3) | 0 = 8.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt64(val, dest);
		}
		{
			var val = value.world_id;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		}
		// A null name omits field 3 entirely, whereas an empty string is still written as a
		// zero-length field.
		if(value.name != null)
		{
			var val = value.name;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(val, dest);
		}
		{
			var val = value.game_class;
			// Enum values are mapped case by case instead of cast, so each member's wire number is
			// pinned here. For example, KNIGHT goes out as tag byte (4 << 3) | 0 = 32 followed by
			// varint 1.
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			switch(val)
			{
				case dranotra.ArcaCharacter.Class.PRINCE:
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
					break;
				}
				case dranotra.ArcaCharacter.Class.KNIGHT:
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
					break;
				}
				case dranotra.ArcaCharacter.Class.ELF:
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
					break;
				}
				case dranotra.ArcaCharacter.Class.MAGICIAN:
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
					break;
				}
				case dranotra.ArcaCharacter.Class.DARKELF:
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
					break;
				}
				case dranotra.ArcaCharacter.Class.DRAGON_KNIGHT:
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)5, dest);
					break;
				}
				case dranotra.ArcaCharacter.Class.ILLUSIONIST:
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)6, dest);
					break;
				}
				case dranotra.ArcaCharacter.Class.WARRIOR:
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)7, dest);
					break;
				}
				default:
				{
					// A Class value outside the eight named members, such as one made by casting
					// an arbitrary int, raises an enum exception instead of writing an unmapped
					// number.
					ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
					break;
				}
			}
		}
		{
			var val = value.level;
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		}
		{
			var val = value.gender;
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			switch(val)
			{
				case dranotra.ArcaCharacter.Gender.MALE:
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
					break;
				}
				case dranotra.ArcaCharacter.Gender.FEMALE:
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
					break;
				}
				default:
				{
					ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
					break;
				}
			}
		}
		// Fields 7 to 9 are written only when their Specified flag is set. Read sets those flags,
		// so a message that lacked them is written back without them.
		if(value.activation_remain_timeSpecified)
		{
			var val = value.activation_remain_time;
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
			// A signed 64-bit value written as a plain varint takes ten bytes when negative,
			// because it is not zigzag-encoded.
			ProtoBuf.ProtoWriter.WriteInt64(val, dest);
		}
		if(value.additional_activation_countSpecified)
		{
			var val = value.additional_activation_count;
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		}
		if(value.max_mana_pointSpecified)
		{
			var val = value.max_mana_point;
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		}
		// Extension data gathered by Read is written after the known fields, so unknown fields
		// from the input reappear in the output.
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reverses the Write above. Field numbers 1 to 9 map back to the same members, and fields 7 to
	/// 9 also set their Specified flags.
	/// </summary>
	private static dranotra.ArcaCharacter Read(dranotra.ArcaCharacter instance, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber)
			{
				case 1:
				{
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ArcaCharacter(), source);
					instance.arca_character_id = source.ReadUInt64();
					continue;
				}
				case 2:
				{
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ArcaCharacter(), source);
					instance.world_id = source.ReadUInt32();
					continue;
				}
				case 3:
				{
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ArcaCharacter(), source);
					// If ReadString yields null, the existing name is kept. When field 3 appears
					// more than once, the last value read wins.
					instance.name = source.ReadString() ?? instance.name;
					continue;
				}
				case 4:
				{
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ArcaCharacter(), source);
					int obj;
					// The wire integer goes back through the same table Write uses: 0 through 7
					// give PRINCE through WARRIOR in that order, so a 5 becomes DRAGON_KNIGHT.
					switch(obj = source.ReadInt32())
					{
						case 0:
						{
							instance.game_class = (dranotra.ArcaCharacter.Class) dranotra.ArcaCharacter.Class.PRINCE;
							break;
						}
						case 1:
						{
							instance.game_class = (dranotra.ArcaCharacter.Class) dranotra.ArcaCharacter.Class.KNIGHT;
							break;
						}
						case 2:
						{
							instance.game_class = (dranotra.ArcaCharacter.Class) dranotra.ArcaCharacter.Class.ELF;
							break;
						}
						case 3:
						{
							instance.game_class = (dranotra.ArcaCharacter.Class) dranotra.ArcaCharacter.Class.MAGICIAN;
							break;
						}
						case 4:
						{
							instance.game_class = (dranotra.ArcaCharacter.Class) dranotra.ArcaCharacter.Class.DARKELF;
							break;
						}
						case 5:
						{
							instance.game_class = (dranotra.ArcaCharacter.Class) dranotra.ArcaCharacter.Class.DRAGON_KNIGHT;
							break;
						}
						case 6:
						{
							instance.game_class = (dranotra.ArcaCharacter.Class) dranotra.ArcaCharacter.Class.ILLUSIONIST;
							break;
						}
						case 7:
						{
							instance.game_class = (dranotra.ArcaCharacter.Class) dranotra.ArcaCharacter.Class.WARRIOR;
							break;
						}
						default:
						{
							// A number outside 0 to 7 is never stored in game_class.
							// ThrowEnumException reports the enum type together with the raw
							// value.
							source.ThrowEnumException(typeof(dranotra.ArcaCharacter.Class), obj);
							break;
						}
					}
					continue;
				}
				case 5:
				{
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ArcaCharacter(), source);
					instance.level = source.ReadUInt32();
					continue;
				}
				case 6:
				{
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ArcaCharacter(), source);
					int obj;
					// Gender accepts only 0 (MALE) and 1 (FEMALE). A 2 on the wire reaches the
					// default branch and throws.
					switch(obj = source.ReadInt32())
					{
						case 0:
						{
							instance.gender = (dranotra.ArcaCharacter.Gender) dranotra.ArcaCharacter.Gender.MALE;
							break;
						}
						case 1:
						{
							instance.gender = (dranotra.ArcaCharacter.Gender) dranotra.ArcaCharacter.Gender.FEMALE;
							break;
						}
						default:
						{
							source.ThrowEnumException(typeof(dranotra.ArcaCharacter.Gender), obj);
							break;
						}
					}
					continue;
				}
				case 7:
				{
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ArcaCharacter(), source);
					instance.activation_remain_time = source.ReadInt64();
					// The flag separates a received 0 from an absent field, and the writer checks
					// it before writing field 7 again.
					instance.activation_remain_timeSpecified = true;
					continue;
				}
				case 8:
				{
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ArcaCharacter(), source);
					instance.additional_activation_count = source.ReadUInt32();
					instance.additional_activation_countSpecified = true;
					continue;
				}
				case 9:
				{
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ArcaCharacter(), source);
					instance.max_mana_point = source.ReadUInt32();
					instance.max_mana_pointSpecified = true;
					continue;
				}
				default:
				{
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ArcaCharacter(), source);
					source.AppendExtensionData(instance);
					continue;
				}
			}
		}
		if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ArcaCharacter(), source);
		return instance;
	}

	/// <summary>
	/// Writes a Class value on its own as a varint field 1. It uses the same 0 to 7 numbering as
	/// field 4 in the ArcaCharacter writer, so both encodings of a class agree.
	/// </summary>
	private static void Write(dranotra.ArcaCharacter.Class value, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		switch(value)
		{
			case dranotra.ArcaCharacter.Class.PRINCE:
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
				break;
			}
			case dranotra.ArcaCharacter.Class.KNIGHT:
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
				break;
			}
			case dranotra.ArcaCharacter.Class.ELF:
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
				break;
			}
			case dranotra.ArcaCharacter.Class.MAGICIAN:
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
				break;
			}
			case dranotra.ArcaCharacter.Class.DARKELF:
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
				break;
			}
			case dranotra.ArcaCharacter.Class.DRAGON_KNIGHT:
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)5, dest);
				break;
			}
			case dranotra.ArcaCharacter.Class.ILLUSIONIST:
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)6, dest);
				break;
			}
			case dranotra.ArcaCharacter.Class.WARRIOR:
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)7, dest);
				break;
			}
			default:
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
				break;
			}
		}
	}

	/// <summary>
	/// Returns a Class chosen only by the next varint read from source. For example, reading 3
	/// returns MAGICIAN, and any number outside 0 to 7 goes to ThrowEnumException.
	/// </summary>
	private static dranotra.ArcaCharacter.Class Read(dranotra.ArcaCharacter.Class value, ProtoBuf.ProtoReader source)
	{
		int obj;
		switch(obj = source.ReadInt32())
		{
			case 0:
			{
				return (dranotra.ArcaCharacter.Class) dranotra.ArcaCharacter.Class.PRINCE;
			}
			case 1:
			{
				return (dranotra.ArcaCharacter.Class) dranotra.ArcaCharacter.Class.KNIGHT;
			}
			case 2:
			{
				return (dranotra.ArcaCharacter.Class) dranotra.ArcaCharacter.Class.ELF;
			}
			case 3:
			{
				return (dranotra.ArcaCharacter.Class) dranotra.ArcaCharacter.Class.MAGICIAN;
			}
			case 4:
			{
				return (dranotra.ArcaCharacter.Class) dranotra.ArcaCharacter.Class.DARKELF;
			}
			case 5:
			{
				return (dranotra.ArcaCharacter.Class) dranotra.ArcaCharacter.Class.DRAGON_KNIGHT;
			}
			case 6:
			{
				return (dranotra.ArcaCharacter.Class) dranotra.ArcaCharacter.Class.ILLUSIONIST;
			}
			case 7:
			{
				return (dranotra.ArcaCharacter.Class) dranotra.ArcaCharacter.Class.WARRIOR;
			}
			default:
			{
				source.ThrowEnumException(typeof(dranotra.ArcaCharacter.Class), obj);
				return default(dranotra.ArcaCharacter.Class);
			}
		}
	}

	/// <summary>
	/// Uses the same framing as the Class writer: a varint header for field 1, then 0 for MALE or 1
	/// for FEMALE. Any other value throws.
	/// </summary>
	private static void Write(dranotra.ArcaCharacter.Gender value, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		switch(value)
		{
			case dranotra.ArcaCharacter.Gender.MALE:
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
				break;
			}
			case dranotra.ArcaCharacter.Gender.FEMALE:
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
				break;
			}
			default:
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
				break;
			}
		}
	}

	/// <summary>
	/// Maps the next varint to MALE for 0 and FEMALE for 1, and sends any other number to
	/// ThrowEnumException.
	/// </summary>
	private static dranotra.ArcaCharacter.Gender Read(dranotra.ArcaCharacter.Gender value, ProtoBuf.ProtoReader source)
	{
		int obj;
		switch(obj = source.ReadInt32())
		{
			case 0:
			{
				return (dranotra.ArcaCharacter.Gender) dranotra.ArcaCharacter.Gender.MALE;
			}
			case 1:
			{
				return (dranotra.ArcaCharacter.Gender) dranotra.ArcaCharacter.Gender.FEMALE;
			}
			default:
			{
				source.ThrowEnumException(typeof(dranotra.ArcaCharacter.Gender), obj);
				return default(dranotra.ArcaCharacter.Gender);
			}
		}
	}

	/// <summary>
	/// Encodes the inventory acknowledgement: transaction_id as field 1, then the inventory as a
	/// nested message in field 2 when it is not null.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_ACCOUNT_INVENTORY_ACK_PACKET value, ProtoBuf.ProtoWriter dest)
	{
		if(value.GetType() != typeof(dranotra.ARCACLIENT_ACCOUNT_INVENTORY_ACK_PACKET)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_ACCOUNT_INVENTORY_ACK_PACKET), value.GetType());
		{
			var val = value.transaction_id;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		}
		if(value.inventory != null)
		{
			var val = value.inventory;
			// Field 2 is length-delimited. The StartSubItem/EndSubItem pair around the inner Write
			// makes the length prefix cover exactly the inventory bytes, and the token from
			// StartSubItem must be the one handed to EndSubItem.
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			var token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
			Write(val, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Decodes the inventory acknowledgement, with field 2 read as a nested message bounded by its
	/// own length.
	/// </summary>
	private static dranotra.ARCACLIENT_ACCOUNT_INVENTORY_ACK_PACKET Read(dranotra.ARCACLIENT_ACCOUNT_INVENTORY_ACK_PACKET instance, ProtoBuf.ProtoReader source)
	{
		ProtoBuf.SubItemToken token;
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber)
			{
				case 1:
				{
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ARCACLIENT_ACCOUNT_INVENTORY_ACK_PACKET(), source);
					instance.transaction_id = source.ReadUInt32();
					continue;
				}
				case 2:
				{
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ARCACLIENT_ACCOUNT_INVENTORY_ACK_PACKET(), source);
					// The sub-item token limits the inner Read to the nested message's bytes.
					// EndSubItem then returns the reader to the outer message before its loop
					// continues.
					token = ProtoBuf.ProtoReader.StartSubItem(source);
					// Passing the current inventory in lets a repeated field 2 merge into the
					// object already read rather than start over.
					var newValue = Read(instance.inventory, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					// The stored inventory is replaced only by a non-null result, so an existing
					// value is not cleared.
					if(newValue != null) instance.inventory = newValue;
					continue;
				}
				default:
				{
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ARCACLIENT_ACCOUNT_INVENTORY_ACK_PACKET(), source);
					source.AppendExtensionData(instance);
					continue;
				}
			}
		}
		if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ARCACLIENT_ACCOUNT_INVENTORY_ACK_PACKET(), source);
		return instance;
	}

	/// <summary>
	/// The request carries only transaction_id, which is always written, followed by any extension
	/// data.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_ACCOUNT_INVENTORY_REQ_PACKET value, ProtoBuf.ProtoWriter dest)
	{
		if(value.GetType() != typeof(dranotra.ARCACLIENT_ACCOUNT_INVENTORY_REQ_PACKET)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_ACCOUNT_INVENTORY_REQ_PACKET), value.GetType());
		{
			var val = value.transaction_id;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Field 1 is transaction_id; every other number becomes extension data. An empty input still
	/// returns a new request object.
	/// </summary>
	private static dranotra.ARCACLIENT_ACCOUNT_INVENTORY_REQ_PACKET Read(dranotra.ARCACLIENT_ACCOUNT_INVENTORY_REQ_PACKET instance, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber)
			{
				case 1:
				{
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ARCACLIENT_ACCOUNT_INVENTORY_REQ_PACKET(), source);
					instance.transaction_id = source.ReadUInt32();
					continue;
				}
				default:
				{
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ARCACLIENT_ACCOUNT_INVENTORY_REQ_PACKET(), source);
					source.AppendExtensionData(instance);
					continue;
				}
			}
		}
		if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ARCACLIENT_ACCOUNT_INVENTORY_REQ_PACKET(), source);
		return instance;
	}

	/// <summary>
	/// Encodes the skill-list acknowledgement: transaction_id, then each skill as its own field-2
	/// entry.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_ACCOUNT_SKILL_LIST_ACK_PACKET value, ProtoBuf.ProtoWriter dest)
	{
		if(value.GetType() != typeof(dranotra.ARCACLIENT_ACCOUNT_SKILL_LIST_ACK_PACKET)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_ACCOUNT_SKILL_LIST_ACK_PACKET), value.GetType());
		{
			var val = value.transaction_id;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		}
		if(value.skill_info != null)
		{
			var columns = value.skill_info;
			// A repeated message field is written as one field-2 header per element, each a
			// separate length-delimited sub-item, so three skills produce three headers. A null or
			// empty list writes nothing for field 2.
			foreach(var val in columns)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				var token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
				Write(val, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	private static dranotra.ARCACLIENT_ACCOUNT_SKILL_LIST_ACK_PACKET Read(dranotra.ARCACLIENT_ACCOUNT_SKILL_LIST_ACK_PACKET instance, ProtoBuf.ProtoReader source)
	{
		ProtoBuf.SubItemToken token;
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber)
			{
				case 1:
				{
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ARCACLIENT_ACCOUNT_SKILL_LIST_ACK_PACKET(), source);
					instance.transaction_id = source.ReadUInt32();
					continue;
				}
				case 2:
				{
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ARCACLIENT_ACCOUNT_SKILL_LIST_ACK_PACKET(), source);
					// Items are added to the existing list when there is one, so field-2 entries
					// from separate runs in the input add up.
					var field = instance.skill_info;
					if(field == null) field = new List<dranotra.SkillInfo>();
					// The current field number is saved so the do/while can keep consuming
					// back-to-back items with that number. TryReadFieldHeader returns false and
					// leaves a different header unread, which hands it back to the outer loop.
					int fieldNumber2 = source.FieldNumber;
					do
					{
						token = ProtoBuf.ProtoReader.StartSubItem(source);
						// Each element is read into a fresh SkillInfo, because the null instance
						// argument makes it start from nothing instead of merging into an earlier
						// item.
						var newItem = Read((dranotra.SkillInfo)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						field.Add(newItem);
					}
					while(source.TryReadFieldHeader(fieldNumber2));
					continue;
				}
				default:
				{
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ARCACLIENT_ACCOUNT_SKILL_LIST_ACK_PACKET(), source);
					source.AppendExtensionData(instance);
					continue;
				}
			}
		}
		if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ARCACLIENT_ACCOUNT_SKILL_LIST_ACK_PACKET(), source);
		return instance;
	}

	private static void Write(dranotra.ARCACLIENT_ACCOUNT_SKILL_LIST_REQ_PACKET value, ProtoBuf.ProtoWriter dest)
	{
		if(value.GetType() != typeof(dranotra.ARCACLIENT_ACCOUNT_SKILL_LIST_REQ_PACKET)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_ACCOUNT_SKILL_LIST_REQ_PACKET), value.GetType());
		{
			var val = value.transaction_id;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Same shape as the inventory request reader: field 1 is transaction_id and any other number
	/// is kept as extension data.
	/// </summary>
	private static dranotra.ARCACLIENT_ACCOUNT_SKILL_LIST_REQ_PACKET Read(dranotra.ARCACLIENT_ACCOUNT_SKILL_LIST_REQ_PACKET instance, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber)
			{
				case 1:
				{
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ARCACLIENT_ACCOUNT_SKILL_LIST_REQ_PACKET(), source);
					instance.transaction_id = source.ReadUInt32();
					continue;
				}
				default:
				{
					if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ARCACLIENT_ACCOUNT_SKILL_LIST_REQ_PACKET(), source);
					source.AppendExtensionData(instance);
					continue;
				}
			}
		}
		if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.ARCACLIENT_ACCOUNT_SKILL_LIST_REQ_PACKET(), source);
		return instance;
	}

	/// <summary>
	/// Encodes the achievement-complete acknowledgement: transaction_id, a result code, then two
	/// optional nested messages in fields 3 and 4.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET value, ProtoBuf.ProtoWriter dest)
	{
		if(value.GetType() != typeof(dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET), value.GetType());
		{
			var val = value.transaction_id;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		}
		{
			var val = value.result;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			// Unlike the Class and Gender tables, each result code is written as the enum's own
			// numeric value cast to int, so the wire number follows the eResultCode definition.
			// Values outside the five listed members still throw.
			switch(val)
			{
				case dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode.RESULT_CODE_SUCCESS:
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode.RESULT_CODE_SUCCESS, dest);
					break;
				}
				case dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode.RESULT_CODE_INVALID_CHARACTER_ID:
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode.RESULT_CODE_INVALID_CHARACTER_ID, dest);
					break;
				}
				case dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode.RESULT_CODE_INVALID_ACHIEVEMENT_ID:
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode.RESULT_CODE_INVALID_ACHIEVEMENT_ID, dest);
					break;
				}
				case dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode.RESULT_CODE_INVALID_ACHIEVEMENT_TYPE:
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode.RESULT_CODE_INVALID_ACHIEVEMENT_TYPE, dest);
					break;
				}
				case dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode.RESULT_CODE_ITEM_INDEX_OVERFLOW:
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode.RESULT_CODE_ITEM_INDEX_OVERFLOW, dest);
					break;
				}
				default:
				{
					ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
					break;
				}
			}
		}
		// A null completed_achievement or reward_result just omits field 3 or field 4. The header
		// for field 3 as length-delimited is (3 << 3) | 2 = 26.
		if(value.completed_achievement != null)
		{
			var val = value.completed_achievement;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			var token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
			Write(val, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		if(value.reward_result != null)
		{
			var val = value.reward_result;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
			var token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
			Write(val, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
}
