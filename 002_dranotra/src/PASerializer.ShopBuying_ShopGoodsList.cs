using System.Collections.Generic;

    public sealed partial class PASerializer : ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Decodes a buy-item acknowledgement into packet, or into a new instance when packet is
        /// null. Field 1 is transaction_id (uint32), 2 is the result code, 3 is the nested
        /// bought_item, and 4 is crystals (uint64); any other field number is kept as extension
        /// data. The method never returns null, because an instance is created after the loop if no
        /// field created one.
        /// </summary>
        private static dranotra.ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET Read(dranotra.ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET packet, ProtoBuf.ProtoReader reader) {
            // Holds the decoded result code between the switch below and its assignment to the
            // packet.
            dranotra.eShopTradeResult tmp = default(dranotra.eShopTradeResult);
            int field;
            // ReadFieldHeader returns the next field number, or 0 when the current message or
            // sub-item has no more fields, so a value of 0 or less ends the loop. Fields may
            // arrive in any order and may repeat; a repeated scalar field simply overwrites the
            // earlier value.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                // The nested tests act as a switch on the field number, with field 1 handled in
                // the final else branch.
                if (field != 1)
                {
                    if (field == 2)
                    {
                        // The packet is created only when a field actually needs it. NoteObject
                        // registers each newly built instance with the reader, as protobuf-net
                        // expects for objects it constructs during deserialisation. The same
                        // create-and-register step repeats in every branch, because any field may
                        // be the first one on the wire.
                        if (packet == null)
                        {
                            dranotra.ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET created = new dranotra.ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            packet = created;
                        }
                        dranotra.ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET target = packet;
                        // The result code travels as a plain varint. For example, wire value 129
                        // becomes (eShopTradeResult)129, while wire value 2 matches no case and
                        // goes to ThrowEnumException.
                        int resultValue = reader.ReadInt32();
                        switch (resultValue)
                        {
                            case 1:
                                tmp = (dranotra.eShopTradeResult)1;
                                break;
                            case 128:
                                tmp = (dranotra.eShopTradeResult)128;
                                break;
                            case 129:
                                tmp = (dranotra.eShopTradeResult)129;
                                break;
                            case 130:
                                tmp = (dranotra.eShopTradeResult)130;
                                break;
                            case 131:
                                tmp = (dranotra.eShopTradeResult)131;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(dranotra.eShopTradeResult), resultValue);
                                break;
                        }
                        // target is the same reference as packet, so this stores the code on the
                        // packet being built.
                        target.result = tmp;
                    } else if (field == 3)
                    {
                        if (packet == null)
                        {
                            dranotra.ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET created = new dranotra.ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            packet = created;
                        }
                        dranotra.ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET target = packet;
                        // The current bought_item is passed as the merge target. If field 3
                        // appears twice, the second occurrence is read against whatever the first
                        // one left there.
                        dranotra.ItemInfo bought_item = packet.bought_item;
                        // StartSubItem reads the length prefix and limits the reader to the nested
                        // message, so the nested Read stops at its end. EndSubItem must receive
                        // the same token to restore the outer limit; without it the outer loop
                        // would resume at the wrong position.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        dranotra.ItemInfo itemInfo = Read(bought_item, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // The stored item is replaced only by a non-null result, so a null return
                        // leaves any earlier value in place.
                        if (itemInfo != null)
                        {
                            target.bought_item = itemInfo;
                        }
                    } else if (field == 4)
                    {
                        if (packet == null)
                        {
                            dranotra.ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET created = new dranotra.ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            packet = created;
                        }
                        // The crystalsSpecified flag records that field 4 was present, which
                        // separates an explicit 0 from an absent field.
                        packet.crystals = reader.ReadUInt64();
                        packet.crystalsSpecified = true;
                    } else
                    {
                        if (packet == null)
                        {
                            dranotra.ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET created = new dranotra.ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            packet = created;
                        }
                        // AppendExtensionData stores the raw unknown field on the packet, so an
                        // unrecognised field number is carried along instead of being dropped or
                        // causing an error.
                        reader.AppendExtensionData(packet);
                    }
                }
                else
                {
                    if (packet == null)
                    {
                        dranotra.ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET created = new dranotra.ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    // Field 1 carries transaction_id as a uint32 varint.
                    packet.transaction_id = reader.ReadUInt32();
                }
            }
            // An empty message with a null input still yields a fresh, registered instance. A
            // non-null input with no fields is returned unchanged.
            if (packet == null)
            {
                dranotra.ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET created = new dranotra.ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                packet = created;
            }
            return packet;
        }
        /// <summary>
        /// Encodes a buy-item request as field 1 transaction_id (uint32), field 2 goods_index
        /// (uint32) and field 3 buying_amount (uint64), all as varints. The exact-type check
        /// rejects subclasses, whose extra members this overload would not write. No field is gated
        /// by a flag, so zeros are written too; for example, goods_index 0 still emits a header
        /// followed by a one-byte varint 0.
        /// </summary>
        private static void Write(dranotra.ARCACLIENT_SHOP_BUYING_ITEM_REQ_PACKET packet, ProtoBuf.ProtoWriter writer) {
            if (packet.GetType() != typeof(dranotra.ARCACLIENT_SHOP_BUYING_ITEM_REQ_PACKET))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_SHOP_BUYING_ITEM_REQ_PACKET), packet.GetType());
            }
            uint transactionId = packet.transaction_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(transactionId, writer);
            uint goodsIndex = packet.goods_index;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(goodsIndex, writer);
            ulong buyingAmount = packet.buying_amount;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt64(buyingAmount, writer);
            // Extension data goes after the known fields, re-emitting any unknown fields that an
            // earlier Read attached to this packet.
            ProtoBuf.ProtoWriter.AppendExtensionData(packet, writer);
        }
        /// <summary>
        /// Decodes a buy-item request using the same field numbers as its Write. A field other than
        /// 1, 2 or 3 becomes extension data, and the result is never null.
        /// </summary>
        private static dranotra.ARCACLIENT_SHOP_BUYING_ITEM_REQ_PACKET Read(dranotra.ARCACLIENT_SHOP_BUYING_ITEM_REQ_PACKET packet, ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                // Inverted tests route field 1 to the last else branch, field 2 to the one before
                // it, field 3 to the inner else, and everything else to extension data.
                if (field != 1)
                {
                    if (field != 2)
                    {
                        if (field != 3)
                        {
                            if (packet == null)
                            {
                                dranotra.ARCACLIENT_SHOP_BUYING_ITEM_REQ_PACKET created = new dranotra.ARCACLIENT_SHOP_BUYING_ITEM_REQ_PACKET();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                packet = created;
                            }
                            reader.AppendExtensionData(packet);
                        } else
                        {
                            if (packet == null)
                            {
                                dranotra.ARCACLIENT_SHOP_BUYING_ITEM_REQ_PACKET created = new dranotra.ARCACLIENT_SHOP_BUYING_ITEM_REQ_PACKET();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                packet = created;
                            }
                            // buying_amount is read as uint64, matching the WriteUInt64 on the
                            // write side; reading it with a narrower call would misread larger
                            // values.
                            packet.buying_amount = reader.ReadUInt64();
                        }
                    } else
                    {
                        if (packet == null)
                        {
                            dranotra.ARCACLIENT_SHOP_BUYING_ITEM_REQ_PACKET created = new dranotra.ARCACLIENT_SHOP_BUYING_ITEM_REQ_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            packet = created;
                        }
                        // goods_index is a uint32 varint.
                        packet.goods_index = reader.ReadUInt32();
                    }
                }
                else
                {
                    if (packet == null)
                    {
                        dranotra.ARCACLIENT_SHOP_BUYING_ITEM_REQ_PACKET created = new dranotra.ARCACLIENT_SHOP_BUYING_ITEM_REQ_PACKET();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    // Field 1 carries transaction_id as a uint32 varint.
                    packet.transaction_id = reader.ReadUInt32();
                }
            }
            // An empty message still produces an instance rather than null.
            if (packet == null)
            {
                dranotra.ARCACLIENT_SHOP_BUYING_ITEM_REQ_PACKET created = new dranotra.ARCACLIENT_SHOP_BUYING_ITEM_REQ_PACKET();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                packet = created;
            }
            // Returns the merged or newly created request.
            return packet;
        }
        /// <summary>
        /// Encodes an enchant acknowledgement in field order 1 to 7: transaction_id, result,
        /// repeated update_info_list, target_item_info, repeated use_item_info_list, then cost and
        /// crystals. The last two are written only when their Specified flags are set. The
        /// exact-type check rejects subclasses.
        /// </summary>
        private static void Write(dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET packet, ProtoBuf.ProtoWriter writer) {
            if (packet.GetType() != typeof(dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET), packet.GetType());
            }
            // Field 1 carries transaction_id as a uint32 varint and is written unconditionally.
            uint transactionId = packet.transaction_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(transactionId, writer);
            // The header for field 2 is written before the switch, so a value outside the allowed
            // set throws after the header is already in the output.
            dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode result = packet.result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            // Only values 1 and 128 to 131 are written; any other value goes to
            // ThrowEnumException. For example, 130 is written as the two-byte varint 0x82 0x01,
            // because it needs more than seven bits.
            switch (result)
            {
                case (dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode)1:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case (dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode)128:
                    ProtoBuf.ProtoWriter.WriteInt32(128, writer);
                    break;
                case (dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode)129:
                    ProtoBuf.ProtoWriter.WriteInt32(129, writer);
                    break;
                case (dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode)130:
                    ProtoBuf.ProtoWriter.WriteInt32(130, writer);
                    break;
                case (dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode)131:
                    ProtoBuf.ProtoWriter.WriteInt32(131, writer);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, result);
                    break;
            }
            // A null list writes nothing. An empty list also writes nothing, because the loop body
            // never runs, so on the wire the two cases look the same.
            List<dranotra.ItemUpdateInfo> update_info_list = packet.update_info_list;
            if (update_info_list != null)
            {
                // Elements are written unpacked: each one gets its own field-3 header with wire
                // type String (length-delimited), followed by its encoded body.
                List<dranotra.ItemUpdateInfo>.Enumerator enumerator = update_info_list.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    dranotra.ItemUpdateInfo itemUpdateInfo = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    // StartSubItem reserves room for the length prefix that EndSubItem fills in
                    // once the element's bytes are known, so the pair must bracket exactly one
                    // nested Write.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(itemUpdateInfo, writer);
                    // Overload resolution on ItemUpdateInfo selects that type's writer.
                    Write(itemUpdateInfo, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            dranotra.ItemInfo target_item_info = packet.target_item_info;
            // Field 4 is written only when target_item_info is non-null; a null item omits the
            // field entirely.
            if (target_item_info != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(target_item_info, writer);
                Write(target_item_info, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // Repeated field 5 follows the same unpacked, one-header-per-element layout as field
            // 3.
            List<dranotra.ItemInfo> use_item_info_list = packet.use_item_info_list;
            if (use_item_info_list != null)
            {
                List<dranotra.ItemInfo>.Enumerator enumerator2 = use_item_info_list.GetEnumerator();
                while (enumerator2.MoveNext())
                {
                    dranotra.ItemInfo itemInfo = enumerator2.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(itemInfo, writer);
                    Write(itemInfo, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Field 6 is gated by costSpecified rather than by the value, so cost 0 with the flag
            // set is written, while any cost with the flag clear is omitted. Read sets the flag
            // whenever field 6 arrives.
            if (packet.costSpecified)
            {
                ulong cost = packet.cost;
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt64(cost, writer);
            }
            // Field 7 uses the same flag rule with crystalsSpecified.
            if (packet.crystalsSpecified)
            {
                ulong crystals = packet.crystals;
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt64(crystals, writer);
            }
            // Unknown fields saved by an earlier Read are re-emitted after the known ones.
            ProtoBuf.ProtoWriter.AppendExtensionData(packet, writer);
        }
        /// <summary>
        /// Decodes an enchant acknowledgement using the field numbers of its Write, merging into
        /// packet when one is given. Fields 6 and 7 also set their Specified flags. Unknown field
        /// numbers become extension data, and the result is never null.
        /// </summary>
        private static dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET Read(dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET packet, ProtoBuf.ProtoReader reader) {
            // Holds the decoded result code from field 2 until it is stored on the packet.
            dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode tmp = default(dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode);
            int field;
            // A value of 0 or less from ReadFieldHeader means the message is finished.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                // The chain of inequality tests sends fields 1 to 7 to their branches, innermost
                // first for field 7. Anything past 7 reaches the extension-data branch.
                if (field != 1)
                {
                    if (field != 2)
                    {
                        if (field != 3)
                        {
                            if (field != 4)
                            {
                                if (field != 5)
                                {
                                    if (field != 6)
                                    {
                                        if (field != 7)
                                        {
                                            if (packet == null)
                                            {
                                                dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET created = new dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET();
                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                packet = created;
                                            }
                                            // An unrecognised field is stored raw on the packet,
                                            // so it survives a read and write round trip.
                                            reader.AppendExtensionData(packet);
                                        } else
                                        {
                                            if (packet == null)
                                            {
                                                dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET created = new dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET();
                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                packet = created;
                                            }
                                            packet.crystals = reader.ReadUInt64();
                                            // The flag marks field 7 as present, even when its
                                            // value is 0.
                                            packet.crystalsSpecified = true;
                                        }
                                    } else
                                    {
                                        if (packet == null)
                                        {
                                            dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET created = new dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET();
                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                            packet = created;
                                        }
                                        packet.cost = reader.ReadUInt64();
                                        // The flag marks field 6 as present, so the writer emits
                                        // cost again.
                                        packet.costSpecified = true;
                                    }
                                } else
                                {
                                    if (packet == null)
                                    {
                                        dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET created = new dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET();
                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                        packet = created;
                                    }
                                    List<dranotra.ItemInfo> list = packet.use_item_info_list;
                                    if (list == null)
                                    {
                                        list = new List<dranotra.ItemInfo>();
                                    }
                                    // The current field number is saved so that TryReadFieldHeader
                                    // below can keep consuming consecutive elements of the same
                                    // repeated field.
                                    int fieldNumber = reader.FieldNumber;
                                    do
                                    {
                                        // Each element is a length-delimited sub-item, bracketed
                                        // by StartSubItem and EndSubItem like any nested message.
                                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                        // Null is passed as the merge target, so no existing
                                        // element is reused as the starting point for this one.
                                        dranotra.ItemInfo item = Read((dranotra.ItemInfo)null, reader);
                                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                        list.Add(item);
                                    } while (reader.TryReadFieldHeader(fieldNumber));
                                }
                            } else
                            {
                                if (packet == null)
                                {
                                    dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET created = new dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET();
                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                    packet = created;
                                }
                                dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET target = packet;
                                // The current target_item_info is passed as the merge target, the
                                // same pattern as bought_item in the buy acknowledgement.
                                dranotra.ItemInfo target_item_info = packet.target_item_info;
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                dranotra.ItemInfo itemInfo = Read(target_item_info, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                // A null result leaves any existing target_item_info unchanged.
                                if (itemInfo != null)
                                {
                                    target.target_item_info = itemInfo;
                                }
                            }
                        } else
                        {
                            if (packet == null)
                            {
                                dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET created = new dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                packet = created;
                            }
                            List<dranotra.ItemUpdateInfo> list2 = packet.update_info_list;
                            if (list2 == null)
                            {
                                list2 = new List<dranotra.ItemUpdateInfo>();
                            }
                            // The field number is saved so that consecutive field-3 headers are
                            // consumed inside the do-while loop.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each ItemUpdateInfo element is read with a null merge target.
                                dranotra.ItemUpdateInfo item2 = Read((dranotra.ItemUpdateInfo)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list2.Add(item2);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                    } else
                    {
                        if (packet == null)
                        {
                            dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET created = new dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            packet = created;
                        }
                        dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET target = packet;
                        // The result code accepts only 1 and 128 to 131; for example, wire value
                        // 131 becomes (eResultCode)131, while 0 throws through ThrowEnumException.
                        int resultValue = reader.ReadInt32();
                        switch (resultValue)
                        {
                            case 1:
                                tmp = (dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode)1;
                                break;
                            case 128:
                                tmp = (dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode)128;
                                break;
                            case 129:
                                tmp = (dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode)129;
                                break;
                            case 130:
                                tmp = (dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode)130;
                                break;
                            case 131:
                                tmp = (dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode)131;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode), resultValue);
                                break;
                        }
                        target.result = tmp;
                    }
                }
                else
                {
                    if (packet == null)
                    {
                        dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET created = new dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    // Field 1 carries transaction_id as a uint32 varint.
                    packet.transaction_id = reader.ReadUInt32();
                }
            }
            // An input of null plus an empty message still yields a fresh, registered instance.
            if (packet == null)
            {
                dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET created = new dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                packet = created;
            }
            return packet;
        }
        /// <summary>
        /// Writes an eResultCode on its own, as field 1 followed by the varint value. The allowed
        /// set matches the packet writer: 1 and 128 to 131, with anything else going to
        /// ThrowEnumException after the header is written.
        /// </summary>
        private static void Write(dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode value, ProtoBuf.ProtoWriter writer) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch (value)
            {
                case (dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode)1:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case (dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode)128:
                    ProtoBuf.ProtoWriter.WriteInt32(128, writer);
                    break;
                case (dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode)129:
                    ProtoBuf.ProtoWriter.WriteInt32(129, writer);
                    break;
                case (dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode)130:
                    ProtoBuf.ProtoWriter.WriteInt32(130, writer);
                    break;
                case (dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode)131:
                    ProtoBuf.ProtoWriter.WriteInt32(131, writer);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        /// <summary>
        /// Reads one Int32 from the reader's current position without reading a field header, so
        /// the caller must already have consumed the header. The decoded value is validated against
        /// the same allowed set as in the packet reader.
        /// </summary>
        private static dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode Read(dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode value, ProtoBuf.ProtoReader reader) {
            // Starts at the enum default; a value outside the allowed set goes to
            // ThrowEnumException instead of being returned.
            dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode result = default(dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode);
            int resultValue = reader.ReadInt32();
            switch (resultValue)
            {
                case 1:
                    result = (dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode)1;
                    break;
                case 128:
                    result = (dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode)128;
                    break;
                case 129:
                    result = (dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode)129;
                    break;
                case 130:
                    result = (dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode)130;
                    break;
                case 131:
                    result = (dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode)131;
                    break;
                default:
                    reader.ThrowEnumException(typeof(dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET.eResultCode), resultValue);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Encodes an enchant request as field 1 transaction_id (uint32), field 2 target_item_id
        /// (uint64) and repeated field 3 material_items, followed by extension data. The exact-type
        /// check rejects subclasses.
        /// </summary>
        private static void Write(dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_REQ_PACKET packet, ProtoBuf.ProtoWriter writer) {
            if (packet.GetType() != typeof(dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_REQ_PACKET))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_REQ_PACKET), packet.GetType());
            }
            uint transactionId = packet.transaction_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(transactionId, writer);
            ulong targetItemId = packet.target_item_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt64(targetItemId, writer);
            // A null or empty material list writes nothing. Otherwise each MaterialItem gets its
            // own field-3 header and length-delimited body.
            List<dranotra.MaterialItem> material_items = packet.material_items;
            if (material_items != null)
            {
                List<dranotra.MaterialItem>.Enumerator enumerator = material_items.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    dranotra.MaterialItem materialItem = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    // The StartSubItem and EndSubItem pair frames one MaterialItem, so its length
                    // prefix matches exactly the bytes written by the nested Write.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(materialItem, writer);
                    Write(materialItem, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(packet, writer);
        }
        /// <summary>
        /// Decodes an enchant request using the field numbers of its Write. Unknown fields become
        /// extension data, and the result is never null.
        /// </summary>
        private static dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_REQ_PACKET Read(dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_REQ_PACKET packet, ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field != 1)
                {
                    if (field != 2)
                    {
                        if (field != 3)
                        {
                            if (packet == null)
                            {
                                dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_REQ_PACKET created = new dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_REQ_PACKET();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                packet = created;
                            }
                            reader.AppendExtensionData(packet);
                        } else
                        {
                            if (packet == null)
                            {
                                dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_REQ_PACKET created = new dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_REQ_PACKET();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                packet = created;
                            }
                            List<dranotra.MaterialItem> list = packet.material_items;
                            if (list == null)
                            {
                                list = new List<dranotra.MaterialItem>();
                            }
                            // The field number is saved so that consecutive field-3 headers are
                            // consumed inside the do-while loop.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each MaterialItem is read as its own sub-item with a null merge
                                // target.
                                dranotra.MaterialItem item = Read((dranotra.MaterialItem)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                    } else
                    {
                        if (packet == null)
                        {
                            dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_REQ_PACKET created = new dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_REQ_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            packet = created;
                        }
                        // target_item_id is read as uint64, matching its writer.
                        packet.target_item_id = reader.ReadUInt64();
                    }
                }
                else
                {
                    if (packet == null)
                    {
                        dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_REQ_PACKET created = new dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_REQ_PACKET();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    // Field 1 carries transaction_id as a uint32 varint.
                    packet.transaction_id = reader.ReadUInt32();
                }
            }
            // An empty message still produces an instance rather than null.
            if (packet == null)
            {
                dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_REQ_PACKET created = new dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_REQ_PACKET();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                packet = created;
            }
            return packet;
        }
        /// <summary>
        /// Encodes a goods-list acknowledgement as field 1 transaction_id followed by one
        /// length-delimited field-2 entry per GoodsInfo, then extension data. A null or empty
        /// goods_list emits no field 2 at all. The exact-type check rejects subclasses.
        /// </summary>
        private static void Write(dranotra.ARCACLIENT_SHOP_GOODS_LIST_ACK_PACKET packet, ProtoBuf.ProtoWriter writer) {
            if (packet.GetType() != typeof(dranotra.ARCACLIENT_SHOP_GOODS_LIST_ACK_PACKET))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_SHOP_GOODS_LIST_ACK_PACKET), packet.GetType());
            }
            uint transactionId = packet.transaction_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(transactionId, writer);
            List<dranotra.GoodsInfo> goods_list = packet.goods_list;
            if (goods_list != null)
            {
                List<dranotra.GoodsInfo>.Enumerator enumerator = goods_list.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    dranotra.GoodsInfo goodsInfo = enumerator.Current;
                    // Each goods entry carries its own header with wire type String, which is the
                    // unpacked repeated encoding the reader's do-while loop expects.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(goodsInfo, writer);
                    // Overload resolution on GoodsInfo selects that type's writer inside the
                    // sub-item frame.
                    Write(goodsInfo, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(packet, writer);
        }
        /// <summary>
        /// Decodes a goods-list acknowledgement: field 1 is transaction_id, field 2 is a run of
        /// GoodsInfo sub-items, and anything else becomes extension data. The result is never null.
        /// </summary>
        private static dranotra.ARCACLIENT_SHOP_GOODS_LIST_ACK_PACKET Read(dranotra.ARCACLIENT_SHOP_GOODS_LIST_ACK_PACKET packet, ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field != 1)
                {
                    if (field != 2)
                    {
                        if (packet == null)
                        {
                            dranotra.ARCACLIENT_SHOP_GOODS_LIST_ACK_PACKET created = new dranotra.ARCACLIENT_SHOP_GOODS_LIST_ACK_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            packet = created;
                        }
                        reader.AppendExtensionData(packet);
                    } else
                    {
                        if (packet == null)
                        {
                            dranotra.ARCACLIENT_SHOP_GOODS_LIST_ACK_PACKET created = new dranotra.ARCACLIENT_SHOP_GOODS_LIST_ACK_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            packet = created;
                        }
                        List<dranotra.GoodsInfo> list = packet.goods_list;
                        if (list == null)
                        {
                            list = new List<dranotra.GoodsInfo>();
                        }
                        // The field number is saved so that consecutive field-2 headers are
                        // consumed inside the do-while loop.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each GoodsInfo is read with a null merge target, inside its own
                            // StartSubItem and EndSubItem frame.
                            dranotra.GoodsInfo item = Read((dranotra.GoodsInfo)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                }
                else
                {
                    if (packet == null)
                    {
                        dranotra.ARCACLIENT_SHOP_GOODS_LIST_ACK_PACKET created = new dranotra.ARCACLIENT_SHOP_GOODS_LIST_ACK_PACKET();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    // Field 1 carries transaction_id as a uint32 varint.
                    packet.transaction_id = reader.ReadUInt32();
                }
            }
            if (packet == null)
            {
                dranotra.ARCACLIENT_SHOP_GOODS_LIST_ACK_PACKET created = new dranotra.ARCACLIENT_SHOP_GOODS_LIST_ACK_PACKET();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                packet = created;
            }
            return packet;
        }
        /// <summary>
        /// Encodes a goods-list request, which carries only field 1 transaction_id plus any
        /// extension data. The exact-type check rejects subclasses.
        /// </summary>
        private static void Write(dranotra.ARCACLIENT_SHOP_GOODS_LIST_REQ_PACKET packet, ProtoBuf.ProtoWriter writer) {
            if (packet.GetType() != typeof(dranotra.ARCACLIENT_SHOP_GOODS_LIST_REQ_PACKET))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_SHOP_GOODS_LIST_REQ_PACKET), packet.GetType());
            }
            uint transactionId = packet.transaction_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(transactionId, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(packet, writer);
        }
        /// <summary>
        /// Decodes a goods-list request. Only field 1 is known and every other field becomes
        /// extension data, so the packet round-trips even when fields are added on the other side.
        /// The result is never null.
        /// </summary>
        private static dranotra.ARCACLIENT_SHOP_GOODS_LIST_REQ_PACKET Read(dranotra.ARCACLIENT_SHOP_GOODS_LIST_REQ_PACKET packet, ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field != 1)
                {
                    if (packet == null)
                    {
                        dranotra.ARCACLIENT_SHOP_GOODS_LIST_REQ_PACKET created = new dranotra.ARCACLIENT_SHOP_GOODS_LIST_REQ_PACKET();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    // Unknown fields are stored on the packet and are re-emitted by the matching
                    // Write.
                    reader.AppendExtensionData(packet);
                } else
                {
                    if (packet == null)
                    {
                        dranotra.ARCACLIENT_SHOP_GOODS_LIST_REQ_PACKET created = new dranotra.ARCACLIENT_SHOP_GOODS_LIST_REQ_PACKET();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    packet.transaction_id = reader.ReadUInt32();
                }
            }
            // With no fields on the wire and a null input, a fresh registered instance is
            // returned.
            if (packet == null)
            {
                dranotra.ARCACLIENT_SHOP_GOODS_LIST_REQ_PACKET created = new dranotra.ARCACLIENT_SHOP_GOODS_LIST_REQ_PACKET();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                packet = created;
            }
            return packet;
        }
    }
