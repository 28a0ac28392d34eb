/*
 * Converts a set of packet types to and from the protobuf wire format inside one part of a partial
 * TypeModel. Each Write emits numbered field headers followed by their values, then re-emits any
 * extension data the object holds. Each Read loops over incoming field headers, creates its
 * instance on the first field, and stores unrecognised fields as extension data so a later Write
 * can send them again. Nested messages are wrapped in StartSubItem/EndSubItem and passed to the
 * Write or Read overload for their type. Enums are mapped by hand to fixed wire integers, and any
 * value outside those mappings throws.
 */
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Serializers;

public sealed partial class PASerializer : TypeModel {
    /// <summary>
    /// Reads a message that has a single known field, transaction_id (field 1); the result is never
    /// null. An empty message gives a default instance, and any other field number is kept as
    /// extension data.
    /// </summary>
    private static dranotra.ARCACLIENT_TAM_INFO_REQ_PACKET Read(dranotra.ARCACLIENT_TAM_INFO_REQ_PACKET value, ProtoReader reader) {
        int fieldNumber;
        // ReadFieldHeader returns 0 when the current message or sub-item has no more fields, which
        // ends the loop. A field number can occur more than once, and a later occurrence
        // overwrites an earlier one.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: 
                    {
                        // The instance is created on the first field, so a caller-supplied value
                        // is filled in place and not replaced. NoteObject registers the new object
                        // with the reader as soon as it exists, before any field is applied to it.
                        if (value == null)
                        {
                            global::dranotra.ARCACLIENT_TAM_INFO_REQ_PACKET first = new global::dranotra.ARCACLIENT_TAM_INFO_REQ_PACKET();
                            ProtoReader.NoteObject(first, reader);
                            value = first;
                        }
                        value.transaction_id = reader.ReadUInt32();
                        break;
                    }
                default: 
                    {
                        if (value == null)
                        {
                            global::dranotra.ARCACLIENT_TAM_INFO_REQ_PACKET second = new global::dranotra.ARCACLIENT_TAM_INFO_REQ_PACKET();
                            ProtoReader.NoteObject(second, reader);
                            value = second;
                        }
                        // The cast assumes the packet type implements IExtensible. Unknown fields
                        // are buffered on the object and not dropped, so a message with fields
                        // this code does not know can still be sent on intact.
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                        break;
                    }
            }
        }
        // This case is reached only for an empty message (zero fields) with a null value passed
        // in. It makes sure callers always get an object back.
        if (value == null)
        {
            global::dranotra.ARCACLIENT_TAM_INFO_REQ_PACKET third = new global::dranotra.ARCACLIENT_TAM_INFO_REQ_PACKET();
            ProtoReader.NoteObject(third, reader);
            value = third;
        }
        return value;
    }
	/// <summary>
	/// Writes a teleport acknowledgement in field order 1 to 6. The value must not be null, because
	/// GetType is called on it straight away. transaction_id, result, tam and server_time are
	/// written even when they are zero, while the nested message and the list are skipped when they
	/// are null.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_TELEPORT_ACK_PACKET value, ProtoWriter writer)
	{
		// Only the exact type can be written here. An instance of a derived class throws, because
		// its extra members would not be serialised.
		if (value.GetType() != typeof(global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET), value.GetType());
		}
		uint transaction_id = value.transaction_id;
		// Field 1 with the Variant wire type gives the header byte (1<<3)|0 = 0x08, followed by
		// transaction_id as a varint.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(transaction_id, writer);
		global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET.eTeleportResult result = value.result;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		// The result is written as a fixed wire integer that does not depend on the enum's
		// underlying value. For example, TELEPORT_FAIL_NOT_ENOUGH_MANA is written as 129, which
		// becomes the varint bytes 0x81 0x01 after the field 2 header byte 0x10. The Read overload
		// for eTeleportResult uses the same 1/128/129 table, so both must be changed together.
		switch (result)
		{
			case global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET.eTeleportResult.TELEPORT_SUCCESS:
				ProtoWriter.WriteInt32(1, writer);
				break;
			case global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET.eTeleportResult.TELEPORT_FAIL:
				ProtoWriter.WriteInt32(128, writer);
				break;
			case global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET.eTeleportResult.TELEPORT_FAIL_NOT_ENOUGH_MANA:
				ProtoWriter.WriteInt32(129, writer);
				break;
			// Any other value, such as a cast integer with no named member, stops the write with
			// an exception. By then the field 2 header has already gone to the writer.
			default:
				ProtoWriter.ThrowEnumException(writer, result);
				break;
		}
		global::dranotra.BossCombatInfo boss_combat_info = value.boss_combat_info;
		SubItemToken token;
		// A null boss_combat_info writes nothing for field 3, so a reader leaves its own value
		// unchanged.
		if (boss_combat_info != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			// Field 3 uses the String (length-delimited) wire type. StartSubItem and EndSubItem
			// bracket the nested Write so the writer can produce the length prefix for the bytes
			// in between. The token must be passed to the matching EndSubItem.
			token = ProtoWriter.StartSubItem(boss_combat_info, writer);
			Write(boss_combat_info, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		List<global::dranotra.HuntingInfo> hunting_info_list = value.hunting_info_list;
		if (hunting_info_list != null)
		{
			List<global::dranotra.HuntingInfo> list = hunting_info_list;
			// Each list element gets its own field 4 header (byte (4<<3)|2 = 0x22) and its own
			// length-delimited sub-item. A list of three items therefore produces three separate
			// field 4 entries. Both an empty list and a null list write nothing.
			foreach (global::dranotra.HuntingInfo item in list)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				token = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// The 64-bit values tam and server_time are written as plain varints. server_time goes
		// through WriteInt64, so a negative value takes the full ten-byte varint form.
		ulong tam = value.tam;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(tam, writer);
		long server_time = value.server_time;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteInt64(server_time, writer);
		// Appended last, after all known fields, this writes back any unknown fields that an
		// earlier Read buffered on this object.
		ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, writer);
	}

    /// <summary>
    /// Rebuilds a teleport acknowledgement from fields 1 to 6 in any order. Unknown field numbers
    /// go to extension data. The returned object is never null.
    /// </summary>
    private static global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET Read(global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET value, global::ProtoBuf.ProtoReader reader)
    {
        global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET packet = value;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (packet == null)
                    {
                        global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET created = new global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    packet.transaction_id = reader.ReadUInt32();
                    break;
                }
                case 2:
                {
                    if (packet == null)
                    {
                        global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET created = new global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    // The enum is read through its own Read overload, which turns the wire integer
                    // back into a member using the 1/128/129 table. The member passed in has no
                    // effect on the result.
                    packet.result = PASerializer.Read(global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET.eTeleportResult.TELEPORT_SUCCESS, reader);
                    break;
                }
                case 3:
                {
                    if (packet == null)
                    {
                        global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET created = new global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    // StartSubItem reads the length prefix and limits the reader to the nested
                    // bytes. The nested Read then stops at that boundary, and EndSubItem moves
                    // past it. The existing boss_combat_info is passed in, so a repeated field 3
                    // merges into the same object.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::dranotra.BossCombatInfo boss_combat_info = PASerializer.Read(packet.boss_combat_info, reader);
                    ProtoReader.EndSubItem(token, reader);
                    // The nested Read always returns an object, so the null check does not change
                    // the result.
                    if (boss_combat_info != null)
                    {
                        packet.boss_combat_info = boss_combat_info;
                        break;
                    }
                    break;
                }
                case 4:
                {
                    if (packet == null)
                    {
                        global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET created = new global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    // An existing list is reused, and new elements are added after the ones
                    // already there.
                    List<global::dranotra.HuntingInfo> list = packet.hunting_info_list;
                    if (list == null)
                    {
                        list = new List<global::dranotra.HuntingInfo>();
                    }
                    // The first field 4 header has already been consumed by the outer loop. The
                    // do-while reads that element first, then keeps reading while the next header
                    // is also field 4. Consecutive repeated elements are handled in one pass.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Null is passed so that each element is a new HuntingInfo instance, not a
                        // merge into a previous one.
                        global::dranotra.HuntingInfo item = PASerializer.Read((global::dranotra.HuntingInfo)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 5:
                {
                    if (packet == null)
                    {
                        global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET created = new global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    packet.tam = reader.ReadUInt64();
                    break;
                }
                case 6:
                {
                    if (packet == null)
                    {
                        global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET created = new global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    packet.server_time = reader.ReadInt64();
                    break;
                }
                default:
                {
                    if (packet == null)
                    {
                        global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET created = new global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    // Fields this reader does not handle are buffered as extension data and
                    // re-emitted by AppendExtensionData in Write.
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)packet);
                    break;
                }
            }
        }
        // The packet is still null only when the message had no fields and the caller passed null.
        // A default instance is returned so that the result is never null.
        if (packet == null)
        {
            global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET created = new global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            packet = created;
        }
        return packet;
    }

    /// <summary>
    /// Writes a bare eTeleportResult as field 1, as a standalone value outside any packet. Inside
    /// the acknowledgement packet the same mapping is written inline under field 2.
    /// </summary>
    private static void Write(global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET.eTeleportResult value, global::ProtoBuf.ProtoWriter writer)
    {
        global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET.eTeleportResult obj = value;
        // The header is written before the switch, so an unmapped value throws after the header is
        // already in the output.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (obj)
        {
            case global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET.eTeleportResult.TELEPORT_SUCCESS:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                return;
            }
            case global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET.eTeleportResult.TELEPORT_FAIL:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(128, writer);
                return;
            }
            case global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET.eTeleportResult.TELEPORT_FAIL_NOT_ENOUGH_MANA:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(129, writer);
                return;
            }
        }
        // Reached only for values not listed above. The mapping table must match the Read overload
        // below.
        global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
    }

    /// <summary>
    /// Turns a wire integer into eTeleportResult using the fixed table 1 to TELEPORT_SUCCESS, 128
    /// to TELEPORT_FAIL, and 129 to TELEPORT_FAIL_NOT_ENOUGH_MANA. The value parameter does not
    /// take part in the result.
    /// </summary>
    private static global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET.eTeleportResult Read(global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET.eTeleportResult value, global::ProtoBuf.ProtoReader reader)
    {
        // The header has already been consumed by the caller, so only the varint payload is read
        // here. For example, the bytes 0x80 0x01 decode to 128, which maps to TELEPORT_FAIL.
        int num = reader.ReadInt32();
        switch (num)
        {
            case 1:
            {
                return global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET.eTeleportResult.TELEPORT_SUCCESS;
            }
            case 128:
            {
                return global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET.eTeleportResult.TELEPORT_FAIL;
            }
            case 129:
            {
                return global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET.eTeleportResult.TELEPORT_FAIL_NOT_ENOUGH_MANA;
            }
        }
        // A wire value with no mapping, such as 0 or 2, throws instead of producing an unnamed
        // enum value.
        reader.ThrowEnumException(typeof(global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET.eTeleportResult), num);
        // The throw above does not return normally, and this return only satisfies the compiler's
        // need for a value on every path.
        return default(global::dranotra.ARCACLIENT_TELEPORT_ACK_PACKET.eTeleportResult);
    }

	/// <summary>
	/// Writes a teleport request. Fields 1 and 2 are always written. Fields 4 and 5 are written
	/// only when their Specified flag is set, and no field 3 is written.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_TELEPORT_REQ_PACKET value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::dranotra.ARCACLIENT_TELEPORT_REQ_PACKET))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::dranotra.ARCACLIENT_TELEPORT_REQ_PACKET), value.GetType());
		}
		uint transaction_id = value.transaction_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(transaction_id, writer);
		ulong arca_character_id = value.arca_character_id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(arca_character_id, writer);
		// The Specified flag decides whether the field is present at all. A false is_perfect with
		// is_perfectSpecified set is still written as field 4 with the value 0, while an unset
		// flag leaves the field out.
		if (value.is_perfectSpecified)
		{
			bool is_perfect = value.is_perfect;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(is_perfect, writer);
		}
		if (value.is_blessedSpecified)
		{
			bool is_blessed = value.is_blessed;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(is_blessed, writer);
		}
		// Re-emits buffered unknown fields after the known ones, so data received with the object
		// survives a round trip.
		ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, writer);
	}

    /// <summary>
    /// Reads a teleport request. Fields 1, 2, 4 and 5 are known, and every other number, including
    /// 3, goes to extension data.
    /// </summary>
    private static global::dranotra.ARCACLIENT_TELEPORT_REQ_PACKET Read(global::dranotra.ARCACLIENT_TELEPORT_REQ_PACKET value, global::ProtoBuf.ProtoReader reader)
    {
        global::dranotra.ARCACLIENT_TELEPORT_REQ_PACKET packet = value;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (packet == null)
                    {
                        global::dranotra.ARCACLIENT_TELEPORT_REQ_PACKET created = new global::dranotra.ARCACLIENT_TELEPORT_REQ_PACKET();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    packet.transaction_id = reader.ReadUInt32();
                    break;
                }
                case 2:
                {
                    if (packet == null)
                    {
                        global::dranotra.ARCACLIENT_TELEPORT_REQ_PACKET created = new global::dranotra.ARCACLIENT_TELEPORT_REQ_PACKET();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    packet.arca_character_id = reader.ReadUInt64();
                    break;
                }
                case 4:
                {
                    if (packet == null)
                    {
                        global::dranotra.ARCACLIENT_TELEPORT_REQ_PACKET created = new global::dranotra.ARCACLIENT_TELEPORT_REQ_PACKET();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    packet.is_perfect = reader.ReadBoolean();
                    // The flag is set whenever field 4 arrives, even if its value is false. A
                    // write after a read then sends the field again, which keeps the field's
                    // presence the same across a round trip.
                    packet.is_perfectSpecified = true;
                    break;
                }
                case 5:
                {
                    if (packet == null)
                    {
                        global::dranotra.ARCACLIENT_TELEPORT_REQ_PACKET created = new global::dranotra.ARCACLIENT_TELEPORT_REQ_PACKET();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    packet.is_blessed = reader.ReadBoolean();
                    packet.is_blessedSpecified = true;
                    break;
                }
                default:
                {
                    if (packet == null)
                    {
                        global::dranotra.ARCACLIENT_TELEPORT_REQ_PACKET created = new global::dranotra.ARCACLIENT_TELEPORT_REQ_PACKET();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)packet);
                    break;
                }
            }
        }
        if (packet == null)
        {
            global::dranotra.ARCACLIENT_TELEPORT_REQ_PACKET created = new global::dranotra.ARCACLIENT_TELEPORT_REQ_PACKET();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            packet = created;
        }
        return packet;
    }

	/// <summary>
	/// Writes an unregister-device acknowledgement. transaction_id and result are always written.
	/// error_no and error_text are written only when their Specified flag is set and the string is
	/// not null.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET), value.GetType());
		}
		uint transaction_id = value.transaction_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(transaction_id, writer);
		global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.eResult result = value.result;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		// The wire values are fixed: RP_OK is 0, RP_ERROR is 1, RP_ERROR_SOCKET_TIMEOUT is 1000
		// and RP_ERROR_UNKNOWN is 9999. The eResult Read overload uses the same table. For
		// example, 1000 is written as the varint bytes 0xE8 0x07.
		switch (result)
		{
			case global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.eResult.RP_OK:
				ProtoWriter.WriteInt32(0, writer);
				break;
			case global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.eResult.RP_ERROR:
				ProtoWriter.WriteInt32(1, writer);
				break;
			case global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT:
				ProtoWriter.WriteInt32(1000, writer);
				break;
			case global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.eResult.RP_ERROR_UNKNOWN:
				ProtoWriter.WriteInt32(9999, writer);
				break;
			default:
				ProtoWriter.ThrowEnumException(writer, result);
				break;
		}
		// Both conditions must hold. A Specified flag set with a null string writes nothing, so
		// the field is absent when it is read back.
		if (value.error_noSpecified)
		{
			string error_no = value.error_no;
			// The null check comes after the Specified check because a string can be flagged as
			// present without ever having been assigned.
			if (error_no != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(error_no, writer);
			}
		}
		if (value.error_textSpecified)
		{
			string error_text = value.error_text;
			if (error_text != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(error_text, writer);
			}
		}
		ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, writer);
	}

    /// <summary>
    /// Reads an unregister-device acknowledgement. Fields 3 and 4 set their Specified flags
    /// whenever they appear.
    /// </summary>
    private static global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET Read(global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET value, global::ProtoBuf.ProtoReader reader)
    {
        global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET packet = value;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (packet == null)
                    {
                        global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET created = new global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    packet.transaction_id = reader.ReadUInt32();
                    break;
                }
                case 2:
                {
                    if (packet == null)
                    {
                        global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET created = new global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    // The eResult Read overload turns the wire integer into a member using the
                    // 0/1/1000/9999 table. Any other number throws.
                    packet.result = PASerializer.Read(global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.eResult.RP_OK, reader);
                    break;
                }
                case 3:
                {
                    if (packet == null)
                    {
                        global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET created = new global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    // The string is assigned only when it is not null. The Specified flag below is
                    // set either way, so an arriving field 3 always marks the field as present.
                    string error_no = reader.ReadString();
                    if (error_no != null)
                    {
                        packet.error_no = error_no;
                    }
                    // Setting this flag is what makes Write emit error_no again. Without it, a
                    // message that is read and then written would lose field 3.
                    packet.error_noSpecified = true;
                    break;
                }
                case 4:
                {
                    if (packet == null)
                    {
                        global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET created = new global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    string error_text = reader.ReadString();
                    if (error_text != null)
                    {
                        packet.error_text = error_text;
                    }
                    packet.error_textSpecified = true;
                    break;
                }
                default:
                {
                    if (packet == null)
                    {
                        global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET created = new global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)packet);
                    break;
                }
            }
        }
        if (packet == null)
        {
            global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET created = new global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            packet = created;
        }
        return packet;
    }

    /// <summary>
    /// Writes a bare eResult as field 1. The packet's own Write uses the same mapping inline under
    /// field 2, and both must match the Read overload.
    /// </summary>
    private static void Write(global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.eResult value, global::ProtoBuf.ProtoWriter writer)
    {
        global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.eResult obj = value;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (obj)
        {
            case global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.eResult.RP_OK:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                return;
            }
            case global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.eResult.RP_ERROR:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                return;
            }
            case global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(1000, writer);
                return;
            }
            case global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.eResult.RP_ERROR_UNKNOWN:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(9999, writer);
                return;
            }
        }
        global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
    }

    /// <summary>
    /// Maps the wire integers 0, 1, 1000 and 9999 back to eResult members. Values in between, such
    /// as 2 or 999, have no member and throw.
    /// </summary>
    private static global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.eResult Read(global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.eResult value, global::ProtoBuf.ProtoReader reader)
    {
        // The caller has already consumed the header, so this reads only the varint value. For
        // example, the bytes 0x8F 0x4E decode to 9999, which maps to RP_ERROR_UNKNOWN.
        int num = reader.ReadInt32();
        switch (num)
        {
            case 0:
            {
                return global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.eResult.RP_OK;
            }
            case 1:
            {
                return global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.eResult.RP_ERROR;
            }
            case 1000:
            {
                return global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT;
            }
            case 9999:
            {
                return global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.eResult.RP_ERROR_UNKNOWN;
            }
        }
        // An unmapped wire value stops the read here instead of producing an unnamed eResult.
        reader.ThrowEnumException(typeof(global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.eResult), num);
        return default(global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.eResult);
    }

	/// <summary>
	/// Writes an unregister-device request. user_id and session are written whenever they are not
	/// null. provider and device_token also need their Specified flag set.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET), value.GetType());
		}
		uint transaction_id = value.transaction_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(transaction_id, writer);
		// A null user_id leaves field 2 out entirely. An empty string is still written, as a
		// header followed by a zero length.
		String user_id = value.user_id;
		if (user_id != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(user_id, writer);
		}
		String session = value.session;
		if (session != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(session, writer);
		}
		// For the optional strings, presence depends on both the flag and a non-null value. With
		// the flag set and a null provider, field 4 is left out.
		if (value.providerSpecified)
		{
			string provider = value.provider;
			if (provider != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(provider, writer);
			}
		}
		if (value.device_tokenSpecified)
		{
			string device_token = value.device_token;
			if (device_token != null)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoWriter.WriteString(device_token, writer);
			}
		}
		ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, writer);
	}

    /// <summary>
    /// Reads an unregister-device request. Fields 4 and 5 mark their Specified flags, and fields 2
    /// and 3 do not, because those two have no flags.
    /// </summary>
    private static global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET Read(global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET value, global::ProtoBuf.ProtoReader reader)
    {
        global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET packet = value;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (packet == null)
                    {
                        global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET created = new global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    packet.transaction_id = reader.ReadUInt32();
                    break;
                }
                case 2:
                {
                    if (packet == null)
                    {
                        global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET created = new global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    // The string is assigned only when the read returns non-null, so an existing
                    // user_id is left unchanged otherwise.
                    string user_id = reader.ReadString();
                    if (user_id != null)
                    {
                        packet.user_id = user_id;
                        break;
                    }
                    break;
                }
                case 3:
                {
                    if (packet == null)
                    {
                        global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET created = new global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    string session = reader.ReadString();
                    if (session != null)
                    {
                        packet.session = session;
                        break;
                    }
                    break;
                }
                case 4:
                {
                    if (packet == null)
                    {
                        global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET created = new global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    // As with the other optional strings, the value is assigned only when it is
                    // non-null, while providerSpecified below is set whenever field 4 appears.
                    string provider = reader.ReadString();
                    if (provider != null)
                    {
                        packet.provider = provider;
                    }
                    // Setting the flag keeps field 4 present when the object is written again, so
                    // presence is the same across a round trip.
                    packet.providerSpecified = true;
                    break;
                }
                case 5:
                {
                    if (packet == null)
                    {
                        global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET created = new global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    string device_token = reader.ReadString();
                    if (device_token != null)
                    {
                        packet.device_token = device_token;
                    }
                    packet.device_tokenSpecified = true;
                    break;
                }
                default:
                {
                    if (packet == null)
                    {
                        global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET created = new global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        packet = created;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)packet);
                    break;
                }
            }
        }
        if (packet == null)
        {
            global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET created = new global::dranotra.ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            packet = created;
        }
        return packet;
    }

	/// <summary>
	/// Writes a user-setting acknowledgement: transaction_id as field 1, then the nested
	/// user_setting as field 2 when it is not null, then any extension data.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_USER_SETTING_ACK_PACKET value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::dranotra.ARCACLIENT_USER_SETTING_ACK_PACKET))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::dranotra.ARCACLIENT_USER_SETTING_ACK_PACKET), value.GetType());
		}
		uint transaction_id = value.transaction_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(transaction_id, writer);
		// A null user_setting writes no field 2, so a reader leaves its own value unchanged.
		global::dranotra.UserSetting user_setting = value.user_setting;
		if (user_setting != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			// The nested setting is written as a length-delimited sub-item. The header byte is
			// (2<<3)|2 = 0x12, and StartSubItem/EndSubItem produce the length prefix around the
			// nested Write.
			SubItemToken token = ProtoWriter.StartSubItem(user_setting, writer);
			Write(user_setting, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// Buffered unknown fields are written last, after the known fields 1 and 2.
		ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, writer);
	}
}
