/*
 * Converts game network packet objects to and from the protocol-buffer wire format through
 * protobuf-net's low-level ProtoReader and ProtoWriter. Each packet type has a Write that emits
 * its known fields in field-number order and then any stored extension data. Each packet type has
 * a matching Read that loops over field headers, fills the object field by field and keeps unknown
 * fields as extension data. Nested messages and repeated entries are framed by
 * StartSubItem/EndSubItem and delegated to the Read or Write overload for their own type. Enum
 * fields are translated through explicit case tables, so only listed wire numbers are accepted in
 * either direction.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

using dranotra;
    
    public sealed partial class PASerializer : TypeModel
    {
        
        /// <summary>
        /// Decodes a finish-boss-stage request from the current message scope. It either merges
        /// into the passed object or creates one on demand, and returns it. The reader must already
        /// be positioned at the message's first field, inside a sub-item if the message is nested.
        /// Field 1 is transaction_id, field 2 is instance_boss_stage_id, field 3 is the nested
        /// request_reward and field 4 is play_result. Any other field number goes to extension
        /// data.
        /// </summary>
        private static dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET Read(dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET obj, ProtoReader reader)
        {
            // Scratch enum shared by all iterations. It is overwritten on every field-4 hit, so
            // when field 4 repeats, the last occurrence wins.
            dranotra.eBossStagePlayResult playResult = default;
            int field;
            // ReadFieldHeader returns 0 at the end of the message or the enclosing sub-item, which
            // ends the loop. A field that appears twice is simply read twice, and scalar values
            // are overwritten by the later one.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                // The nested ifs act as a switch on the field number. Each branch creates the
                // target object lazily, so the object is only built once there is something to put
                // in it.
                if (field != 1)
                {
                    if (field != 2)
                    {
                        if (field != 3)
                        {
                            if (field != 4)
                            {
                                // The field number is unknown to this type. Its raw bytes are kept
                                // on the object rather than skipped, so Write can emit them again
                                // through AppendExtensionData.
                                if (obj == null)
                                {
                                    dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET created = new dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET();
                                    // NoteObject registers the new instance with the reader before
                                    // any field is stored. This lets protobuf-net resolve
                                    // references to it if reference tracking is in use. The same
                                    // create-and-note step repeats in every branch.
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                reader.AppendExtensionData(obj);
                            }
                            else
                            {
                                if (obj == null)
                                {
                                    dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET created = new dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET target = obj;
                                // The enum travels as a plain int32 varint. It is mapped below by
                                // explicit comparisons rather than by a cast, because the wire
                                // numbers are not checked to match the C# enum values. For
                                // example, wire 4 maps to END_TIME_EXPIRED and wire 3 maps to
                                // FAIL.
                                int value = reader.ReadInt32();
                                if (value != 0)
                                {
                                    if (value != 1)
                                    {
                                        if (value != 2)
                                        {
                                            if (value != 4)
                                            {
                                                if (value != 3)
                                                {
                                                    if (value != 5)
                                                    {
                                                        if (value != 7)
                                                        {
                                                            // Only wire values 0, 1, 2, 3, 4, 5 and 7 are
                                                            // accepted. Any other value, such as 6 or a negative
                                                            // number, raises an enum exception from the reader
                                                            // and aborts the whole decode.
                                                            reader.ThrowEnumException(typeof(dranotra.eBossStagePlayResult), value);
                                                        }
                                                        else
                                                        {
                                                            playResult = dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_LATE_CHECK;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        playResult = dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_RETIRE;
                                                    }
                                                }
                                                else
                                                {
                                                    playResult = dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_FAIL;
                                                }
                                            }
                                            else
                                            {
                                                playResult = dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_END_TIME_EXPIRED;
                                            }
                                        }
                                        else
                                        {
                                            playResult = dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_STOP;
                                        }
                                    }
                                    else
                                    {
                                        playResult = dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_WIN;
                                    }
                                }
                                else
                                {
                                    playResult = dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_LOSE;
                                }
                                // The decoded value is only assigned after the mapping above
                                // succeeds, so an unmapped value never reaches the object.
                                target.play_result = playResult;
                                // The Specified flag is set only when field 4 is actually present
                                // in the data. A message without field 4 leaves play_result and
                                // its flag as they were on the incoming object, or at their
                                // defaults on a new one.
                                obj.play_resultSpecified = true;
                            }
                        }
                        else
                        {
                            if (obj == null)
                            {
                                dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET created = new dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET target = obj;
                            // The existing nested object is passed in, so a repeated field 3
                            // merges into the first one instead of replacing it, as protobuf merge
                            // semantics require.
                            dranotra.RequestBossStageReward requestReward = obj.request_reward;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // StartSubItem reads the length prefix and limits the nested Read to
                            // that many bytes. EndSubItem must follow to restore the outer limit,
                            // otherwise the remaining outer fields would be misread.
                            dranotra.RequestBossStageReward readReward = Read(requestReward, reader);
                            ProtoReader.EndSubItem(token, reader);
                            // The property is only assigned when the nested Read returns an
                            // object. A null result leaves any previous value in place.
                            if (readReward != null)
                            {
                                target.request_reward = readReward;
                            }
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET created = new dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // The value is a 64-bit unsigned varint. A value near ulong.MaxValue takes
                        // ten bytes on the wire but still decodes exactly.
                        obj.instance_boss_stage_id = reader.ReadUInt64();
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET created = new dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // transaction_id is a uint32 varint. As with the other scalars, a later
                    // duplicate field 1 overwrites an earlier one.
                    obj.transaction_id = reader.ReadUInt32();
                }
            }
            // An empty message, with no fields before the end marker, still yields a fresh
            // registered instance. Callers therefore get a non-null object even for zero-length
            // input when null was passed in.
            if (obj == null)
            {
                dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET created = new dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Encodes a hunting-info response in field order: transaction_id as field 1, each
        /// HuntingInfo entry as its own field 2 and server_time as field 3, followed by any
        /// extension data captured on read.
        /// </summary>
        private static void Write(dranotra.ARCACLIENT_HUNTING_INFO_ACK_PACKET obj, ProtoWriter writer)
        {
            // Only the exact type is serialized here. A subclass instance throws, because its
            // extra members have no field numbers in this layout and would otherwise be lost
            // silently.
            if (obj.GetType() != typeof(dranotra.ARCACLIENT_HUNTING_INFO_ACK_PACKET))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_HUNTING_INFO_ACK_PACKET), obj.GetType());
            }
            uint transactionId = obj.transaction_id;
            // transaction_id is written even when it is zero. Every encoded response therefore
            // carries field 1, and a zero value costs two bytes (header plus the 0x00 varint).
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(transactionId, writer);
            List<dranotra.HuntingInfo> huntingInfoList = obj.hunting_info_list;
            // A null list emits nothing for field 2, and an empty list emits nothing either. A
            // reader cannot tell these two cases apart.
            if (huntingInfoList != null)
            {
                List<dranotra.HuntingInfo> items = huntingInfoList;
                foreach (dranotra.HuntingInfo item in items)
                {
                    // The repeated field is written unpacked, with a separate length-delimited
                    // header for every element. This is the layout that the field-2 branch of Read
                    // consumes with TryReadFieldHeader.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    // StartSubItem reserves the length prefix for the element. EndSubItem fills it
                    // in once the nested Write has produced its bytes, so the two calls must
                    // always stay paired around the nested Write.
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    // Each element goes to the HuntingInfo Write overload. A null element in the
                    // list would be passed straight through to that overload.
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            // server_time is a signed int64 written as a plain varint rather than zigzag. A
            // negative value therefore always occupies ten bytes.
            long serverTime = obj.server_time;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt64(serverTime, writer);
            // Extension data comes last. Unknown fields kept from an earlier Read are emitted
            // again after the known ones, so a decode followed by an encode carries them through
            // unchanged.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Decodes a hunting-info response. Field 1 is transaction_id, field 2 is one HuntingInfo
        /// entry per occurrence and field 3 is server_time. Unknown field numbers are kept as
        /// extension data, and an instance is created on demand as in the other Read overloads.
        /// </summary>
        private static dranotra.ARCACLIENT_HUNTING_INFO_ACK_PACKET Read(dranotra.ARCACLIENT_HUNTING_INFO_ACK_PACKET obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field != 1)
                {
                    if (field != 2)
                    {
                        if (field != 3)
                        {
                            if (obj == null)
                            {
                                dranotra.ARCACLIENT_HUNTING_INFO_ACK_PACKET created = new dranotra.ARCACLIENT_HUNTING_INFO_ACK_PACKET();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            reader.AppendExtensionData(obj);
                        }
                        else
                        {
                            if (obj == null)
                            {
                                dranotra.ARCACLIENT_HUNTING_INFO_ACK_PACKET created = new dranotra.ARCACLIENT_HUNTING_INFO_ACK_PACKET();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            obj.server_time = reader.ReadInt64();
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            dranotra.ARCACLIENT_HUNTING_INFO_ACK_PACKET created = new dranotra.ARCACLIENT_HUNTING_INFO_ACK_PACKET();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // The element list is taken from the object, so entries decoded here are
                        // appended after whatever the passed-in object already held rather than
                        // replacing it.
                        List<dranotra.HuntingInfo> huntingInfoList = obj.hunting_info_list;
                        if (huntingInfoList == null)
                        {
                            huntingInfoList = new List<dranotra.HuntingInfo>();
                        }
                        // The current field number is saved so the loop below can keep consuming
                        // adjacent entries of the same repeated field without going back through
                        // the outer dispatch.
                        int fieldNumber = reader.FieldNumber;
                        // A do-while is used because the header of the first entry has already
                        // been read by the outer loop. Later consecutive headers are consumed by
                        // TryReadFieldHeader, which only advances when the next field number
                        // matches.
                        do
                        {
                            List<dranotra.HuntingInfo> items = huntingInfoList;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Each entry is decoded into a new object by passing null, so the
                            // entries never merge with each other. Each entry is framed by its own
                            // length prefix through StartSubItem.
                            dranotra.HuntingInfo item = Read((dranotra.HuntingInfo)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            // Entries are added in wire order. A field 2 that reappears after
                            // other fields re-enters this branch and keeps appending to the list
                            // it takes from the object.
                            items.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        dranotra.ARCACLIENT_HUNTING_INFO_ACK_PACKET created = new dranotra.ARCACLIENT_HUNTING_INFO_ACK_PACKET();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    obj.transaction_id = reader.ReadUInt32();
                }
            }
            if (obj == null)
            {
                dranotra.ARCACLIENT_HUNTING_INFO_ACK_PACKET created = new dranotra.ARCACLIENT_HUNTING_INFO_ACK_PACKET();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Encodes a hunting-info request, which carries only transaction_id as field 1 plus any
        /// extension data. The subtype guard matches the other Write overloads.
        /// </summary>
        private static void Write(dranotra.ARCACLIENT_HUNTING_INFO_REQ_PACKET obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(dranotra.ARCACLIENT_HUNTING_INFO_REQ_PACKET))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_HUNTING_INFO_REQ_PACKET), obj.GetType());
            }
            uint transactionId = obj.transaction_id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(transactionId, writer);
            // Even with a single known field, unknown fields kept from decoding are appended, so
            // they survive being passed through.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Decodes a hunting-info request. Field 1 sets transaction_id and every other field number
        /// is stored as extension data. An empty input still returns a new registered instance.
        /// </summary>
        private static dranotra.ARCACLIENT_HUNTING_INFO_REQ_PACKET Read(dranotra.ARCACLIENT_HUNTING_INFO_REQ_PACKET obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field != 1)
                {
                    if (obj == null)
                    {
                        dranotra.ARCACLIENT_HUNTING_INFO_REQ_PACKET created = new dranotra.ARCACLIENT_HUNTING_INFO_REQ_PACKET();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Any field number other than 1, including ones unknown to this layout, lands
                    // here. The unknown numbers are kept so that the object can be encoded again
                    // without losing them.
                    reader.AppendExtensionData(obj);
                }
                else
                {
                    if (obj == null)
                    {
                        dranotra.ARCACLIENT_HUNTING_INFO_REQ_PACKET created = new dranotra.ARCACLIENT_HUNTING_INFO_REQ_PACKET();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    obj.transaction_id = reader.ReadUInt32();
                }
            }
            if (obj == null)
            {
                dranotra.ARCACLIENT_HUNTING_INFO_REQ_PACKET created = new dranotra.ARCACLIENT_HUNTING_INFO_REQ_PACKET();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Encodes an item-favorite response: transaction_id as field 1, result as field 2 through
        /// an explicit enum table, the optional target_item_info as nested field 3, and then
        /// extension data.
        /// </summary>
        private static void Write(dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET), obj.GetType());
            }
            uint transactionId = obj.transaction_id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(transactionId, writer);
            dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET.eFavoriteResult result = obj.result;
            // The field header is written before the value is validated. If the enum value is out
            // of range, the exception leaves the writer holding a dangling header.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            // The enum is mapped to fixed wire numbers: SUCCESS to 1, FAIL to 2 and ITEM_NOT_FOUND
            // to 3. The Read overloads of this type mirror this table, so both sides must be
            // changed together.
            switch (result)
            {
            case dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET.eFavoriteResult.FAVORITE_SUCCESS:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET.eFavoriteResult.FAVORITE_FAIL:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET.eFavoriteResult.FAVORITE_FAIL_ITEM_NOT_FOUND:
                ProtoWriter.WriteInt32(3, writer);
                break;
            // Any value not listed, including the enum's default when that is not one of the three
            // members, throws instead of writing a number the reader would reject.
            default:
                ProtoWriter.ThrowEnumException(writer, result);
                break;
            }
            
            dranotra.ItemInfo targetItemInfo = obj.target_item_info;
            // A null item info simply omits field 3. The reader then leaves target_item_info at
            // whatever the receiving object already had.
            if (targetItemInfo != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(targetItemInfo, writer);
                Write(targetItemInfo, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Decodes an item-favorite response. Field 1 is transaction_id, field 2 is the result enum
        /// with accepted wire values 1, 2 and 3, and field 3 is target_item_info, merged into any
        /// existing instance. Other fields go to extension data.
        /// </summary>
        private static dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET Read(dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET obj, ProtoReader reader)
        {
            // The local starts at the enum default, but it is only copied to the object after a
            // wire value has been mapped successfully.
            dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET.eFavoriteResult result = default;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field != 1)
                {
                    if (field != 2)
                    {
                        if (field != 3)
                        {
                            if (obj == null)
                            {
                                dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET created = new dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            reader.AppendExtensionData(obj);
                        }
                        else
                        {
                            if (obj == null)
                            {
                                dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET created = new dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET target = obj;
                            dranotra.ItemInfo targetItemInfo = obj.target_item_info;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // The existing ItemInfo is passed in so that a repeated field 3 merges
                            // into it, and a non-null result replaces the property.
                            dranotra.ItemInfo readItemInfo = Read(targetItemInfo, reader);
                            ProtoReader.EndSubItem(token, reader);
                            if (readItemInfo != null)
                            {
                                target.target_item_info = readItemInfo;
                            }
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET created = new dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET target = obj;
                        // The wire value is matched against 1, 2 and 3. For example, 2 becomes
                        // FAVORITE_FAIL, while 0 or 4 fall through to the exception.
                        int value = reader.ReadInt32();
                        if (value != 1)
                        {
                            if (value != 2)
                            {
                                if (value != 3)
                                {
                                    // An unmapped wire value aborts decoding of the whole message,
                                    // not just this field.
                                    reader.ThrowEnumException(typeof(dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET.eFavoriteResult), value);
                                }
                                else
                                {
                                    result = dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET.eFavoriteResult.FAVORITE_FAIL_ITEM_NOT_FOUND;
                                }
                            }
                            else
                            {
                                result = dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET.eFavoriteResult.FAVORITE_FAIL;
                            }
                        }
                        else
                        {
                            result = dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET.eFavoriteResult.FAVORITE_SUCCESS;
                        }
                        // Unlike play_result in the boss-stage request, this enum has no Specified
                        // flag. Presence is only visible through the assigned value.
                        target.result = result;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET created = new dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    obj.transaction_id = reader.ReadUInt32();
                }
            }
            if (obj == null)
            {
                dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET created = new dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes this enum on its own as a single-field message. The value is always placed under
        /// field number 1 using the same 1, 2, 3 table as the packet's field 2.
        /// </summary>
        private static void Write(dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET.eFavoriteResult value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
            case dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET.eFavoriteResult.FAVORITE_SUCCESS:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET.eFavoriteResult.FAVORITE_FAIL:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET.eFavoriteResult.FAVORITE_FAIL_ITEM_NOT_FOUND:
                ProtoWriter.WriteInt32(3, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, value);
                break;
            }
        }
        
        /// <summary>
        /// Reads a bare enum int32 at the current position, with no field header consumed here. It
        /// applies the same 1, 2, 3 table and throws on any other number.
        /// </summary>
        private static dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET.eFavoriteResult Read(dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET.eFavoriteResult value, ProtoReader reader)
        {
            dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET.eFavoriteResult result = default;
            // A header must already have been read by the caller before this is called, because
            // this reads the varint payload directly.
            int raw = reader.ReadInt32();
            if (raw != 1)
            {
                if (raw != 2)
                {
                    if (raw != 3)
                    {
                        reader.ThrowEnumException(typeof(dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET.eFavoriteResult), raw);
                    }
                    else
                    {
                        result = dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET.eFavoriteResult.FAVORITE_FAIL_ITEM_NOT_FOUND;
                    }
                }
                else
                {
                    result = dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET.eFavoriteResult.FAVORITE_FAIL;
                }
            }
            else
            {
                result = dranotra.ARCACLIENT_ITEM_FAVORITE_ACK_PACKET.eFavoriteResult.FAVORITE_SUCCESS;
            }
            // Result stays at the enum default only if the throw above did not fire, which cannot
            // happen for unlisted values. Every value returned normally is therefore one of the
            // three mapped members.
            return result;
        }
        
        /// <summary>
        /// Encodes an item-favorite request: transaction_id as field 1, item_id as a uint64 field 2
        /// and is_favorite as field 3, followed by extension data. All three known fields are
        /// always written, even when they hold default values.
        /// </summary>
        private static void Write(dranotra.ARCACLIENT_ITEM_FAVORITE_REQ_PACKET obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(dranotra.ARCACLIENT_ITEM_FAVORITE_REQ_PACKET))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_ITEM_FAVORITE_REQ_PACKET), obj.GetType());
            }
            uint transactionId = obj.transaction_id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(transactionId, writer);
            ulong itemId = obj.item_id;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(itemId, writer);
            bool isFavorite = obj.is_favorite;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            // The boolean goes out as a varint 0 or 1. A false value still produces the field, so
            // the reader can see it explicitly.
            ProtoWriter.WriteBoolean(isFavorite, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Decodes an item-favorite request by field number: 1 is transaction_id, 2 is item_id and
        /// 3 is is_favorite. Anything else is kept as extension data. A message with no fields
        /// still yields a new instance.
        /// </summary>
        private static dranotra.ARCACLIENT_ITEM_FAVORITE_REQ_PACKET Read(dranotra.ARCACLIENT_ITEM_FAVORITE_REQ_PACKET obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field != 1)
                {
                    if (field != 2)
                    {
                        if (field != 3)
                        {
                            if (obj == null)
                            {
                                dranotra.ARCACLIENT_ITEM_FAVORITE_REQ_PACKET created = new dranotra.ARCACLIENT_ITEM_FAVORITE_REQ_PACKET();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            reader.AppendExtensionData(obj);
                        }
                        else
                        {
                            if (obj == null)
                            {
                                dranotra.ARCACLIENT_ITEM_FAVORITE_REQ_PACKET created = new dranotra.ARCACLIENT_ITEM_FAVORITE_REQ_PACKET();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            obj.is_favorite = reader.ReadBoolean();
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            dranotra.ARCACLIENT_ITEM_FAVORITE_REQ_PACKET created = new dranotra.ARCACLIENT_ITEM_FAVORITE_REQ_PACKET();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        obj.item_id = reader.ReadUInt64();
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        dranotra.ARCACLIENT_ITEM_FAVORITE_REQ_PACKET created = new dranotra.ARCACLIENT_ITEM_FAVORITE_REQ_PACKET();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    obj.transaction_id = reader.ReadUInt32();
                }
            }
            if (obj == null)
            {
                dranotra.ARCACLIENT_ITEM_FAVORITE_REQ_PACKET created = new dranotra.ARCACLIENT_ITEM_FAVORITE_REQ_PACKET();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Encodes an item-lock response in the same shape as the favorite response. It differs in
        /// its result table: LOCK_SUCCESS is 1, LOCK_FAIL is 128 and LOCK_FAIL_ITEM_NOT_FOUND is
        /// 129.
        /// </summary>
        private static void Write(dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET), obj.GetType());
            }
            uint transactionId = obj.transaction_id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(transactionId, writer);
            dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult result = obj.result;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (result)
            {
            case dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult.LOCK_SUCCESS:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult.LOCK_FAIL:
                // The wire numbers here are not consecutive. The values 128 and 129 each need two
                // varint bytes (0x80 0x01 and 0x81 0x01), whereas 1 needs only one.
                ProtoWriter.WriteInt32(128, writer);
                break;
            case dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult.LOCK_FAIL_ITEM_NOT_FOUND:
                ProtoWriter.WriteInt32(129, writer);
                break;
            // A value outside the three listed members throws before anything is written for the
            // value, after the field-2 header has already been written.
            default:
                ProtoWriter.ThrowEnumException(writer, result);
                break;
            }
            
            dranotra.ItemInfo targetItemInfo = obj.target_item_info;
            if (targetItemInfo != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(targetItemInfo, writer);
                Write(targetItemInfo, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Decodes an item-lock response. Field 1 is transaction_id, field 2 is the lock result
        /// with wire values 1, 128 and 129 only, and field 3 is target_item_info, merged into any
        /// existing instance. Other fields become extension data.
        /// </summary>
        private static dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET Read(dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET obj, ProtoReader reader)
        {
            dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult result = default;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field != 1)
                {
                    if (field != 2)
                    {
                        if (field != 3)
                        {
                            if (obj == null)
                            {
                                dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET created = new dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            reader.AppendExtensionData(obj);
                        }
                        else
                        {
                            if (obj == null)
                            {
                                dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET created = new dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET target = obj;
                            dranotra.ItemInfo targetItemInfo = obj.target_item_info;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            dranotra.ItemInfo readItemInfo = Read(targetItemInfo, reader);
                            ProtoReader.EndSubItem(token, reader);
                            if (readItemInfo != null)
                            {
                                target.target_item_info = readItemInfo;
                            }
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET created = new dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET target = obj;
                        int value = reader.ReadInt32();
                        // The comparisons mirror the Write table exactly. For example, a wire
                        // value of 129 becomes LOCK_FAIL_ITEM_NOT_FOUND, while 2 or 130 throw.
                        if (value != 1)
                        {
                            if (value != 128)
                            {
                                if (value != 129)
                                {
                                    reader.ThrowEnumException(typeof(dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult), value);
                                }
                                else
                                {
                                    result = dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult.LOCK_FAIL_ITEM_NOT_FOUND;
                                }
                            }
                            else
                            {
                                result = dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult.LOCK_FAIL;
                            }
                        }
                        else
                        {
                            result = dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult.LOCK_SUCCESS;
                        }
                        target.result = result;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET created = new dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    obj.transaction_id = reader.ReadUInt32();
                }
            }
            if (obj == null)
            {
                dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET created = new dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes the lock-result enum alone as field 1, using the same 1, 128, 129 table as the
        /// packet's field 2.
        /// </summary>
        private static void Write(dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
            case dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult.LOCK_SUCCESS:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult.LOCK_FAIL:
                ProtoWriter.WriteInt32(128, writer);
                break;
            case dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult.LOCK_FAIL_ITEM_NOT_FOUND:
                ProtoWriter.WriteInt32(129, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, value);
                break;
            }
        }
        
        /// <summary>
        /// Reads a bare lock-result varint with no header. It maps 1, 128 and 129 to the three
        /// members and throws an enum exception for any other number.
        /// </summary>
        private static dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult Read(dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult value, ProtoReader reader)
        {
            dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult result = default;
            int raw = reader.ReadInt32();
            if (raw != 1)
            {
                if (raw != 128)
                {
                    if (raw != 129)
                    {
                        reader.ThrowEnumException(typeof(dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult), raw);
                    }
                    else
                    {
                        result = dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult.LOCK_FAIL_ITEM_NOT_FOUND;
                    }
                }
                else
                {
                    result = dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult.LOCK_FAIL;
                }
            }
            else
            {
                result = dranotra.ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult.LOCK_SUCCESS;
            }
            return result;
        }
        
        /// <summary>
        /// Encodes an item-lock request: transaction_id as field 1, item_id as uint64 field 2 and
        /// is_lock as boolean field 3, each written unconditionally, followed by any extension data
        /// kept from a previous decode.
        /// </summary>
        private static void Write(dranotra.ARCACLIENT_ITEM_LOCK_REQ_PACKET obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(dranotra.ARCACLIENT_ITEM_LOCK_REQ_PACKET))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_ITEM_LOCK_REQ_PACKET), obj.GetType());
            }
            uint transactionId = obj.transaction_id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(transactionId, writer);
            ulong itemId = obj.item_id;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(itemId, writer);
            bool isLock = obj.is_lock;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isLock, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
