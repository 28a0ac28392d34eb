/*
 * Converts several game protocol types to and from the protobuf wire format by hand, as static
 * Read and Write overloads on the PASerializer type model, chosen by argument type. Each message
 * Read loops over field headers until ReadFieldHeader returns zero. It creates the instance on the
 * first field if the caller passed null, and keeps unknown field numbers as extension data. Each
 * message Write rejects subclasses, emits the known fields with their numbers and wire types, then
 * appends stored extension data. Enum values go through explicit switch tables in both directions,
 * so a number or member missing from a table throws instead of passing through. Nested messages
 * and list elements go through the matching overload, wrapped in StartSubItem/EndSubItem.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class PASerializer : TypeModel
{
		/// <summary>
		/// Fills a BossStageInfo from the reader's current message, merging into instance when one
		/// is passed. Fields 1–8 map to its members, and any other field number is kept as
		/// extension data. Each branch creates the object before assigning to it. The final check
		/// makes an empty message still yield a new, noted object rather than null.
		/// </summary>
		private static dranotra.BossStageInfo Read(dranotra.BossStageInfo instance, ProtoBuf.ProtoReader source)
		{
			// Locals for the two enum fields. Each is set by its switch and then copied to the
			// instance, so a repeated field 3 or 6 overwrites the member with the last value read.
			dranotra.BossStageInfo.eBossStageLevel boss_stage_level = default(dranotra.BossStageInfo.eBossStageLevel);
			dranotra.BossStageInfo.eBossStageMainReward main_rewad = default(dranotra.BossStageInfo.eBossStageMainReward);
			int num;
			// ReadFieldHeader returns the number of the next field, and zero at the end of the
			// current message or sub-item, which ends the loop.
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (instance == null)
					{
						// NoteObject registers the new object with the reader the moment it is
						// created, before any member is set.
						ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.BossStageInfo(), source);
					}
					// Readers follow the member widths: ids and levels use ReadUInt32, mana points
					// and hunting point totals use ReadUInt64, and is_enable uses ReadBoolean.
					instance.boss_stage_id = source.ReadUInt32();
					continue;
				}
				if (num == 2)
				{
					if (instance == null)
					{
						ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.BossStageInfo(), source);
					}
					instance.required_mana_point = source.ReadUInt64();
					continue;
				}
				int num2;
				if (num == 3)
				{
					if (instance == null)
					{
						ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.BossStageInfo(), source);
					}
					// Wire numbers 0–3 map to the four levels. Anything else, such as 4 or -1,
					// goes to ThrowEnumException, which throws, so the assignment below is not
					// reached.
					switch (num2 = source.ReadInt32())
					{
					case 0:
						boss_stage_level = dranotra.BossStageInfo.eBossStageLevel.NOT_DEFINED;
						break;
					case 1:
						boss_stage_level = dranotra.BossStageInfo.eBossStageLevel.EASY;
						break;
					case 2:
						boss_stage_level = dranotra.BossStageInfo.eBossStageLevel.NORMAL;
						break;
					case 3:
						boss_stage_level = dranotra.BossStageInfo.eBossStageLevel.HARD;
						break;
					default:
						source.ThrowEnumException(typeof(dranotra.BossStageInfo.eBossStageLevel), num2);
						break;
					}
					instance.boss_stage_level = boss_stage_level;
					continue;
				}
				if (num == 4)
				{
					if (instance == null)
					{
						ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.BossStageInfo(), source);
					}
					instance.boss_monster_id = source.ReadUInt32();
					continue;
				}
				if (num == 5)
				{
					if (instance == null)
					{
						ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.BossStageInfo(), source);
					}
					instance.boss_level = source.ReadUInt32();
					continue;
				}
				if (num == 6)
				{
					if (instance == null)
					{
						ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.BossStageInfo(), source);
					}
					// Decoded by the same table as the standalone eBossStageMainReward Read below:
					// 0 to 5 in declaration order, and any other number throws.
					switch (num2 = source.ReadInt32())
					{
					case 0:
						main_rewad = dranotra.BossStageInfo.eBossStageMainReward.NONE;
						break;
					case 1:
						main_rewad = dranotra.BossStageInfo.eBossStageMainReward.CRYSTAL;
						break;
					case 2:
						main_rewad = dranotra.BossStageInfo.eBossStageMainReward.TRAINING_BOOK;
						break;
					case 3:
						main_rewad = dranotra.BossStageInfo.eBossStageMainReward.HUNTING_POINT;
						break;
					case 4:
						main_rewad = dranotra.BossStageInfo.eBossStageMainReward.WEAPON;
						break;
					case 5:
						main_rewad = dranotra.BossStageInfo.eBossStageMainReward.SCROLL;
						break;
					default:
						source.ThrowEnumException(typeof(dranotra.BossStageInfo.eBossStageMainReward), num2);
						break;
					}
					instance.main_rewad = main_rewad;
					continue;
				}
				if (num == 7)
				{
					if (instance == null)
					{
						ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.BossStageInfo(), source);
					}
					instance.total_hunting_point = source.ReadUInt64();
					continue;
				}
				if (num == 8)
				{
					if (instance == null)
					{
						ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.BossStageInfo(), source);
					}
					instance.is_enable = source.ReadBoolean();
					continue;
				}
				// Field numbers with no branch above, such as a field 9, are stored on the
				// instance as extension data instead of being dropped.
				if (instance == null)
				{
					ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.BossStageInfo(), source);
				}
				source.AppendExtensionData(instance);
			}
			// Reached when the message had no fields at all, so the caller never receives null.
			if (instance == null)
			{
				ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.BossStageInfo(), source);
			}
			return instance;
		}

		/// <summary>
		/// Writes a bare eBossStageLevel under field number 1 as a varint. Each member maps to its
		/// wire number, so a value cast from an integer outside the four members throws after the
		/// header is already written.
		/// </summary>
		private static void Write(dranotra.BossStageInfo.eBossStageLevel value, ProtoBuf.ProtoWriter dest)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			switch (value)
			{
			case dranotra.BossStageInfo.eBossStageLevel.NOT_DEFINED:
				ProtoBuf.ProtoWriter.WriteInt32(0, dest);
				break;
			case dranotra.BossStageInfo.eBossStageLevel.EASY:
				ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			case dranotra.BossStageInfo.eBossStageLevel.NORMAL:
				ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				break;
			case dranotra.BossStageInfo.eBossStageLevel.HARD:
				ProtoBuf.ProtoWriter.WriteInt32(3, dest);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
				break;
			}
		}

		/// <summary>
		/// Reads the varint for a standalone eBossStageLevel; the value parameter only selects this
		/// overload and is not read. Numbers other than 0–3 throw, and the default return only
		/// gives the switch a value on every path.
		/// </summary>
		private static dranotra.BossStageInfo.eBossStageLevel Read(dranotra.BossStageInfo.eBossStageLevel value, ProtoBuf.ProtoReader source)
		{
			int num;
			switch (num = source.ReadInt32())
			{
			case 0:
				return dranotra.BossStageInfo.eBossStageLevel.NOT_DEFINED;
			case 1:
				return dranotra.BossStageInfo.eBossStageLevel.EASY;
			case 2:
				return dranotra.BossStageInfo.eBossStageLevel.NORMAL;
			case 3:
				return dranotra.BossStageInfo.eBossStageLevel.HARD;
			default:
				source.ThrowEnumException(typeof(dranotra.BossStageInfo.eBossStageLevel), num);
				return default(dranotra.BossStageInfo.eBossStageLevel);
			}
		}

		/// <summary>
		/// Same pattern as the level writer: field 1 varint, with members NONE through SCROLL sent
		/// as 0 through 5. An unknown value throws after the header is already written.
		/// </summary>
		private static void Write(dranotra.BossStageInfo.eBossStageMainReward value, ProtoBuf.ProtoWriter dest)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			switch (value)
			{
			case dranotra.BossStageInfo.eBossStageMainReward.NONE:
				ProtoBuf.ProtoWriter.WriteInt32(0, dest);
				break;
			case dranotra.BossStageInfo.eBossStageMainReward.CRYSTAL:
				ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			case dranotra.BossStageInfo.eBossStageMainReward.TRAINING_BOOK:
				ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				break;
			case dranotra.BossStageInfo.eBossStageMainReward.HUNTING_POINT:
				ProtoBuf.ProtoWriter.WriteInt32(3, dest);
				break;
			case dranotra.BossStageInfo.eBossStageMainReward.WEAPON:
				ProtoBuf.ProtoWriter.WriteInt32(4, dest);
				break;
			case dranotra.BossStageInfo.eBossStageMainReward.SCROLL:
				ProtoBuf.ProtoWriter.WriteInt32(5, dest);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
				break;
			}
		}

		/// <summary>
		/// Inverse of the writer above: 3 becomes HUNTING_POINT, and 6 or any negative number
		/// throws.
		/// </summary>
		private static dranotra.BossStageInfo.eBossStageMainReward Read(dranotra.BossStageInfo.eBossStageMainReward value, ProtoBuf.ProtoReader source)
		{
			int num;
			switch (num = source.ReadInt32())
			{
			case 0:
				return dranotra.BossStageInfo.eBossStageMainReward.NONE;
			case 1:
				return dranotra.BossStageInfo.eBossStageMainReward.CRYSTAL;
			case 2:
				return dranotra.BossStageInfo.eBossStageMainReward.TRAINING_BOOK;
			case 3:
				return dranotra.BossStageInfo.eBossStageMainReward.HUNTING_POINT;
			case 4:
				return dranotra.BossStageInfo.eBossStageMainReward.WEAPON;
			case 5:
				return dranotra.BossStageInfo.eBossStageMainReward.SCROLL;
			default:
				source.ThrowEnumException(typeof(dranotra.BossStageInfo.eBossStageMainReward), num);
				return default(dranotra.BossStageInfo.eBossStageMainReward);
			}
		}

		/// <summary>
		/// Writes a BossStageReward in this order: the four counters as fields 1–4, then each
		/// ItemInfo as a separate field 5 entry, then extension data. The counters are always
		/// emitted, even when zero. The instance must be non-null, because GetType is called on it
		/// first.
		/// </summary>
		private static void Write(dranotra.BossStageReward instance, ProtoBuf.ProtoWriter dest)
		{
			// Only the exact type is accepted; an instance of a derived class is reported through
			// ThrowUnexpectedSubtype.
			if (((object)instance).GetType() != typeof(dranotra.BossStageReward))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.BossStageReward), ((object)instance).GetType());
			}
			ulong account_exp = instance.account_exp;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt64(account_exp, dest);
			ulong hunting_point = instance.hunting_point;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt64(hunting_point, dest);
			ulong crystal = instance.crystal;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt64(crystal, dest);
			ulong bonus_crystal = instance.bonus_crystal;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt64(bonus_crystal, dest);
			// A null list writes nothing for field 5. An empty list also writes nothing, so a
			// reader cannot tell the two apart.
			if (instance.item != null)
			{
				System.Collections.Generic.List<dranotra.ItemInfo> item = instance.item;
				foreach (dranotra.ItemInfo itemInfo in item)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
					// StartSubItem and EndSubItem frame each item as a length-delimited
					// sub-message, so every element gets its own header and the list is not
					// packed. For example, three items produce three field 5 entries.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(itemInfo, dest);
					Write(itemInfo, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			// Extension data collected by a Read is written after the known fields, so unknown
			// fields keep their values but move to the end of the message.
			ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
		}

		/// <summary>
		/// Reads a BossStageReward with the same lazy-create loop as BossStageInfo. Fields 1–4 are
		/// unsigned 64-bit counters, and field 5 is a repeated ItemInfo.
		/// </summary>
		private static dranotra.BossStageReward Read(dranotra.BossStageReward instance, ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (instance == null)
					{
						ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.BossStageReward(), source);
					}
					instance.account_exp = source.ReadUInt64();
					continue;
				}
				if (num == 2)
				{
					if (instance == null)
					{
						ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.BossStageReward(), source);
					}
					instance.hunting_point = source.ReadUInt64();
					continue;
				}
				if (num == 3)
				{
					if (instance == null)
					{
						ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.BossStageReward(), source);
					}
					instance.crystal = source.ReadUInt64();
					continue;
				}
				if (num == 4)
				{
					if (instance == null)
					{
						ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.BossStageReward(), source);
					}
					instance.bonus_crystal = source.ReadUInt64();
					continue;
				}
				if (num == 5)
				{
					if (instance == null)
					{
						ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.BossStageReward(), source);
					}
					// When instance.item already holds a list, elements are added to it, so
					// reading into a prepared instance appends to its existing items.
					System.Collections.Generic.List<dranotra.ItemInfo> list2 = instance.item;
					if (list2 == null)
					{
						list2 = new System.Collections.Generic.List<dranotra.ItemInfo>();
					}
					// Remembers field 5 so the do-while can consume consecutive field 5 entries in
					// one pass. TryReadFieldHeader only advances when the next header has that
					// number; otherwise the outer loop handles the next field.
					int fieldNumber = source.FieldNumber;
					do
					{
						System.Collections.Generic.List<dranotra.ItemInfo> list = list2;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						// Each element is read into a fresh ItemInfo by passing null. The sub-item
						// token bounds the nested Read, so it stops at the end of that element.
						dranotra.ItemInfo item = Read((dranotra.ItemInfo)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					continue;
				}
				if (instance == null)
				{
					ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.BossStageReward(), source);
				}
				source.AppendExtensionData(instance);
			}
			if (instance == null)
			{
				ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.BossStageReward(), source);
			}
			return instance;
		}

		/// <summary>
		/// The protocol version enum has one member with a wire value: eArcaProtocolVersionCurrent
		/// is written as 5 under field 1, and any other value throws.
		/// </summary>
		private static void Write(dranotra.eArcaProtocolVersion value, ProtoBuf.ProtoWriter dest)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			switch (value)
			{
			case dranotra.eArcaProtocolVersion.eArcaProtocolVersionCurrent:
				ProtoBuf.ProtoWriter.WriteInt32(5, dest);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
				break;
			}
		}

		/// <summary>
		/// Only 5 is accepted; any other number, including 0, throws.
		/// </summary>
		private static dranotra.eArcaProtocolVersion Read(dranotra.eArcaProtocolVersion value, ProtoBuf.ProtoReader source)
		{
			int num;
			switch (num = source.ReadInt32())
			{
			case 5:
				return dranotra.eArcaProtocolVersion.eArcaProtocolVersionCurrent;
			default:
				source.ThrowEnumException(typeof(dranotra.eArcaProtocolVersion), num);
				return default(dranotra.eArcaProtocolVersion);
			}
		}

		/// <summary>
		/// Wire numbers here do not follow member order: END_TIME_EXPIRED is 4 and FAIL is 3,
		/// RETIRE is 5 and LATE_CHECK is 7, and no member uses 6. This table must stay in step with
		/// the Read below.
		/// </summary>
		private static void Write(dranotra.eBossStagePlayResult value, ProtoBuf.ProtoWriter dest)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			switch (value)
			{
			case dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_LOSE:
				ProtoBuf.ProtoWriter.WriteInt32(0, dest);
				break;
			case dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_WIN:
				ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			case dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_STOP:
				ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				break;
			case dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_END_TIME_EXPIRED:
				ProtoBuf.ProtoWriter.WriteInt32(4, dest);
				break;
			case dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_FAIL:
				ProtoBuf.ProtoWriter.WriteInt32(3, dest);
				break;
			case dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_RETIRE:
				ProtoBuf.ProtoWriter.WriteInt32(5, dest);
				break;
			case dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_LATE_CHECK:
				ProtoBuf.ProtoWriter.WriteInt32(7, dest);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
				break;
			}
		}

		/// <summary>
		/// Mirror of the writer: 4 returns END_TIME_EXPIRED and 3 returns FAIL. Because 6 has no
		/// case, reading 6 throws like any other unlisted number.
		/// </summary>
		private static dranotra.eBossStagePlayResult Read(dranotra.eBossStagePlayResult value, ProtoBuf.ProtoReader source)
		{
			int num;
			switch (num = source.ReadInt32())
			{
			case 0:
				return dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_LOSE;
			case 1:
				return dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_WIN;
			case 2:
				return dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_STOP;
			case 4:
				return dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_END_TIME_EXPIRED;
			case 3:
				return dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_FAIL;
			case 5:
				return dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_RETIRE;
			case 7:
				return dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_LATE_CHECK;
			default:
				source.ThrowEnumException(typeof(dranotra.eBossStagePlayResult), num);
				return default(dranotra.eBossStagePlayResult);
			}
		}

		/// <summary>
		/// Writes EnchantmentConfig. Field 1 is emitted only when durability_penaltySpecified is
		/// true, so an unset penalty leaves the message empty apart from extension data.
		/// </summary>
		private static void Write(dranotra.EnchantmentConfig instance, ProtoBuf.ProtoWriter dest)
		{
			if (((object)instance).GetType() != typeof(dranotra.EnchantmentConfig))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.EnchantmentConfig), ((object)instance).GetType());
			}
			if (instance.durability_penaltySpecified)
			{
				uint durability_penalty = instance.durability_penalty;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteUInt32(durability_penalty, dest);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
		}

		/// <summary>
		/// Reading field 1 also sets durability_penaltySpecified. A penalty of 0 received on the
		/// wire therefore stays distinct from an absent one and is written again by the Write
		/// above.
		/// </summary>
		private static dranotra.EnchantmentConfig Read(dranotra.EnchantmentConfig instance, ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (instance == null)
					{
						ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.EnchantmentConfig(), source);
					}
					instance.durability_penalty = source.ReadUInt32();
					instance.durability_penaltySpecified = true;
					continue;
				}
				if (instance == null)
				{
					ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.EnchantmentConfig(), source);
				}
				source.AppendExtensionData(instance);
			}
			if (instance == null)
			{
				ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.EnchantmentConfig(), source);
			}
			return instance;
		}

		/// <summary>
		/// Trade results use 1 for success and 128–131 for the four failures; no member is written
		/// as 0.
		/// </summary>
		private static void Write(dranotra.eShopTradeResult value, ProtoBuf.ProtoWriter dest)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			switch (value)
			{
			case dranotra.eShopTradeResult.TRADE_OK:
				ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			case dranotra.eShopTradeResult.NOT_ENOUGH_CRYSTALS:
				ProtoBuf.ProtoWriter.WriteInt32(128, dest);
				break;
			case dranotra.eShopTradeResult.SHOP_CLOSED:
				ProtoBuf.ProtoWriter.WriteInt32(129, dest);
				break;
			case dranotra.eShopTradeResult.HAVE_NOTPROPER_ITEM_CANTREPAIR:
				ProtoBuf.ProtoWriter.WriteInt32(130, dest);
				break;
			case dranotra.eShopTradeResult.CANT_USE_STORAGE_TO_REPAIR_ITEM:
				ProtoBuf.ProtoWriter.WriteInt32(131, dest);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
				break;
			}
		}

		/// <summary>
		/// Because 0 has no case, a message carrying 0, any number from 2 to 127, or 132 throws.
		/// </summary>
		private static dranotra.eShopTradeResult Read(dranotra.eShopTradeResult value, ProtoBuf.ProtoReader source)
		{
			int num;
			switch (num = source.ReadInt32())
			{
			case 1:
				return dranotra.eShopTradeResult.TRADE_OK;
			case 128:
				return dranotra.eShopTradeResult.NOT_ENOUGH_CRYSTALS;
			case 129:
				return dranotra.eShopTradeResult.SHOP_CLOSED;
			case 130:
				return dranotra.eShopTradeResult.HAVE_NOTPROPER_ITEM_CANTREPAIR;
			case 131:
				return dranotra.eShopTradeResult.CANT_USE_STORAGE_TO_REPAIR_ITEM;
			default:
				source.ThrowEnumException(typeof(dranotra.eShopTradeResult), num);
				return default(dranotra.eShopTradeResult);
			}
		}

		/// <summary>
		/// Writes an Event: start and end times as fields 1 and 2, always; each EventEffect as its
		/// own length-delimited field 3 entry; and is_activated as field 4 only when
		/// is_activatedSpecified is set.
		/// </summary>
		private static void Write(dranotra.Event instance, ProtoBuf.ProtoWriter dest)
		{
			if (((object)instance).GetType() != typeof(dranotra.Event))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.Event), ((object)instance).GetType());
			}
			ulong utc_start_unix_time = instance.utc_start_unix_time;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt64(utc_start_unix_time, dest);
			ulong utc_end_unix_time = instance.utc_end_unix_time;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt64(utc_end_unix_time, dest);
			if (instance.event_effects != null)
			{
				System.Collections.Generic.List<dranotra.EventEffect> event_effects = instance.event_effects;
				foreach (dranotra.EventEffect item in event_effects)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
					Write(item, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			if (instance.is_activatedSpecified)
			{
				bool is_activated = instance.is_activated;
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteBoolean(is_activated, dest);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
		}

		/// <summary>
		/// Reads an Event. Field 3 collects EventEffects through the same repeated-element loop as
		/// BossStageReward field 5. Field 4 marks is_activated as specified, so the Write above
		/// sends it back.
		/// </summary>
		private static dranotra.Event Read(dranotra.Event instance, ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (instance == null)
					{
						ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.Event(), source);
					}
					instance.utc_start_unix_time = source.ReadUInt64();
					continue;
				}
				if (num == 2)
				{
					if (instance == null)
					{
						ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.Event(), source);
					}
					instance.utc_end_unix_time = source.ReadUInt64();
					continue;
				}
				if (num == 3)
				{
					if (instance == null)
					{
						ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.Event(), source);
					}
					System.Collections.Generic.List<dranotra.EventEffect> list2 = instance.event_effects;
					if (list2 == null)
					{
						list2 = new System.Collections.Generic.List<dranotra.EventEffect>();
					}
					int fieldNumber = source.FieldNumber;
					do
					{
						System.Collections.Generic.List<dranotra.EventEffect> list = list2;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						dranotra.EventEffect item = Read((dranotra.EventEffect)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					continue;
				}
				if (num == 4)
				{
					if (instance == null)
					{
						ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.Event(), source);
					}
					instance.is_activated = source.ReadBoolean();
					instance.is_activatedSpecified = true;
					continue;
				}
				if (instance == null)
				{
					ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.Event(), source);
				}
				source.AppendExtensionData(instance);
			}
			if (instance == null)
			{
				ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.Event(), source);
			}
			return instance;
		}

		/// <summary>
		/// Writes an EventEffect: the type as a varint through the same 0–2 table as the standalone
		/// eEventEffectType writer, then msg_raw_data as field 2.
		/// </summary>
		private static void Write(dranotra.EventEffect instance, ProtoBuf.ProtoWriter dest)
		{
			if (((object)instance).GetType() != typeof(dranotra.EventEffect))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.EventEffect), ((object)instance).GetType());
			}
			dranotra.EventEffect.eEventEffectType type = instance.type;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			switch (type)
			{
			case dranotra.EventEffect.eEventEffectType.NONE:
				ProtoBuf.ProtoWriter.WriteInt32(0, dest);
				break;
			case dranotra.EventEffect.eEventEffectType.BOSS_STAGE:
				ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			case dranotra.EventEffect.eEventEffectType.RAFFLE_TICKET:
				ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, type);
				break;
			}
			// Field 2 needs both the flag and a non-null array. A specified but null array writes
			// nothing, so the flag alone does not guarantee that field 2 is present.
			if (instance.msg_raw_dataSpecified)
			{
				byte[] msg_raw_data = instance.msg_raw_data;
				if (msg_raw_data != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteBytes(msg_raw_data, dest);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
		}

		/// <summary>
		/// Reads an EventEffect: field 1 goes through the 0–2 enum table, and field 2 is raw bytes.
		/// </summary>
		private static dranotra.EventEffect Read(dranotra.EventEffect instance, ProtoBuf.ProtoReader source)
		{
			dranotra.EventEffect.eEventEffectType type = default(dranotra.EventEffect.eEventEffectType);
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (instance == null)
					{
						ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.EventEffect(), source);
					}
					int num2;
					switch (num2 = source.ReadInt32())
					{
					case 0:
						type = dranotra.EventEffect.eEventEffectType.NONE;
						break;
					case 1:
						type = dranotra.EventEffect.eEventEffectType.BOSS_STAGE;
						break;
					case 2:
						type = dranotra.EventEffect.eEventEffectType.RAFFLE_TICKET;
						break;
					default:
						source.ThrowEnumException(typeof(dranotra.EventEffect.eEventEffectType), num2);
						break;
					}
					instance.type = type;
					continue;
				}
				if (num == 2)
				{
					if (instance == null)
					{
						ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.EventEffect(), source);
					}
					// AppendBytes adds the incoming bytes to the existing array. For example, two
					// field 2 entries of 3 and 2 bytes end as one 5-byte array.
					byte[] msg_raw_data = ProtoBuf.ProtoReader.AppendBytes(instance.msg_raw_data, source);
					if (msg_raw_data != null)
					{
						instance.msg_raw_data = msg_raw_data;
					}
					instance.msg_raw_dataSpecified = true;
					continue;
				}
				if (instance == null)
				{
					ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.EventEffect(), source);
				}
				source.AppendExtensionData(instance);
			}
			if (instance == null)
			{
				ProtoBuf.ProtoReader.NoteObject(instance = new dranotra.EventEffect(), source);
			}
			return instance;
		}

		/// <summary>
		/// Standalone eEventEffectType writer under field 1. It uses the same numbers as the switch
		/// inside the EventEffect writer, so both must change together.
		/// </summary>
		private static void Write(dranotra.EventEffect.eEventEffectType value, ProtoBuf.ProtoWriter dest)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			switch (value)
			{
			case dranotra.EventEffect.eEventEffectType.NONE:
				ProtoBuf.ProtoWriter.WriteInt32(0, dest);
				break;
			case dranotra.EventEffect.eEventEffectType.BOSS_STAGE:
				ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			case dranotra.EventEffect.eEventEffectType.RAFFLE_TICKET:
				ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
				break;
			}
		}

		/// <summary>
		/// Numbers other than 0, 1 and 2 throw; the value argument is not read.
		/// </summary>
		private static dranotra.EventEffect.eEventEffectType Read(dranotra.EventEffect.eEventEffectType value, ProtoBuf.ProtoReader source)
		{
			int num;
			switch (num = source.ReadInt32())
			{
			case 0:
				return dranotra.EventEffect.eEventEffectType.NONE;
			case 1:
				return dranotra.EventEffect.eEventEffectType.BOSS_STAGE;
			case 2:
				return dranotra.EventEffect.eEventEffectType.RAFFLE_TICKET;
			default:
				source.ThrowEnumException(typeof(dranotra.EventEffect.eEventEffectType), num);
				return default(dranotra.EventEffect.eEventEffectType);
			}
		}

		/// <summary>
		/// Writes GoodsInfo. goods_index is always sent as field 1. goods_item is sent as a nested
		/// ItemInfo under field 2 only when it is non-null, framed by a sub-item token like the
		/// list elements above.
		/// </summary>
		private static void Write(dranotra.GoodsInfo instance, ProtoBuf.ProtoWriter dest)
		{
			if (((object)instance).GetType() != typeof(dranotra.GoodsInfo))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.GoodsInfo), ((object)instance).GetType());
			}
			uint goods_index = instance.goods_index;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(goods_index, dest);
			if (instance.goods_item != null)
			{
				dranotra.ItemInfo goods_item = instance.goods_item;
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(goods_item, dest);
				Write(goods_item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
		}
}
