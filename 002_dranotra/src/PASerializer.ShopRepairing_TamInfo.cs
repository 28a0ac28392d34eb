/*
 * Converts shop repair, shop sell, AES sync and TAM info request and acknowledge packets to and
 * from the protocol buffers wire format, using protobuf-net's ProtoWriter and ProtoReader. Each
 * Write first rejects subclasses, then emits known fields in ascending field-number order, and
 * finally re-emits any unknown fields kept from an earlier read. Each Read loops over field
 * headers until the reader reports the end of the message. It creates the target object the first
 * time it needs one, or at the end if no field arrived, and registers it with NoteObject. Enum
 * members are mapped to fixed wire numbers in both directions, so an unmapped value throws on
 * either side, and nested ItemInfo data goes through the Write and Read overloads for that type.
 */
using System;
using dranotra;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class PASerializer : TypeModel
{
	/// <summary>
	/// Emits the repair acknowledgement as transaction_id (field 1), result (field 2), optional
	/// crystals (field 3) and the optional repaired item as a length-delimited sub-message (field
	/// 4).
	/// </summary>
	private static void Write(ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET obj, ProtoWriter dest)
	{
		// Only the exact type is accepted. A derived instance may carry state this method never
		// writes, so it throws instead of silently producing a partial message.
		if (obj.GetType() != typeof(ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET), obj.GetType());
		}
		// Field 1 is written on every call, even when transaction_id is 0, so the reader always
		// sees the header.
		uint value = obj.transaction_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(value, dest);
		eShopTradeResult value2 = obj.result;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		// The wire number comes from this switch, not from the enum's underlying value. For
		// example, SHOP_CLOSED goes out as 129 and TRADE_OK as 1, and any value outside these five
		// members reaches ThrowEnumException.
		switch (value2)
		{
		case eShopTradeResult.TRADE_OK:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case eShopTradeResult.NOT_ENOUGH_CRYSTALS:
			ProtoWriter.WriteInt32(128, dest);
			break;
		case eShopTradeResult.SHOP_CLOSED:
			ProtoWriter.WriteInt32(129, dest);
			break;
		case eShopTradeResult.HAVE_NOTPROPER_ITEM_CANTREPAIR:
			ProtoWriter.WriteInt32(130, dest);
			break;
		case eShopTradeResult.CANT_USE_STORAGE_TO_REPAIR_ITEM:
			ProtoWriter.WriteInt32(131, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, value2);
			break;
		}
		// Field 3 depends on the companion flag rather than on the value. A crystals value of 0 is
		// still sent when the flag is set, and nothing is sent when the flag is clear, whatever
		// crystals holds.
		if (obj.crystalsSpecified)
		{
			ulong value3 = obj.crystals;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteUInt64(value3, dest);
		}
		ItemInfo itemInfo = obj.repaired_item_info;
		// A null item omits field 4 entirely. Otherwise StartSubItem opens a length-prefixed block
		// and the ItemInfo Write fills it. EndSubItem must get the same token to close the block,
		// so these three calls have to stay paired and in this order.
		if (itemInfo != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(itemInfo, dest);
			Write(itemInfo, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		// Unknown fields that Read stored on this object are written back after the known ones, so
		// a read-then-write round trip keeps fields this code does not model.
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// obj may be null, giving a fresh instance, or an existing packet whose fields are
	/// overwritten, or merged for field 4, as the stream supplies them.
	/// </summary>
	private static ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET Read(ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET obj, ProtoReader source)
	{
		// Declared outside the loop, this holds the last decoded result and is copied into
		// obj.result each time field 2 is read.
		eShopTradeResult value = default(eShopTradeResult);
		int num;
		// ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
		// ends the loop. Fields may arrive in any order and may repeat; a repeated scalar field
		// keeps its last value.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				// Each case creates the packet only if none exists yet. NoteObject tells the
				// reader about the new instance before any field is stored on it.
				if (obj == null)
				{
					ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET aRCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET = new ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET();
					ProtoReader.NoteObject(aRCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET, source);
					obj = aRCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET;
				}
				obj.transaction_id = source.ReadUInt32();
				break;
			case 2:
				if (obj == null)
				{
					ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET aRCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET2 = new ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET();
					ProtoReader.NoteObject(aRCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET2, source);
					obj = aRCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET2;
				}
				{
					// The wire number is mapped back to a member. For example, 130 becomes
					// HAVE_NOTPROPER_ITEM_CANTREPAIR, while a number such as 2 or 0 has no member
					// and goes to ThrowEnumException.
					int num2 = source.ReadInt32();
					switch (num2)
					{
					case 1:
						value = eShopTradeResult.TRADE_OK;
						break;
					case 128:
						value = eShopTradeResult.NOT_ENOUGH_CRYSTALS;
						break;
					case 129:
						value = eShopTradeResult.SHOP_CLOSED;
						break;
					case 130:
						value = eShopTradeResult.HAVE_NOTPROPER_ITEM_CANTREPAIR;
						break;
					case 131:
						value = eShopTradeResult.CANT_USE_STORAGE_TO_REPAIR_ITEM;
						break;
					default:
						source.ThrowEnumException(typeof(eShopTradeResult), num2);
						break;
					}
				}
				obj.result = value;
				break;
			case 3:
				if (obj == null)
				{
					ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET aRCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET3 = new ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET();
					ProtoReader.NoteObject(aRCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET3, source);
					obj = aRCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET3;
				}
				// The flag is set whenever field 3 is present, even if its value is 0, so a later
				// Write of this object emits field 3 again.
				obj.crystals = source.ReadUInt64();
				obj.crystalsSpecified = true;
				break;
			case 4:
			{
				if (obj == null)
				{
					ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET aRCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET4 = new ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET();
					ProtoReader.NoteObject(aRCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET4, source);
					obj = aRCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET4;
				}
				// The current repaired_item_info is handed to the ItemInfo Read, so nested fields
				// merge into an existing item instead of replacing it. If field 4 appears twice,
				// the second occurrence updates the same ItemInfo.
				ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET aRCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET5 = obj;
				ItemInfo obj2 = obj.repaired_item_info;
				SubItemToken token = ProtoReader.StartSubItem(source);
				ItemInfo itemInfo = Read(obj2, source);
				ProtoReader.EndSubItem(token, source);
				// The result is assigned only when it is non-null, so an existing item reference
				// is never cleared here.
				if (itemInfo != null)
				{
					aRCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET5.repaired_item_info = itemInfo;
				}
				break;
			}
			default:
				if (obj == null)
				{
					ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET aRCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET6 = new ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET();
					ProtoReader.NoteObject(aRCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET6, source);
					obj = aRCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET6;
				}
				// Any field number other than 1 to 4 is kept as extension data on obj rather than
				// dropped. Write later emits it through AppendExtensionData.
				source.AppendExtensionData(obj);
				break;
			}
		}
		// A message with no fields at all still yields a new packet with default values, such as
		// transaction_id 0, rather than null.
		if (obj == null)
		{
			ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET aRCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET7 = new ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET();
			ProtoReader.NoteObject(aRCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET7, source);
			obj = aRCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET7;
		}
		return obj;
	}
	/// <summary>
	/// The repair request carries only transaction_id (field 1) and item_id (field 2). Both are
	/// unsigned varints and are always written, with no optional flags and no enum mapping.
	/// </summary>
	private static void Write(ARCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(ARCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ARCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET), obj.GetType());
		}
		uint value = obj.transaction_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(value, dest);
		ulong value2 = obj.item_id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteUInt64(value2, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// This follows the same lazy-creation loop as the acknowledgement reader. Field 1 fills
	/// transaction_id, field 2 fills item_id, and every other field number becomes extension data.
	/// </summary>
	private static ARCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET Read(ARCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					ARCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET aRCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET = new ARCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET();
					ProtoReader.NoteObject(aRCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET, source);
					obj = aRCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET;
				}
				obj.transaction_id = source.ReadUInt32();
				break;
			case 2:
				if (obj == null)
				{
					ARCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET aRCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET2 = new ARCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET();
					ProtoReader.NoteObject(aRCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET2, source);
					obj = aRCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET2;
				}
				obj.item_id = source.ReadUInt64();
				break;
			default:
				if (obj == null)
				{
					ARCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET aRCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET3 = new ARCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET();
					ProtoReader.NoteObject(aRCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET3, source);
					obj = aRCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET3;
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			ARCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET aRCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET4 = new ARCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET();
			ProtoReader.NoteObject(aRCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET4, source);
			obj = aRCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET4;
		}
		return obj;
	}
	/// <summary>
	/// The sell acknowledgement uses the repair acknowledgement's layout without field 4. It shares
	/// the eShopTradeResult table, so repair-specific members such as
	/// CANT_USE_STORAGE_TO_REPAIR_ITEM are encodable here as 131 too.
	/// </summary>
	private static void Write(ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET), obj.GetType());
		}
		uint value = obj.transaction_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(value, dest);
		eShopTradeResult value2 = obj.result;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		switch (value2)
		{
		case eShopTradeResult.TRADE_OK:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case eShopTradeResult.NOT_ENOUGH_CRYSTALS:
			ProtoWriter.WriteInt32(128, dest);
			break;
		case eShopTradeResult.SHOP_CLOSED:
			ProtoWriter.WriteInt32(129, dest);
			break;
		case eShopTradeResult.HAVE_NOTPROPER_ITEM_CANTREPAIR:
			ProtoWriter.WriteInt32(130, dest);
			break;
		case eShopTradeResult.CANT_USE_STORAGE_TO_REPAIR_ITEM:
			ProtoWriter.WriteInt32(131, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, value2);
			break;
		}
		// As in the repair acknowledgement, crystalsSpecified decides whether field 3 is written,
		// independent of the crystals value.
		if (obj.crystalsSpecified)
		{
			ulong value3 = obj.crystals;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteUInt64(value3, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// This mirrors the repair acknowledgement reader for fields 1 to 3. Field 4 has no case here,
	/// so a field 4 in a sell acknowledgement is kept as extension data.
	/// </summary>
	private static ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET Read(ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET obj, ProtoReader source)
	{
		eShopTradeResult value = default(eShopTradeResult);
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET aRCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET = new ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET();
					ProtoReader.NoteObject(aRCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET, source);
					obj = aRCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET;
				}
				obj.transaction_id = source.ReadUInt32();
				break;
			case 2:
				if (obj == null)
				{
					ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET aRCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET2 = new ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET();
					ProtoReader.NoteObject(aRCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET2, source);
					obj = aRCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET2;
				}
				{
					int num2 = source.ReadInt32();
					switch (num2)
					{
					case 1:
						value = eShopTradeResult.TRADE_OK;
						break;
					case 128:
						value = eShopTradeResult.NOT_ENOUGH_CRYSTALS;
						break;
					case 129:
						value = eShopTradeResult.SHOP_CLOSED;
						break;
					case 130:
						value = eShopTradeResult.HAVE_NOTPROPER_ITEM_CANTREPAIR;
						break;
					case 131:
						value = eShopTradeResult.CANT_USE_STORAGE_TO_REPAIR_ITEM;
						break;
					default:
						source.ThrowEnumException(typeof(eShopTradeResult), num2);
						break;
					}
				}
				obj.result = value;
				break;
			case 3:
				if (obj == null)
				{
					ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET aRCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET3 = new ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET();
					ProtoReader.NoteObject(aRCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET3, source);
					obj = aRCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET3;
				}
				obj.crystals = source.ReadUInt64();
				obj.crystalsSpecified = true;
				break;
			default:
				if (obj == null)
				{
					ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET aRCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET4 = new ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET();
					ProtoReader.NoteObject(aRCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET4, source);
					obj = aRCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET4;
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET aRCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET5 = new ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET();
			ProtoReader.NoteObject(aRCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET5, source);
			obj = aRCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET5;
		}
		return obj;
	}
	/// <summary>
	/// The sell request writes three unsigned varints in this order: transaction_id (field 1),
	/// item_id (field 2) and amount (field 3). All three are sent even when zero.
	/// </summary>
	private static void Write(ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET), obj.GetType());
		}
		uint value = obj.transaction_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(value, dest);
		ulong value2 = obj.item_id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteUInt64(value2, dest);
		ulong value3 = obj.amount;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteUInt64(value3, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Fields 1 to 3 each overwrite their member, and the last occurrence wins if one repeats.
	/// Unknown numbers are preserved through AppendExtensionData.
	/// </summary>
	private static ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET Read(ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET aRCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET = new ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET();
					ProtoReader.NoteObject(aRCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET, source);
					obj = aRCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET;
				}
				obj.transaction_id = source.ReadUInt32();
				break;
			case 2:
				if (obj == null)
				{
					ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET aRCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET2 = new ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET();
					ProtoReader.NoteObject(aRCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET2, source);
					obj = aRCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET2;
				}
				obj.item_id = source.ReadUInt64();
				break;
			case 3:
				if (obj == null)
				{
					ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET aRCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET3 = new ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET();
					ProtoReader.NoteObject(aRCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET3, source);
					obj = aRCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET3;
				}
				obj.amount = source.ReadUInt64();
				break;
			default:
				if (obj == null)
				{
					ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET aRCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET4 = new ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET();
					ProtoReader.NoteObject(aRCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET4, source);
					obj = aRCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET4;
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET aRCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET5 = new ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET();
			ProtoReader.NoteObject(aRCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET5, source);
			obj = aRCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET5;
		}
		return obj;
	}
	/// <summary>
	/// The AES acknowledgement writes transaction_id and a nested result enum whose members map to
	/// 1, 2 and 3 on the wire.
	/// </summary>
	private static void Write(ARCACLIENT_SYN_AES_ACK_PACKET obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(ARCACLIENT_SYN_AES_ACK_PACKET))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ARCACLIENT_SYN_AES_ACK_PACKET), obj.GetType());
		}
		uint value = obj.transaction_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(value, dest);
		ARCACLIENT_SYN_AES_ACK_PACKET.eResultCode value2 = obj.result;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		// SYN_SUCCESS is sent as 1, SYN_FAIL as 2 and SYN_FAIL_INVAILD_DATA as 3. Any other value
		// of the enum throws.
		switch (value2)
		{
		case ARCACLIENT_SYN_AES_ACK_PACKET.eResultCode.SYN_SUCCESS:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case ARCACLIENT_SYN_AES_ACK_PACKET.eResultCode.SYN_FAIL:
			ProtoWriter.WriteInt32(2, dest);
			break;
		case ARCACLIENT_SYN_AES_ACK_PACKET.eResultCode.SYN_FAIL_INVAILD_DATA:
			ProtoWriter.WriteInt32(3, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, value2);
			break;
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// The result is decoded through the same 1 to 3 table, inlined here rather than calling the
	/// standalone enum Read below.
	/// </summary>
	private static ARCACLIENT_SYN_AES_ACK_PACKET Read(ARCACLIENT_SYN_AES_ACK_PACKET obj, ProtoReader source)
	{
		ARCACLIENT_SYN_AES_ACK_PACKET.eResultCode value = default(ARCACLIENT_SYN_AES_ACK_PACKET.eResultCode);
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					ARCACLIENT_SYN_AES_ACK_PACKET aRCACLIENT_SYN_AES_ACK_PACKET = new ARCACLIENT_SYN_AES_ACK_PACKET();
					ProtoReader.NoteObject(aRCACLIENT_SYN_AES_ACK_PACKET, source);
					obj = aRCACLIENT_SYN_AES_ACK_PACKET;
				}
				obj.transaction_id = source.ReadUInt32();
				break;
			case 2:
				if (obj == null)
				{
					ARCACLIENT_SYN_AES_ACK_PACKET aRCACLIENT_SYN_AES_ACK_PACKET2 = new ARCACLIENT_SYN_AES_ACK_PACKET();
					ProtoReader.NoteObject(aRCACLIENT_SYN_AES_ACK_PACKET2, source);
					obj = aRCACLIENT_SYN_AES_ACK_PACKET2;
				}
				{
					int num2 = source.ReadInt32();
					switch (num2)
					{
					case 1:
						value = ARCACLIENT_SYN_AES_ACK_PACKET.eResultCode.SYN_SUCCESS;
						break;
					case 2:
						value = ARCACLIENT_SYN_AES_ACK_PACKET.eResultCode.SYN_FAIL;
						break;
					case 3:
						value = ARCACLIENT_SYN_AES_ACK_PACKET.eResultCode.SYN_FAIL_INVAILD_DATA;
						break;
					default:
						source.ThrowEnumException(typeof(ARCACLIENT_SYN_AES_ACK_PACKET.eResultCode), num2);
						break;
					}
				}
				obj.result = value;
				break;
			default:
				if (obj == null)
				{
					ARCACLIENT_SYN_AES_ACK_PACKET aRCACLIENT_SYN_AES_ACK_PACKET3 = new ARCACLIENT_SYN_AES_ACK_PACKET();
					ProtoReader.NoteObject(aRCACLIENT_SYN_AES_ACK_PACKET3, source);
					obj = aRCACLIENT_SYN_AES_ACK_PACKET3;
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			ARCACLIENT_SYN_AES_ACK_PACKET aRCACLIENT_SYN_AES_ACK_PACKET4 = new ARCACLIENT_SYN_AES_ACK_PACKET();
			ProtoReader.NoteObject(aRCACLIENT_SYN_AES_ACK_PACKET4, source);
			obj = aRCACLIENT_SYN_AES_ACK_PACKET4;
		}
		return obj;
	}
	/// <summary>
	/// This writes the enum by itself under field number 1, with the same 1 to 3 mapping the packet
	/// uses for its field 2.
	/// </summary>
	private static void Write(ARCACLIENT_SYN_AES_ACK_PACKET.eResultCode value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (value)
		{
		case ARCACLIENT_SYN_AES_ACK_PACKET.eResultCode.SYN_SUCCESS:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case ARCACLIENT_SYN_AES_ACK_PACKET.eResultCode.SYN_FAIL:
			ProtoWriter.WriteInt32(2, dest);
			break;
		case ARCACLIENT_SYN_AES_ACK_PACKET.eResultCode.SYN_FAIL_INVAILD_DATA:
			ProtoWriter.WriteInt32(3, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, value);
			break;
		}
	}
	/// <summary>
	/// The caller must already have consumed the field header, because this reads only the varint
	/// value. The incoming value is replaced on every mapped number, and any other number throws.
	/// </summary>
	private static ARCACLIENT_SYN_AES_ACK_PACKET.eResultCode Read(ARCACLIENT_SYN_AES_ACK_PACKET.eResultCode value, ProtoReader source)
	{
		int num = source.ReadInt32();
		switch (num)
		{
		case 1:
			value = ARCACLIENT_SYN_AES_ACK_PACKET.eResultCode.SYN_SUCCESS;
			break;
		case 2:
			value = ARCACLIENT_SYN_AES_ACK_PACKET.eResultCode.SYN_FAIL;
			break;
		case 3:
			value = ARCACLIENT_SYN_AES_ACK_PACKET.eResultCode.SYN_FAIL_INVAILD_DATA;
			break;
		default:
			source.ThrowEnumException(typeof(ARCACLIENT_SYN_AES_ACK_PACKET.eResultCode), num);
			break;
		}
		return value;
	}
	/// <summary>
	/// The AES request writes transaction_id, then aes_key (field 2) and iv (field 3) as
	/// length-delimited byte fields. Each array is skipped only when null; an empty array still
	/// produces a header with length 0.
	/// </summary>
	private static void Write(ARCACLIENT_SYN_AES_REQ_PACKET obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(ARCACLIENT_SYN_AES_REQ_PACKET))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ARCACLIENT_SYN_AES_REQ_PACKET), obj.GetType());
		}
		uint value = obj.transaction_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(value, dest);
		byte[] value2 = obj.aes_key;
		if (value2 != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteBytes(value2, dest);
		}
		byte[] value3 = obj.iv;
		if (value3 != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteBytes(value3, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	private static ARCACLIENT_SYN_AES_REQ_PACKET Read(ARCACLIENT_SYN_AES_REQ_PACKET obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					ARCACLIENT_SYN_AES_REQ_PACKET aRCACLIENT_SYN_AES_REQ_PACKET = new ARCACLIENT_SYN_AES_REQ_PACKET();
					ProtoReader.NoteObject(aRCACLIENT_SYN_AES_REQ_PACKET, source);
					obj = aRCACLIENT_SYN_AES_REQ_PACKET;
				}
				obj.transaction_id = source.ReadUInt32();
				break;
			case 2:
			{
				if (obj == null)
				{
					ARCACLIENT_SYN_AES_REQ_PACKET aRCACLIENT_SYN_AES_REQ_PACKET2 = new ARCACLIENT_SYN_AES_REQ_PACKET();
					ProtoReader.NoteObject(aRCACLIENT_SYN_AES_REQ_PACKET2, source);
					obj = aRCACLIENT_SYN_AES_REQ_PACKET2;
				}
				ARCACLIENT_SYN_AES_REQ_PACKET aRCACLIENT_SYN_AES_REQ_PACKET3 = obj;
				// ProtoReader.AppendBytes joins the incoming bytes onto the existing array. If obj
				// already held a key, or field 2 occurs twice, the result is the concatenation
				// rather than a replacement.
				byte[] value = ProtoReader.AppendBytes(obj.aes_key, source);
				if (value != null)
				{
					aRCACLIENT_SYN_AES_REQ_PACKET3.aes_key = value;
				}
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					ARCACLIENT_SYN_AES_REQ_PACKET aRCACLIENT_SYN_AES_REQ_PACKET4 = new ARCACLIENT_SYN_AES_REQ_PACKET();
					ProtoReader.NoteObject(aRCACLIENT_SYN_AES_REQ_PACKET4, source);
					obj = aRCACLIENT_SYN_AES_REQ_PACKET4;
				}
				ARCACLIENT_SYN_AES_REQ_PACKET aRCACLIENT_SYN_AES_REQ_PACKET5 = obj;
				// The iv field is handled the same way, so an existing iv array on a reused packet
				// grows instead of being overwritten.
				byte[] value2 = ProtoReader.AppendBytes(obj.iv, source);
				if (value2 != null)
				{
					aRCACLIENT_SYN_AES_REQ_PACKET5.iv = value2;
				}
				break;
			}
			default:
				if (obj == null)
				{
					ARCACLIENT_SYN_AES_REQ_PACKET aRCACLIENT_SYN_AES_REQ_PACKET6 = new ARCACLIENT_SYN_AES_REQ_PACKET();
					ProtoReader.NoteObject(aRCACLIENT_SYN_AES_REQ_PACKET6, source);
					obj = aRCACLIENT_SYN_AES_REQ_PACKET6;
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			ARCACLIENT_SYN_AES_REQ_PACKET aRCACLIENT_SYN_AES_REQ_PACKET7 = new ARCACLIENT_SYN_AES_REQ_PACKET();
			ProtoReader.NoteObject(aRCACLIENT_SYN_AES_REQ_PACKET7, source);
			obj = aRCACLIENT_SYN_AES_REQ_PACKET7;
		}
		return obj;
	}
	/// <summary>
	/// The TAM info acknowledgement writes transaction_id (field 1) and tam as an unsigned 64-bit
	/// varint (field 2). Both are always written, followed by any preserved unknown fields.
	/// </summary>
	private static void Write(ARCACLIENT_TAM_INFO_ACK_PACKET obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(ARCACLIENT_TAM_INFO_ACK_PACKET))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ARCACLIENT_TAM_INFO_ACK_PACKET), obj.GetType());
		}
		uint value = obj.transaction_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(value, dest);
		ulong value2 = obj.tam;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteUInt64(value2, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Field 2 is read as a 64-bit unsigned value, matching WriteUInt64 above. Other field numbers
	/// go to extension data, and an empty message still returns a new packet.
	/// </summary>
	private static ARCACLIENT_TAM_INFO_ACK_PACKET Read(ARCACLIENT_TAM_INFO_ACK_PACKET obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					ARCACLIENT_TAM_INFO_ACK_PACKET aRCACLIENT_TAM_INFO_ACK_PACKET = new ARCACLIENT_TAM_INFO_ACK_PACKET();
					ProtoReader.NoteObject(aRCACLIENT_TAM_INFO_ACK_PACKET, source);
					obj = aRCACLIENT_TAM_INFO_ACK_PACKET;
				}
				obj.transaction_id = source.ReadUInt32();
				break;
			case 2:
				if (obj == null)
				{
					ARCACLIENT_TAM_INFO_ACK_PACKET aRCACLIENT_TAM_INFO_ACK_PACKET2 = new ARCACLIENT_TAM_INFO_ACK_PACKET();
					ProtoReader.NoteObject(aRCACLIENT_TAM_INFO_ACK_PACKET2, source);
					obj = aRCACLIENT_TAM_INFO_ACK_PACKET2;
				}
				obj.tam = source.ReadUInt64();
				break;
			default:
				if (obj == null)
				{
					ARCACLIENT_TAM_INFO_ACK_PACKET aRCACLIENT_TAM_INFO_ACK_PACKET3 = new ARCACLIENT_TAM_INFO_ACK_PACKET();
					ProtoReader.NoteObject(aRCACLIENT_TAM_INFO_ACK_PACKET3, source);
					obj = aRCACLIENT_TAM_INFO_ACK_PACKET3;
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			ARCACLIENT_TAM_INFO_ACK_PACKET aRCACLIENT_TAM_INFO_ACK_PACKET4 = new ARCACLIENT_TAM_INFO_ACK_PACKET();
			ProtoReader.NoteObject(aRCACLIENT_TAM_INFO_ACK_PACKET4, source);
			obj = aRCACLIENT_TAM_INFO_ACK_PACKET4;
		}
		return obj;
	}
	/// <summary>
	/// The TAM info request carries only transaction_id as field 1, plus any extension data
	/// captured on the object.
	/// </summary>
	private static void Write(ARCACLIENT_TAM_INFO_REQ_PACKET obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(ARCACLIENT_TAM_INFO_REQ_PACKET))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ARCACLIENT_TAM_INFO_REQ_PACKET), obj.GetType());
		}
		uint value = obj.transaction_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(value, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}
}
