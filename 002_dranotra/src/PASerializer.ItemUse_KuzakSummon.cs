/*
 * Converts item-lock, item-use-to-target and summon request and acknowledgement packets to and
 * from the protobuf wire format, with a static Read or Write per message type plus a Write/Read
 * pair for each result enum. Each message Read loops over field headers until the reader reports
 * the end of the message. It creates the target object only when the first field arrives, or at
 * the end if there were no fields, and registers it with the reader before filling it. Each
 * message Write rejects subtypes, emits its fields in ascending field-number order, and ends by
 * appending the extension data gathered by Read, so unknown fields survive a read-then-write round
 * trip. Nested messages are framed with StartSubItem/EndSubItem and handed to the matching Read or
 * Write overload.
 */
using System;
using System.Collections.Generic;
using dranotra;
using ProtoBuf;
using ProtoBuf.Meta;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
public sealed partial class PASerializer : TypeModel
{
    // Serializer for arca.ARCACLIENT_ITEM_LOCK_REQ_PACKET
    private static ARCACLIENT_ITEM_LOCK_REQ_PACKET Read(ARCACLIENT_ITEM_LOCK_REQ_PACKET obj, ProtoReader source)
    {
        // Holds the number of the field just read; the switch below dispatches on it and every
        // case ends with continue, so the switch acts as the loop body.
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current message or length-limited sub-item,
        // which ends the loop; it also consumes the tag, so each case reads only the value that
        // follows.
        while((fieldNumber = source.ReadFieldHeader()) > 0)
            switch(fieldNumber)
            {
            case 1:
                // The object is allocated only if the caller passed null, so a caller-supplied
                // instance is merged into rather than replaced. NoteObject registers the fresh
                // instance with the reader before any of its fields are read.
                if (obj == null)
                {
                    var __obj = new ARCACLIENT_ITEM_LOCK_REQ_PACKET();
                    ProtoReader.NoteObject(__obj, source);
                    obj = __obj;
                }
                // Plain assignment, so if field 1 appears twice in the stream the last value wins.
                obj.transaction_id = source.ReadUInt32();
                continue;
            case 2:
                if (obj == null)
                {
                    var __obj = new ARCACLIENT_ITEM_LOCK_REQ_PACKET();
                    ProtoReader.NoteObject(__obj, source);
                    obj = __obj;
                }
                // The item id is read as an unsigned 64-bit varint, which can take up to ten bytes
                // on the wire.
                obj.item_id = source.ReadUInt64();
                continue;
            case 3:
                if (obj == null)
                {
                    var __obj = new ARCACLIENT_ITEM_LOCK_REQ_PACKET();
                    ProtoReader.NoteObject(__obj, source);
                    obj = __obj;
                }
                obj.is_lock = source.ReadBoolean();
                continue;
            // Any field number without its own case lands here, including numbers that a newer
            // message layout may add.
            default:
                if (obj == null)
                {
                    var __obj = new ARCACLIENT_ITEM_LOCK_REQ_PACKET();
                    ProtoReader.NoteObject(__obj, source);
                    obj = __obj;
                }

                // Unknown fields are stored on the object instead of being dropped, so a matching
                // Write can append them again.
                source.AppendExtensionData(obj);
                continue;
            }

        // Reached when the stream held no fields at all, for example a zero-length sub-item. A
        // default instance is still created, so this Read never returns null.
        if (obj == null)
        {
            var __obj = new ARCACLIENT_ITEM_LOCK_REQ_PACKET();
            ProtoReader.NoteObject(__obj, source);
            obj = __obj;
        }

        return obj;
    }

    // Serializer for arca.ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET
    private static void Write(ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET obj, ProtoWriter dest)
    {
        // Only the exact type is accepted; a derived instance throws instead of being serialized
        // under this layout.
        if (obj.GetType() != typeof(ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET))
            TypeModel.ThrowUnexpectedSubtype(typeof(ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET), obj.GetType());

        {
            // Written on every call, even when zero, because no default-value check guards it.
            // Field 1 with wire type Variant gives the tag byte (1<<3)|0 = 0x08, and a value of
            // 300 follows as the two varint bytes 0xAC 0x02.
            uint val = obj.transaction_id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(val, dest);
        }

        {
            ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult val = obj.result;
            // The header goes out before the switch checks the value. The tag is (2<<3)|0 = 0x10,
            // and the enum is written as its Int32 value.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            switch(val)
            {
            case ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_SUCCESS:
                ProtoWriter.WriteInt32((int)ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_SUCCESS, dest);
                break;
            case ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_FAIL:
                ProtoWriter.WriteInt32((int)ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_FAIL, dest);
                break;
            case ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_FAIL_INVALID_ITEM_ID:
                ProtoWriter.WriteInt32((int)ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_FAIL_INVALID_ITEM_ID, dest);
                break;
            case ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_FAIL_USE_CONDTION_CHECK_FAIL:
                ProtoWriter.WriteInt32((int)ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_FAIL_USE_CONDTION_CHECK_FAIL, dest);
                break;
            // Any integer cast into eUseResult that is not one of the four declared members ends
            // up here and throws.
            default:
                ProtoWriter.ThrowEnumException(dest, val);
                break;
            }
        }

        // Field 3 is optional. It is written only when the Specified flag is set, and Read sets
        // that flag whenever field 3 is present, so a read-then-write round trip keeps the field's
        // absence.
        if (obj.is_effectiveSpecified)
        {
            bool val = obj.is_effective;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(val, dest);
        }

        {
            // A null list and an empty list both write nothing for field 4.
            var list = obj.update_info_list;
            if (list != null)
                foreach(var subItem in list)
                {
                    // Each element becomes its own field-4 entry with tag (4<<3)|2 = 0x22, not one
                    // packed block, so the matching Read sees a run of repeated headers.
                    ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                    // StartSubItem opens a length-delimited region that EndSubItem closes and
                    // sizes. The two calls must pair in nesting order around the nested Write.
                    var token = ProtoWriter.StartSubItem(subItem, dest);
                    Write(subItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
        }

        {
            // A null nested message is skipped entirely, so a reader that merges into an existing
            // object keeps its previous target_item_info.
            var subItem = obj.target_item_info;
            if (subItem != null)
            {
                // Tag (5<<3)|2 = 0x2A marks a length-delimited nested ItemInfo.
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                var token = ProtoWriter.StartSubItem(subItem, dest);
                Write(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }

        {
            var subItem = obj.use_item_info;
            if (subItem != null)
            {
                // Tag 0x32 for field 6; this uses the same ItemInfo Write overload as field 5.
                ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                var token = ProtoWriter.StartSubItem(subItem, dest);
                Write(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }

        {
            var subItem = obj.account_grade;
            if (subItem != null)
            {
                // Tag 0x3A for field 7. The nested value is written through the ArcaAccountGrade
                // overload chosen by the static type of subItem.
                ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                var token = ProtoWriter.StartSubItem(subItem, dest);
                Write(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }

        // Extension data goes last, after all known fields, so re-emitted unknown fields follow
        // the declared ones.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    // Serializer for arca.ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET
    private static ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET Read(ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET obj, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
            switch(fieldNumber)
            {
            case 1:
                if (obj == null)
                {
                    var __obj = new ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET();
                    ProtoReader.NoteObject(__obj, source);
                    obj = __obj;
                }
                obj.transaction_id = source.ReadUInt32();
                continue;
            case 2:
                if (obj == null)
                {
                    var __obj = new ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET();
                    ProtoReader.NoteObject(__obj, source);
                    obj = __obj;
                }
                {
                    var __field = obj;
                    // The raw Int32 is mapped member by member instead of being cast directly, so
                    // only the four declared values can end up in result.
                    int __raw = source.ReadInt32();
                    switch(__raw)
                    {
                    case (int)ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_SUCCESS:
                        __field.result = ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_SUCCESS;
                        break;
                    case (int)ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_FAIL:
                        __field.result = ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_FAIL;
                        break;
                    case (int)ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_FAIL_INVALID_ITEM_ID:
                        __field.result = ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_FAIL_INVALID_ITEM_ID;
                        break;
                    case (int)ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_FAIL_USE_CONDTION_CHECK_FAIL:
                        __field.result = ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_FAIL_USE_CONDTION_CHECK_FAIL;
                        break;
                    default:
                        // An integer outside the declared members throws here, which aborts the
                        // whole packet read rather than storing an undeclared enum value.
                        source.ThrowEnumException(typeof(ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult), __raw);
                        break;
                    }
                }
                continue;
            case 3:
                if (obj == null)
                {
                    var __obj = new ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET();
                    ProtoReader.NoteObject(__obj, source);
                    obj = __obj;
                }
                // The flag is set next to the value so that Write will emit field 3 again,
                // including a false value that was explicitly present.
                obj.is_effective = source.ReadBoolean();
                obj.is_effectiveSpecified = true;
                continue;
            case 4:
                if (obj == null)
                {
                    var __obj = new ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET();
                    ProtoReader.NoteObject(__obj, source);
                    obj = __obj;
                }
                {
                    // The list already on the object, if any, is what receives the decoded
                    // elements below.
                    var list = obj.update_info_list;
                    if (list == null)
                        list = new List<ItemUpdateInfo>();
                    // num is the field number just consumed, which is 4 here. The do/while reads
                    // the element whose header is already consumed, then TryReadFieldHeader
                    // consumes the next header only if it is also field 4, so a run of consecutive
                    // entries is drained in one pass while other fields fall back to the outer
                    // loop.
                    int num = source.FieldNumber;
                    do
                    {
                        // Each element is length-delimited, so the token bounds the nested Read to
                        // that element's bytes and EndSubItem checks that it ended where expected.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Passing null makes each element a new ItemUpdateInfo instead of a merge
                        // into an earlier one.
                        var arg = Read((ItemUpdateInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(arg);
                    } while(source.TryReadFieldHeader(num));
                }
                continue;
            case 5:
                if (obj == null)
                {
                    var __obj = new ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET();
                    ProtoReader.NoteObject(__obj, source);
                    obj = __obj;
                }
                {
                    var __field = obj;
                    // The current target_item_info is passed in so that, if field 5 appears more
                    // than once, later occurrences merge into the same instance.
                    var existingVal = obj.target_item_info;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    var newVal = Read((ItemInfo)existingVal, source);
                    ProtoReader.EndSubItem(token, source);
                    // The field is replaced only when the nested Read yields an object, so a null
                    // result keeps the existing value.
                    if (newVal != null)
                        __field.target_item_info = newVal;
                }
                continue;
            case 6:
                if (obj == null)
                {
                    var __obj = new ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET();
                    ProtoReader.NoteObject(__obj, source);
                    obj = __obj;
                }
                {
                    var __field = obj;
                    // Same merge-in-place handling as field 5, applied to use_item_info.
                    var existingVal = obj.use_item_info;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    var newVal = Read((ItemInfo)existingVal, source);
                    ProtoReader.EndSubItem(token, source);
                    if (newVal != null)
                        __field.use_item_info = newVal;
                }
                continue;
            case 7:
                if (obj == null)
                {
                    var __obj = new ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET();
                    ProtoReader.NoteObject(__obj, source);
                    obj = __obj;
                }
                {
                    var __field = obj;
                    // Merge-in-place as for fields 5 and 6, but the cast selects the
                    // ArcaAccountGrade Read overload.
                    var existingVal = obj.account_grade;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    var newVal = Read((ArcaAccountGrade)existingVal, source);
                    ProtoReader.EndSubItem(token, source);
                    if (newVal != null)
                        __field.account_grade = newVal;
                }
                continue;
            default:
                if (obj == null)
                {
                    var __obj = new ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET();
                    ProtoReader.NoteObject(__obj, source);
                    obj = __obj;
                }

                // Unknown fields of the acknowledgement are kept as extension data in the same way
                // as for the lock request.
                source.AppendExtensionData(obj);
                continue;
            }

        if (obj == null)
        {
            var __obj = new ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET();
            ProtoReader.NoteObject(__obj, source);
            obj = __obj;
        }

        return obj;
    }

    // Serializer for ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult
    private static void Write(ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult val, ProtoWriter dest)
    {
        // Unlike the inline field-2 write in the packet serializer, this overload writes its own
        // field-1 header (tag 0x08) before the value.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch(val)
        {
        case ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_SUCCESS:
            ProtoWriter.WriteInt32((int)ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_SUCCESS, dest);
            break;
        case ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_FAIL:
            ProtoWriter.WriteInt32((int)ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_FAIL, dest);
            break;
        case ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_FAIL_INVALID_ITEM_ID:
            ProtoWriter.WriteInt32((int)ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_FAIL_INVALID_ITEM_ID, dest);
            break;
        case ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_FAIL_USE_CONDTION_CHECK_FAIL:
            ProtoWriter.WriteInt32((int)ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_FAIL_USE_CONDTION_CHECK_FAIL, dest);
            break;
        // Values outside the four declared members throw; nothing is written after the header.
        default:
            ProtoWriter.ThrowEnumException(dest, val);
            break;
        }
    }
    // Serializer for ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult
    private static ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult Read(ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult value, ProtoReader source)
    {
        // __value starts at the enum default, but every path that does not throw assigns a
        // declared member, so the value returned is always one of the four.
        ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult __value = default(ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult);
        // Only the value is read here, no header, so the reader must already be positioned after
        // the field tag.
        int __raw = source.ReadInt32();
        switch(__raw)
        {
        case (int)ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_SUCCESS:
            __value = ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_SUCCESS;
            break;
        case (int)ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_FAIL:
            __value = ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_FAIL;
            break;
        case (int)ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_FAIL_INVALID_ITEM_ID:
            __value = ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_FAIL_INVALID_ITEM_ID;
            break;
        case (int)ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_FAIL_USE_CONDTION_CHECK_FAIL:
            __value = ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult.USE_FAIL_USE_CONDTION_CHECK_FAIL;
            break;
        default:
            source.ThrowEnumException(typeof(ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult), __raw);
            break;
        }
        return __value;
    }

    // Serializer for arca.ARCACLIENT_ITEM_USE_TO_TARGET_REQ_PACKET
    private static void Write(ARCACLIENT_ITEM_USE_TO_TARGET_REQ_PACKET obj, ProtoWriter dest)
    {
        // Exact-type check as in the acknowledgement Write; a subtype throws before any bytes are
        // written.
        if (obj.GetType() != typeof(ARCACLIENT_ITEM_USE_TO_TARGET_REQ_PACKET))
            TypeModel.ThrowUnexpectedSubtype(typeof(ARCACLIENT_ITEM_USE_TO_TARGET_REQ_PACKET), obj.GetType());

        {
            uint val = obj.transaction_id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(val, dest);
        }

        {
            // No field 2 is emitted: item_id goes out as field 3 (tag 0x18) and target_item_id as
            // field 4 (tag 0x20). The matching Read uses the same numbering.
            ulong val = obj.item_id;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt64(val, dest);
        }

        {
            // Both ids are unsigned 64-bit varints and are written even when zero.
            ulong val = obj.target_item_id;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteUInt64(val, dest);
        }

        // Any field 2 kept from an earlier Read comes back out here as extension data, since there
        // is no declared member for it.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    // Serializer for arca.ARCACLIENT_ITEM_USE_TO_TARGET_REQ_PACKET
    private static ARCACLIENT_ITEM_USE_TO_TARGET_REQ_PACKET Read(ARCACLIENT_ITEM_USE_TO_TARGET_REQ_PACKET obj, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
            switch(fieldNumber)
            {
            case 1:
                if (obj == null)
                {
                    var __obj = new ARCACLIENT_ITEM_USE_TO_TARGET_REQ_PACKET();
                    ProtoReader.NoteObject(__obj, source);
                    obj = __obj;
                }
                obj.transaction_id = source.ReadUInt32();
                continue;
            // Field 2 has no case in this switch, so an incoming field 2 falls to the default
            // branch and is stored as extension data.
            case 3:
                if (obj == null)
                {
                    var __obj = new ARCACLIENT_ITEM_USE_TO_TARGET_REQ_PACKET();
                    ProtoReader.NoteObject(__obj, source);
                    obj = __obj;
                }
                obj.item_id = source.ReadUInt64();
                continue;
            case 4:
                if (obj == null)
                {
                    var __obj = new ARCACLIENT_ITEM_USE_TO_TARGET_REQ_PACKET();
                    ProtoReader.NoteObject(__obj, source);
                    obj = __obj;
                }
                // Plain assignment, so a repeated field 4 keeps only the last id read.
                obj.target_item_id = source.ReadUInt64();
                continue;
            default:
                if (obj == null)
                {
                    var __obj = new ARCACLIENT_ITEM_USE_TO_TARGET_REQ_PACKET();
                    ProtoReader.NoteObject(__obj, source);
                    obj = __obj;
                }

                source.AppendExtensionData(obj);
                continue;
            }

        // A request with no fields still produces a new instance whose ids keep their default
        // values.
        if (obj == null)
        {
            var __obj = new ARCACLIENT_ITEM_USE_TO_TARGET_REQ_PACKET();
            ProtoReader.NoteObject(__obj, source);
            obj = __obj;
        }

        return obj;
    }

    // Serializer for arca.ARCACLIENT_KUZAK_SUMMON_ACK_PACKET
    private static void Write(ARCACLIENT_KUZAK_SUMMON_ACK_PACKET obj, ProtoWriter dest)
    {
        // Exact-type check; the summon acknowledgement layout has fields 1 to 4.
        if (obj.GetType() != typeof(ARCACLIENT_KUZAK_SUMMON_ACK_PACKET))
            TypeModel.ThrowUnexpectedSubtype(typeof(ARCACLIENT_KUZAK_SUMMON_ACK_PACKET), obj.GetType());

        {
            uint val = obj.transaction_id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(val, dest);
        }

        {
            ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult val = obj.result;
            // Tag 0x10, followed by the Int32 value of one of the three declared summon results.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            switch(val)
            {
            case ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult.SUMMON_SUCCESS:
                ProtoWriter.WriteInt32((int)ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult.SUMMON_SUCCESS, dest);
                break;
            case ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult.SUMMON_FAIL:
                ProtoWriter.WriteInt32((int)ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult.SUMMON_FAIL, dest);
                break;
            case ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult.SUMMON_FAIL_NOT_ENOUGH_GEM:
                ProtoWriter.WriteInt32((int)ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult.SUMMON_FAIL_NOT_ENOUGH_GEM, dest);
                break;
            // Any other value throws after the field-2 header has been written.
            default:
                ProtoWriter.ThrowEnumException(dest, val);
                break;
            }
        }

        {
            // The reward is an optional nested ItemInfo under field 3 (tag 0x1A); null skips it.
            var subItem = obj.reward_item;
            if (subItem != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                var token = ProtoWriter.StartSubItem(subItem, dest);
                Write(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }

        // perfect_gems is written only when its Specified flag is set; Read sets that flag when
        // field 4 arrives, so presence survives a round trip.
        if (obj.perfect_gemsSpecified)
        {
            uint val = obj.perfect_gems;
            // Tag (4<<3)|0 = 0x20, followed by a uint32 varint.
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(val, dest);
        }

        // Preserved unknown fields are appended after field 4.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    // Serializer for arca.ARCACLIENT_KUZAK_SUMMON_ACK_PACKET
    private static ARCACLIENT_KUZAK_SUMMON_ACK_PACKET Read(ARCACLIENT_KUZAK_SUMMON_ACK_PACKET obj, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
            switch(fieldNumber)
            {
            case 1:
                if (obj == null)
                {
                    var __obj = new ARCACLIENT_KUZAK_SUMMON_ACK_PACKET();
                    ProtoReader.NoteObject(__obj, source);
                    obj = __obj;
                }
                obj.transaction_id = source.ReadUInt32();
                continue;
            case 2:
                if (obj == null)
                {
                    var __obj = new ARCACLIENT_KUZAK_SUMMON_ACK_PACKET();
                    ProtoReader.NoteObject(__obj, source);
                    obj = __obj;
                }
                {
                    var __field = obj;
                    // Explicit member-by-member mapping, as in the use-result case; only the three
                    // declared values are accepted.
                    int __raw = source.ReadInt32();
                    switch(__raw)
                    {
                    case (int)ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult.SUMMON_SUCCESS:
                        __field.result = ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult.SUMMON_SUCCESS;
                        break;
                    case (int)ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult.SUMMON_FAIL:
                        __field.result = ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult.SUMMON_FAIL;
                        break;
                    case (int)ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult.SUMMON_FAIL_NOT_ENOUGH_GEM:
                        __field.result = ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult.SUMMON_FAIL_NOT_ENOUGH_GEM;
                        break;
                    default:
                        // An undeclared integer throws and ends the read of this packet.
                        source.ThrowEnumException(typeof(ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult), __raw);
                        break;
                    }
                }
                continue;
            case 3:
                if (obj == null)
                {
                    var __obj = new ARCACLIENT_KUZAK_SUMMON_ACK_PACKET();
                    ProtoReader.NoteObject(__obj, source);
                    obj = __obj;
                }
                {
                    var __field = obj;
                    // An existing reward_item is passed in and merged, so repeated field-3
                    // occurrences build up one ItemInfo.
                    var existingVal = obj.reward_item;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    var newVal = Read((ItemInfo)existingVal, source);
                    ProtoReader.EndSubItem(token, source);
                    if (newVal != null)
                        __field.reward_item = newVal;
                }
                continue;
            case 4:
                if (obj == null)
                {
                    var __obj = new ARCACLIENT_KUZAK_SUMMON_ACK_PACKET();
                    ProtoReader.NoteObject(__obj, source);
                    obj = __obj;
                }
                // Value and presence flag are set together so that Write reproduces field 4
                // exactly.
                obj.perfect_gems = source.ReadUInt32();
                obj.perfect_gemsSpecified = true;
                continue;
            default:
                if (obj == null)
                {
                    var __obj = new ARCACLIENT_KUZAK_SUMMON_ACK_PACKET();
                    ProtoReader.NoteObject(__obj, source);
                    obj = __obj;
                }

                // Unknown field numbers are kept for re-emission by Write.
                source.AppendExtensionData(obj);
                continue;
            }

        // Reached only if the stream was empty and the caller passed null; the result is a default
        // summon acknowledgement.
        if (obj == null)
        {
            var __obj = new ARCACLIENT_KUZAK_SUMMON_ACK_PACKET();
            ProtoReader.NoteObject(__obj, source);
            obj = __obj;
        }

        return obj;
    }

    // Serializer for ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult
    private static void Write(ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult val, ProtoWriter dest)
    {
        // Writes its own field-1 header before the value, as the use-result overload does.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch(val)
        {
        case ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult.SUMMON_SUCCESS:
            ProtoWriter.WriteInt32((int)ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult.SUMMON_SUCCESS, dest);
            break;
        case ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult.SUMMON_FAIL:
            ProtoWriter.WriteInt32((int)ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult.SUMMON_FAIL, dest);
            break;
        case ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult.SUMMON_FAIL_NOT_ENOUGH_GEM:
            ProtoWriter.WriteInt32((int)ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult.SUMMON_FAIL_NOT_ENOUGH_GEM, dest);
            break;
        // Values outside the three declared members throw after the header.
        default:
            ProtoWriter.ThrowEnumException(dest, val);
            break;
        }
    }
    // Serializer for ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult
    private static ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult Read(ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult value, ProtoReader source)
    {
        // The default is overwritten on every path that returns, because the default branch
        // throws.
        ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult __value = default(ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult);
        // Reads a bare Int32 with no header, so the caller must already have consumed the tag.
        int __raw = source.ReadInt32();
        switch(__raw)
        {
        case (int)ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult.SUMMON_SUCCESS:
            __value = ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult.SUMMON_SUCCESS;
            break;
        case (int)ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult.SUMMON_FAIL:
            __value = ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult.SUMMON_FAIL;
            break;
        case (int)ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult.SUMMON_FAIL_NOT_ENOUGH_GEM:
            __value = ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult.SUMMON_FAIL_NOT_ENOUGH_GEM;
            break;
        default:
            source.ThrowEnumException(typeof(ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult), __raw);
            break;
        }
        return __value;
    }

    // Serializer for arca.ARCACLIENT_KUZAK_SUMMON_REQ_PACKET
    private static void Write(ARCACLIENT_KUZAK_SUMMON_REQ_PACKET obj, ProtoWriter dest)
    {
        // Exact-type check; subtypes throw before output begins.
        if (obj.GetType() != typeof(ARCACLIENT_KUZAK_SUMMON_REQ_PACKET))
            TypeModel.ThrowUnexpectedSubtype(typeof(ARCACLIENT_KUZAK_SUMMON_REQ_PACKET), obj.GetType());

        {
            uint val = obj.transaction_id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(val, dest);
        }

        {
            // Field 2 with tag 0x10 carries the character id as a uint64 varint, written even when
            // zero.
            ulong val = obj.arca_character_id;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt64(val, dest);
        }

        // Extension data kept from an earlier Read is appended after field 2.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    // Serializer for arca.ARCACLIENT_KUZAK_SUMMON_REQ_PACKET
    private static ARCACLIENT_KUZAK_SUMMON_REQ_PACKET Read(ARCACLIENT_KUZAK_SUMMON_REQ_PACKET obj, ProtoReader source)
    {
        int fieldNumber;
        // Each field header is read in turn until the reader returns 0 at the end of the message.
        while((fieldNumber = source.ReadFieldHeader()) > 0)
            switch(fieldNumber)
            {
            case 1:
                if (obj == null)
                {
                    var __obj = new ARCACLIENT_KUZAK_SUMMON_REQ_PACKET();
                    ProtoReader.NoteObject(__obj, source);
                    obj = __obj;
                }
                obj.transaction_id = source.ReadUInt32();
                continue;
            case 2:
                if (obj == null)
                {
                    var __obj = new ARCACLIENT_KUZAK_SUMMON_REQ_PACKET();
                    ProtoReader.NoteObject(__obj, source);
                    obj = __obj;
                }
                // Last occurrence wins if field 2 is repeated in the stream.
                obj.arca_character_id = source.ReadUInt64();
                continue;
            default:
                if (obj == null)
                {
                    var __obj = new ARCACLIENT_KUZAK_SUMMON_REQ_PACKET();
                    ProtoReader.NoteObject(__obj, source);
                    obj = __obj;
                }

                // Unknown fields of the summon request are stored rather than dropped.
                source.AppendExtensionData(obj);
                continue;
            }

        // With no fields present, the caller still gets an instance with transaction_id and
        // arca_character_id at their defaults.
        if (obj == null)
        {
            var __obj = new ARCACLIENT_KUZAK_SUMMON_REQ_PACKET();
            ProtoReader.NoteObject(__obj, source);
            obj = __obj;
        }

        return obj;
    }
}
