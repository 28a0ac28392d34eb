/*
 * Reads and writes an inventory, its items, item ids, loot entries and four item enums in protobuf
 * wire format, each through its own static Read or Write overload on one TypeModel subclass. Each
 * Read loops over field headers until the reader returns zero and creates its object when the
 * first field arrives. It also stores unknown field numbers as extension data on the object. Each
 * Write emits fields in ascending number order and then appends that extension data, so unknown
 * fields survive a read-then-write round trip. Enum values go through explicit switch tables in
 * both directions, and any value outside a table throws.
 */
using ProtoBuf.Meta;



public sealed partial class PASerializer : TypeModel
{
	/// <summary>
	/// Fills an InventoryInfo from the reader, merging into obj when one is passed in. Field 1
	/// carries equipment entries and field 2 supply entries, each a length-delimited ItemInfo
	/// message. The result is never null: a stream with no fields still yields a fresh instance
	/// after the loop.
	/// </summary>
	private static dranotra.InventoryInfo Read(dranotra.InventoryInfo obj, ProtoBuf.ProtoReader source)
	{
		int field;
		// ReadFieldHeader yields zero at the end of the current message or sub-item, which ends
		// the loop; a positive value is the field number just read.
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					// Creating the object when the first field arrives lets a caller pass null.
					// NoteObject registers the new instance with the reader before any of its
					// contents are read.
					if (obj == (object)null)
					{
						obj = new dranotra.InventoryInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					// Entries are added to whatever equipment_list already holds, so reading into
					// an existing object extends that list rather than replacing it.
					System.Collections.Generic.List<dranotra.ItemInfo> list = obj.equipment_list ?? new System.Collections.Generic.List<dranotra.ItemInfo>();
					// The field number is kept so the loop below can keep consuming entries for as
					// long as the very next header repeats it.
					int num = source.FieldNumber;
					ProtoBuf.SubItemToken token2;
					do
					{
						System.Collections.Generic.List<dranotra.ItemInfo> obj2 = list;
						// StartSubItem bounds the reader to this entry's length prefix, so the
						// nested Read stops at the entry's end instead of running into the rest of
						// the inventory. EndSubItem must be given the same token to restore the
						// outer bound.
						token2 = ProtoBuf.ProtoReader.StartSubItem(source);
						// Passing null makes the ItemInfo Read build a new item for each entry
						// rather than merging several entries into one object.
						dranotra.ItemInfo value = Read((dranotra.ItemInfo)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token2, source);
						obj2.Add(value);
					}
					while (source.TryReadFieldHeader(num));
					// A header with a different number is left unread by TryReadFieldHeader and
					// handled by the outer loop. For example, headers 1, 1, 2, 1 produce two
					// equipment items in one pass, then a supply pass, then a third equipment item
					// appended through this case again.
					continue;
				}
				case 2:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.InventoryInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					// Same pattern as field 1, but appending to supply_list. The list is chosen
					// only by the field number, so an item's own inventory_type value plays no
					// part in where it lands.
					System.Collections.Generic.List<dranotra.ItemInfo> list = obj.supply_list ?? new System.Collections.Generic.List<dranotra.ItemInfo>();
					int num = source.FieldNumber;
					ProtoBuf.SubItemToken token2;
					do
					{
						System.Collections.Generic.List<dranotra.ItemInfo> obj2 = list;
						token2 = ProtoBuf.ProtoReader.StartSubItem(source);
						dranotra.ItemInfo value = Read((dranotra.ItemInfo)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token2, source);
						obj2.Add(value);
					}
					while (source.TryReadFieldHeader(num));
					continue;
				}
				default:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.InventoryInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					// Any other field number, known to this reader or not, is stored on the object
					// as extension data rather than dropped, so it stays available for writing
					// back.
					source.AppendExtensionData(obj);
					continue;
				}
			}
		}
		// Reached when the message had no fields at all, for example a zero-length sub-item; an
		// empty, non-null object is returned.
		if (obj == (object)null)
		{
			obj = new dranotra.InventoryInfo();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Writes an ItemID as a single varint field 1. The field is emitted even when the id is zero
	/// and is followed by any extension data captured on read.
	/// </summary>
	private static void Write(dranotra.ItemID obj, ProtoBuf.ProtoWriter dest)
	{
		// Rejects any subclass, because only ItemID's own field would be written and anything a
		// derived type adds would be lost.
		if (obj.GetType() != typeof(dranotra.ItemID)) TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ItemID), obj.GetType());

		ulong item_id3 = obj.item_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteUInt64(item_id3, dest);

		// Appended last, so unknown fields that were read into the object are re-emitted after the
		// known ones.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads an ItemID. Field 1 is a plain assignment, so if it appears twice, the last value wins.
	/// </summary>
	private static dranotra.ItemID Read(dranotra.ItemID obj, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemID();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					obj.item_id = source.ReadUInt64();
					continue;
				}
				default:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemID();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.AppendExtensionData(obj);
					continue;
				}
			}
		}
		if (obj == (object)null)
		{
			obj = new dranotra.ItemID();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Writes fields 1 to 5 unconditionally and every later field only when its Specified flag is
	/// set. An unset optional field therefore produces no bytes rather than a zero. An item with
	/// all defaults, no flags and no extension data takes 10 bytes: five one-byte headers, each
	/// followed by a one-byte zero.
	/// </summary>
	private static void Write(dranotra.ItemInfo obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(dranotra.ItemInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ItemInfo), obj.GetType());

		ulong item_id;
		item_id = obj.item_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteUInt64(item_id, dest);
		uint name_id;
		name_id = obj.name_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteUInt32(name_id, dest);
		uint item_level;
		item_level = obj.item_level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteUInt32(item_level, dest);
		ulong amount;
		amount = obj.amount;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteUInt64(amount, dest);

		dranotra.ItemInfo.BodyParts body_parts7;
		body_parts7 = obj.body_parts;
		// The header goes out before the switch. An unmapped BodyParts value therefore throws
		// after field 5's header is already in the output.
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
		// The wire values are 0, 256, 512 and 768 rather than consecutive numbers. As varints,
		// 256, 512 and 768 take two bytes each, while 0 takes one.
		switch (body_parts7)
		{
			case dranotra.ItemInfo.BodyParts.NOT_EQUIPED:
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
				break;
			}
			case dranotra.ItemInfo.BodyParts.LEFT_HAND_HOLD:
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)256, dest);
				break;
			}
			case dranotra.ItemInfo.BodyParts.RIGHT_HAND_HOLD:
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)512, dest);
				break;
			}
			case dranotra.ItemInfo.BodyParts.BOTH_HAND_HOLD:
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)768, dest);
				break;
			}
			default:
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, body_parts7);
				break;
			}
		}

		// From field 6 on, the Specified flag decides whether a field is emitted. The reader sets
		// that flag when the field arrives, so a read-then-write round trip reproduces exactly the
		// optional fields that were present.
		if (obj.option_codeSpecified)
		{
			dranotra.ItemInfo.eItemOptionCode option_code;
			option_code = obj.option_code;
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			switch (option_code)
			{
				case dranotra.ItemInfo.eItemOptionCode.ITEM_OPTION_CODE_NONE:
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
					break;
				}
				case dranotra.ItemInfo.eItemOptionCode.ITEM_OPTION_CODE_SKILL:
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
					break;
				}
				default:
				{
					ProtoBuf.ProtoWriter.ThrowEnumException(dest, option_code);
					break;
				}
			}
		}

		if (obj.option_valueSpecified)
		{
			uint option_value;
			option_value = obj.option_value;
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(option_value, dest);
		}

		if (obj.use_effectSpecified)
		{
			dranotra.ItemInfo.eItemUseEffect use_effect;
			use_effect = obj.use_effect;
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			switch (use_effect)
			{
				case dranotra.ItemInfo.eItemUseEffect.IUE_NO_USE_EFFECT:
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
					break;
				}
				case dranotra.ItemInfo.eItemUseEffect.IUE_ENCHANT_WEAPON:
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
					break;
				}
				case dranotra.ItemInfo.eItemUseEffect.IUE_RECOVER_DURABILITY:
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
					break;
				}
				default:
				{
					ProtoBuf.ProtoWriter.ThrowEnumException(dest, use_effect);
					break;
				}
			}
		}

		// durability is signed and written with WriteInt32. A negative value such as -1 is encoded
		// as a ten-byte varint, unlike the unsigned fields around it.
		if (obj.durabilitySpecified)
		{
			int durability;
			durability = obj.durability;
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(durability, dest);
		}

		if (obj.max_durabilitySpecified)
		{
			uint max_durability;
			max_durability = obj.max_durability;
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(max_durability, dest);
		}

		if (obj.enchantment_levelSpecified)
		{
			uint enchantment_level;
			enchantment_level = obj.enchantment_level;
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(enchantment_level, dest);
		}

		if (obj.is_enchantableSpecified)
		{
			bool is_enchantable;
			is_enchantable = obj.is_enchantable;
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(is_enchantable, dest);
		}

		// The numbering jumps from 12 to 14. Field 13 is neither written nor read by name, and an
		// incoming field 13 is kept only as extension data.
		if (obj.inventory_typeSpecified)
		{
			dranotra.ItemInfo.eInventoryType inventory_type;
			inventory_type = obj.inventory_type;
			ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
			switch (inventory_type)
			{
				case dranotra.ItemInfo.eInventoryType.INVEN_EQUIPMENT:
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
					break;
				}
				case dranotra.ItemInfo.eInventoryType.INVEN_SUPPLY:
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
					break;
				}
				case dranotra.ItemInfo.eInventoryType.INVEN_INSTANCE:
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
					break;
				}
				default:
				{
					ProtoBuf.ProtoWriter.ThrowEnumException(dest, inventory_type);
					break;
				}
			}
		}

		if (obj.buying_priceSpecified)
		{
			ulong buying_price;
			buying_price = obj.buying_price;
			ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt64(buying_price, dest);
		}

		if (obj.selling_priceSpecified)
		{
			ulong selling_price;
			selling_price = obj.selling_price;
			ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt64(selling_price, dest);
		}

		if (obj.repair_priceSpecified)
		{
			ulong repair_price;
			repair_price = obj.repair_price;
			ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt64(repair_price, dest);
		}

		if (obj.enchant_item_expSpecified)
		{
			ulong enchant_item_exp;
			enchant_item_exp = obj.enchant_item_exp;
			ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt64(enchant_item_exp, dest);
		}

		if (obj.enchant_costSpecified)
		{
			ulong enchant_cost;
			enchant_cost = obj.enchant_cost;
			ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt64(enchant_cost, dest);
		}

		if (obj.enchant_option_probSpecified)
		{
			uint enchant_option_prob;
			enchant_option_prob = obj.enchant_option_prob;
			ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(enchant_option_prob, dest);
		}

		if (obj.item_expSpecified)
		{
			ulong item_exp;
			item_exp = obj.item_exp;
			ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt64(item_exp, dest);
		}

		if (obj.is_lockSpecified)
		{
			bool is_lock;
			is_lock = obj.is_lock;
			ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(is_lock, dest);
		}

		if (obj.is_favoriteSpecified)
		{
			bool is_favorite;
			is_favorite = obj.is_favorite;
			ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(is_favorite, dest);
		}

		// Extension data follows field 23. A field 13 captured during reading is therefore written
		// after all known fields rather than in its numeric position.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads an ItemInfo field by field. Each optional field is stored together with its Specified
	/// flag set to true. Fields 1 to 5 have no flag and keep whatever value the object already had
	/// when they are absent.
	/// </summary>
	private static dranotra.ItemInfo Read(dranotra.ItemInfo obj, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					// Scalar fields are plain assignments, so a repeated field number overwrites
					// the earlier value.
					obj.item_id = source.ReadUInt64();
					continue;
				}
				case 2:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					obj.name_id = source.ReadUInt32();
					continue;
				}
				case 3:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					obj.item_level = source.ReadUInt32();
					continue;
				}
				case 4:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					obj.amount = source.ReadUInt64();
					continue;
				}
				case 5:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					dranotra.ItemInfo arg = obj;
					// body_parts accepts only the exact wire values 0, 256, 512 and 768. Any other
					// integer, such as 1, reaches the throw instead of being stored.
					int enumgrp18 = source.ReadInt32();
					switch (enumgrp18)
					{
						case 0:
						{
							arg.body_parts = dranotra.ItemInfo.BodyParts.NOT_EQUIPED;
							break;
						}
						case 256:
						{
							arg.body_parts = dranotra.ItemInfo.BodyParts.LEFT_HAND_HOLD;
							break;
						}
						case 512:
						{
							arg.body_parts = dranotra.ItemInfo.BodyParts.RIGHT_HAND_HOLD;
							break;
						}
						case 768:
						{
							arg.body_parts = dranotra.ItemInfo.BodyParts.BOTH_HAND_HOLD;
							break;
						}
						default:
						{
							source.ThrowEnumException(typeof (dranotra.ItemInfo.BodyParts), enumgrp18);
							break;
						}
					}
					continue;
				}
				case 6:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					dranotra.ItemInfo arg = obj;
					int enumgrp20 = source.ReadInt32();
					switch (enumgrp20)
					{
						case 0:
						{
							arg.option_code = dranotra.ItemInfo.eItemOptionCode.ITEM_OPTION_CODE_NONE;
							break;
						}
						case 1:
						{
							arg.option_code = dranotra.ItemInfo.eItemOptionCode.ITEM_OPTION_CODE_SKILL;
							break;
						}
						default:
						{
							source.ThrowEnumException(typeof (dranotra.ItemInfo.eItemOptionCode), enumgrp20);
							break;
						}
					}
					// The flag is set only after a recognized value has been stored; an
					// unrecognized code throws before reaching this line.
					obj.option_codeSpecified = true;
					continue;
				}
				case 7:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					obj.option_value = source.ReadUInt32();
					obj.option_valueSpecified = true;
					continue;
				}
				case 8:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					dranotra.ItemInfo arg = obj;
					int enumgrp26 = source.ReadInt32();
					switch (enumgrp26)
					{
						case 0:
						{
							arg.use_effect = dranotra.ItemInfo.eItemUseEffect.IUE_NO_USE_EFFECT;
							break;
						}
						case 1:
						{
							arg.use_effect = dranotra.ItemInfo.eItemUseEffect.IUE_ENCHANT_WEAPON;
							break;
						}
						case 2:
						{
							arg.use_effect = dranotra.ItemInfo.eItemUseEffect.IUE_RECOVER_DURABILITY;
							break;
						}
						default:
						{
							source.ThrowEnumException(typeof (dranotra.ItemInfo.eItemUseEffect), enumgrp26);
							break;
						}
					}
					obj.use_effectSpecified = true;
					continue;
				}
				case 9:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					// ReadInt32 matches the signed WriteInt32 used for field 9, so a negative
					// durability survives the round trip.
					obj.durability = source.ReadInt32();
					obj.durabilitySpecified = true;
					continue;
				}
				case 10:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					obj.max_durability = source.ReadUInt32();
					obj.max_durabilitySpecified = true;
					continue;
				}
				case 11:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					obj.enchantment_level = source.ReadUInt32();
					obj.enchantment_levelSpecified = true;
					continue;
				}
				case 12:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					obj.is_enchantable = source.ReadBoolean();
					obj.is_enchantableSpecified = true;
					continue;
				}
				case 14:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					dranotra.ItemInfo arg = obj;
					int enumgrp30 = source.ReadInt32();
					switch (enumgrp30)
					{
						case 0:
						{
							arg.inventory_type = dranotra.ItemInfo.eInventoryType.INVEN_EQUIPMENT;
							break;
						}
						case 1:
						{
							arg.inventory_type = dranotra.ItemInfo.eInventoryType.INVEN_SUPPLY;
							break;
						}
						case 2:
						{
							arg.inventory_type = dranotra.ItemInfo.eInventoryType.INVEN_INSTANCE;
							break;
						}
						default:
						{
							source.ThrowEnumException(typeof (dranotra.ItemInfo.eInventoryType), enumgrp30);
							break;
						}
					}
					// inventory_type accepts 0, 1 or 2; a value such as 5 throws, and
					// inventory_typeSpecified stays as it was.
					obj.inventory_typeSpecified = true;
					continue;
				}
				case 15:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					obj.buying_price = source.ReadUInt64();
					obj.buying_priceSpecified = true;
					continue;
				}
				case 16:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					obj.selling_price = source.ReadUInt64();
					obj.selling_priceSpecified = true;
					continue;
				}
				case 17:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					obj.repair_price = source.ReadUInt64();
					obj.repair_priceSpecified = true;
					continue;
				}
				case 18:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					obj.enchant_item_exp = source.ReadUInt64();
					obj.enchant_item_expSpecified = true;
					continue;
				}
				case 19:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					obj.enchant_cost = source.ReadUInt64();
					obj.enchant_costSpecified = true;
					continue;
				}
				case 20:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					obj.enchant_option_prob = source.ReadUInt32();
					obj.enchant_option_probSpecified = true;
					continue;
				}
				case 21:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					obj.item_exp = source.ReadUInt64();
					obj.item_expSpecified = true;
					continue;
				}
				case 22:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					obj.is_lock = source.ReadBoolean();
					obj.is_lockSpecified = true;
					continue;
				}
				case 23:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					obj.is_favorite = source.ReadBoolean();
					obj.is_favoriteSpecified = true;
					continue;
				}
				default:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.AppendExtensionData(obj);
					continue;
				}
			}
		}
		// Because an empty sub-item still yields a non-null item, the InventoryInfo reader never
		// adds null entries to its lists.
		if (obj == (object)null)
		{
			obj = new dranotra.ItemInfo();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Writes a lone BodyParts value as field 1 with the same 0, 256, 512, 768 table used inside
	/// ItemInfo. This table, the Read below and the ItemInfo switches must match, or a value would
	/// take different wire forms in different places.
	/// </summary>
	private static void Write(dranotra.ItemInfo.BodyParts obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		switch (obj)
		{
			case dranotra.ItemInfo.BodyParts.NOT_EQUIPED:
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
				break;
			}
			case dranotra.ItemInfo.BodyParts.LEFT_HAND_HOLD:
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)256, dest);
				break;
			}
			case dranotra.ItemInfo.BodyParts.RIGHT_HAND_HOLD:
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)512, dest);
				break;
			}
			case dranotra.ItemInfo.BodyParts.BOTH_HAND_HOLD:
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)768, dest);
				break;
			}
			default:
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
				break;
			}
		}
	}

	/// <summary>
	/// Reads only the varint value, without a field header, and converts it through the table. For
	/// example, 512 gives RIGHT_HAND_HOLD and 300 throws.
	/// </summary>
	private static dranotra.ItemInfo.BodyParts Read(dranotra.ItemInfo.BodyParts obj, ProtoBuf.ProtoReader source)
	{
		dranotra.ItemInfo.BodyParts result;
		int enumgrp18 = source.ReadInt32();
		switch (enumgrp18)
		{
			case 0:
			{
				result = dranotra.ItemInfo.BodyParts.NOT_EQUIPED;
				break;
			}
			case 256:
			{
				result = dranotra.ItemInfo.BodyParts.LEFT_HAND_HOLD;
				break;
			}
			case 512:
			{
				result = dranotra.ItemInfo.BodyParts.RIGHT_HAND_HOLD;
				break;
			}
			case 768:
			{
				result = dranotra.ItemInfo.BodyParts.BOTH_HAND_HOLD;
				break;
			}
			default:
			{
				source.ThrowEnumException(typeof (dranotra.ItemInfo.BodyParts), enumgrp18);
				// This assignment satisfies C#'s definite-assignment rule, since the compiler
				// cannot see that ThrowEnumException does not return.
				result = default (dranotra.ItemInfo.BodyParts);
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Maps INVEN_EQUIPMENT, INVEN_SUPPLY and INVEN_INSTANCE to 0, 1 and 2, the same values
	/// ItemInfo uses for field 14.
	/// </summary>
	private static void Write(dranotra.ItemInfo.eInventoryType obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		switch (obj)
		{
			case dranotra.ItemInfo.eInventoryType.INVEN_EQUIPMENT:
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
				break;
			}
			case dranotra.ItemInfo.eInventoryType.INVEN_SUPPLY:
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
				break;
			}
			case dranotra.ItemInfo.eInventoryType.INVEN_INSTANCE:
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
				break;
			}
			default:
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
				break;
			}
		}
	}

	/// <summary>
	/// Reverses that mapping; 3 or any negative value throws.
	/// </summary>
	private static dranotra.ItemInfo.eInventoryType Read(dranotra.ItemInfo.eInventoryType obj, ProtoBuf.ProtoReader source)
	{
		dranotra.ItemInfo.eInventoryType result;
		int enumgrp26 = source.ReadInt32();
		switch (enumgrp26)
		{
			case 0:
			{
				result = dranotra.ItemInfo.eInventoryType.INVEN_EQUIPMENT;
				break;
			}
			case 1:
			{
				result = dranotra.ItemInfo.eInventoryType.INVEN_SUPPLY;
				break;
			}
			case 2:
			{
				result = dranotra.ItemInfo.eInventoryType.INVEN_INSTANCE;
				break;
			}
			default:
			{
				source.ThrowEnumException(typeof (dranotra.ItemInfo.eInventoryType), enumgrp26);
				// As in the BodyParts reader, this default only satisfies definite assignment
				// after the throwing call.
				result = default (dranotra.ItemInfo.eInventoryType);
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Two-entry table: ITEM_OPTION_CODE_NONE is 0 and ITEM_OPTION_CODE_SKILL is 1, matching
	/// ItemInfo field 6.
	/// </summary>
	private static void Write(dranotra.ItemInfo.eItemOptionCode obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		switch (obj)
		{
			case dranotra.ItemInfo.eItemOptionCode.ITEM_OPTION_CODE_NONE:
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
				break;
			}
			case dranotra.ItemInfo.eItemOptionCode.ITEM_OPTION_CODE_SKILL:
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
				break;
			}
			default:
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
				break;
			}
		}
	}

	/// <summary>
	/// Only 0 and 1 are accepted; 2 or higher throws.
	/// </summary>
	private static dranotra.ItemInfo.eItemOptionCode Read(dranotra.ItemInfo.eItemOptionCode obj, ProtoBuf.ProtoReader source)
	{
		dranotra.ItemInfo.eItemOptionCode result;
		int enumgrp20 = source.ReadInt32();
		switch (enumgrp20)
		{
			case 0:
			{
				result = dranotra.ItemInfo.eItemOptionCode.ITEM_OPTION_CODE_NONE;
				break;
			}
			case 1:
			{
				result = dranotra.ItemInfo.eItemOptionCode.ITEM_OPTION_CODE_SKILL;
				break;
			}
			default:
			{
				source.ThrowEnumException(typeof (dranotra.ItemInfo.eItemOptionCode), enumgrp20);
				result = default (dranotra.ItemInfo.eItemOptionCode);
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Three-entry table with values 0, 1 and 2, matching ItemInfo field 8.
	/// </summary>
	private static void Write(dranotra.ItemInfo.eItemUseEffect obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		switch (obj)
		{
			case dranotra.ItemInfo.eItemUseEffect.IUE_NO_USE_EFFECT:
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
				break;
			}
			case dranotra.ItemInfo.eItemUseEffect.IUE_ENCHANT_WEAPON:
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
				break;
			}
			case dranotra.ItemInfo.eItemUseEffect.IUE_RECOVER_DURABILITY:
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
				break;
			}
			default:
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
				break;
			}
		}
	}

	/// <summary>
	/// Returns the matching member; any integer outside 0 to 2 throws before a value is returned.
	/// </summary>
	private static dranotra.ItemInfo.eItemUseEffect Read(dranotra.ItemInfo.eItemUseEffect obj, ProtoBuf.ProtoReader source)
	{
		dranotra.ItemInfo.eItemUseEffect result;
		int enumgrp26 = source.ReadInt32();
		switch (enumgrp26)
		{
			case 0:
			{
				result = dranotra.ItemInfo.eItemUseEffect.IUE_NO_USE_EFFECT;
				break;
			}
			case 1:
			{
				result = dranotra.ItemInfo.eItemUseEffect.IUE_ENCHANT_WEAPON;
				break;
			}
			case 2:
			{
				result = dranotra.ItemInfo.eItemUseEffect.IUE_RECOVER_DURABILITY;
				break;
			}
			default:
			{
				source.ThrowEnumException(typeof (dranotra.ItemInfo.eItemUseEffect), enumgrp26);
				result = default (dranotra.ItemInfo.eItemUseEffect);
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Writes a loot entry as three always-present varint fields in the order item_id,
	/// item_name_id, item_amount, followed by extension data. An all-zero entry with no extension
	/// data is six bytes.
	/// </summary>
	private static void Write(dranotra.ItemInLoot obj, ProtoBuf.ProtoWriter dest)
	{
		// Same subtype guard as the other message writers: a derived instance throws rather than
		// losing its extra data.
		if (obj.GetType() != typeof(dranotra.ItemInLoot)) TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ItemInLoot), obj.GetType());

		ulong item_id;
		item_id = obj.item_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteUInt64(item_id, dest);
		uint item_name_id;
		item_name_id = obj.item_name_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteUInt32(item_name_id, dest);
		ulong item_amount;
		item_amount = obj.item_amount;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteUInt64(item_amount, dest);

		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads a loot entry. A repeated field keeps its last value, unknown numbers become extension
	/// data, and a non-null entry is returned even for an empty message.
	/// </summary>
	private static dranotra.ItemInLoot Read(dranotra.ItemInLoot obj, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInLoot();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					obj.item_id = source.ReadUInt64();
					continue;
				}
				case 2:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInLoot();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					obj.item_name_id = source.ReadUInt32();
					continue;
				}
				case 3:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInLoot();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					obj.item_amount = source.ReadUInt64();
					continue;
				}
				default:
				{
					if (obj == (object)null)
					{
						obj = new dranotra.ItemInLoot();
						ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					source.AppendExtensionData(obj);
					continue;
				}
			}
		}
		if (obj == (object)null)
		{
			obj = new dranotra.ItemInLoot();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
}
