/*
 * Hand-written protobuf-net serialisation for quest rewards, raffle tickets and their status enum,
 * raffle event multipliers, boss stage rewards, skill info and skill sets, as one slice of the
 * partial PASerializer type model. Each Write emits the scalar fields in field-number order, nests
 * child messages as length-delimited sub-items, and then appends any unknown fields kept on the
 * object. Each Read loops over field headers until the current message ends. It creates the target
 * object on the first field it sees and stores unrecognised field numbers as extension data, so
 * they survive a later Write. Nested messages and list elements go through the matching Write or
 * Read overload for their type, called between StartSubItem and EndSubItem with the same token.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class PASerializer : TypeModel
{
    /// <summary>
    /// Writes the three reward counters as varint fields 1 to 3, then the optional item (field 4)
    /// and raffle_ticket (field 5) as nested messages.
    /// </summary>
    private static void Write(dranotra.QuestReward a, ProtoWriter b)
    {
        // Only the exact QuestReward type is accepted. A subclass throws instead of being written
        // with just the base fields, because this routine knows nothing of any extra members.
        if(a.GetType() != typeof(dranotra.QuestReward))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (dranotra.QuestReward), a.GetType());
        }
        // Scalar fields are written even when they are zero, so each one always costs a header and
        // a varint; crystal = 0 goes out as the bytes 0x08 0x00 (header (1 << 3) | 0, then value
        // 0).
        ulong num1 = a.crystal;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteUInt64(num1, b);
        ulong num2 = a.tam_point;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteUInt64(num2, b);
        ulong num3 = a.account_exp;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteUInt64(num3, b);
        dranotra.ItemInfo obj1 = a.item;
        // A null child message is skipped with no header at all. On read, the item field then
        // keeps whatever value it already had.
        if(obj1 != null)
        {
            // WireType.String marks a length-delimited payload, so the header for field 4 is (4 <<
            // 3) | 2 = 0x22. StartSubItem reserves the length prefix and EndSubItem fills it in
            // once the nested Write is done, so the three calls must stay together in this order.
            ProtoWriter.WriteFieldHeader(4, WireType.String, b);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj1, b);
            PASerializer.Write(obj1, b);
            ProtoWriter.EndSubItem(token1, b);
        }
        dranotra.RaffleTicket obj2 = a.raffle_ticket;
        if(obj2 != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, b);
            SubItemToken token2 = ProtoWriter.StartSubItem(obj2, b);
            PASerializer.Write(obj2, b);
            ProtoWriter.EndSubItem(token2, b);
        }
        // Writes back any unknown fields captured by an earlier Read, so fields this code does not
        // model are not dropped on a read-then-write round trip.
        ProtoWriter.AppendExtensionData((IExtensible) a, b);
    }

    /// <summary>
    /// Reads a QuestReward, or merges into an existing one when a is non-null. Fields present in
    /// the stream overwrite the members, and fields absent from it keep their current values.
    /// </summary>
    private static dranotra.QuestReward Read(dranotra.QuestReward a, ProtoReader b)
    {
        int i;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. Each case consumes exactly its own field's value before going on to the next
        // header.
        while ((i = b.ReadFieldHeader()) > 0)
        {
            switch(i)
            {
                case 1:
                    // The object is created on the first field of any number and then reused by
                    // every later field. NoteObject registers it with the reader before its
                    // members are filled in.
                    if(a == null)
                    {
                        dranotra.QuestReward instance = new dranotra.QuestReward();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    // If the same field appears twice, the later value overwrites the earlier one,
                    // so the last occurrence in the stream wins.
                    a.crystal = b.ReadUInt64();
                    continue;
                case 2:
                    if(a == null)
                    {
                        dranotra.QuestReward instance = new dranotra.QuestReward();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    a.tam_point = b.ReadUInt64();
                    continue;
                case 3:
                    if(a == null)
                    {
                        dranotra.QuestReward instance = new dranotra.QuestReward();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    a.account_exp = b.ReadUInt64();
                    continue;
                case 4:
                    if(a == null)
                    {
                        dranotra.QuestReward instance = new dranotra.QuestReward();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    dranotra.QuestReward local1 = a;
                    // The current item is passed in so the nested Read merges into it. If item
                    // already holds an object and the stream carries only some of its fields, the
                    // remaining members keep their values.
                    dranotra.ItemInfo obj1 = a.item;
                    // StartSubItem limits the reader to this sub-item's length prefix, so the
                    // nested Read stops at the sub-item's end instead of running into the outer
                    // message. EndSubItem then restores the outer message.
                    SubItemToken token1 = ProtoReader.StartSubItem(b);
                    dranotra.ItemInfo obj2 = PASerializer.Read(obj1, b);
                    ProtoReader.EndSubItem(token1, b);
                    // Only a non-null result is stored, so a null coming back from the nested Read
                    // leaves the existing item in place.
                    if(obj2 == null)
                        continue;
                    local1.item = obj2;
                    continue;
                case 5:
                    if(a == null)
                    {
                        dranotra.QuestReward instance = new dranotra.QuestReward();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    dranotra.QuestReward local2 = a;
                    // Same merge as field 4: the current raffle_ticket is handed to the
                    // RaffleTicket Read below and replaced only by a non-null result.
                    dranotra.RaffleTicket obj3 = a.raffle_ticket;
                    SubItemToken token2 = ProtoReader.StartSubItem(b);
                    dranotra.RaffleTicket obj4 = PASerializer.Read(obj3, b);
                    ProtoReader.EndSubItem(token2, b);
                    if(obj4 == null)
                        continue;
                    local2.raffle_ticket = obj4;
                    continue;
                // Field numbers this method does not know are kept on the object as extension data
                // rather than thrown away. The AppendExtensionData call in Write emits them again
                // later.
                default:
                    if(a == null)
                    {
                        dranotra.QuestReward instance = new dranotra.QuestReward();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    b.AppendExtensionData(a);
                    continue;
            }
        }
        // A message with no fields still gives back a new default object, so this method never
        // returns null.
        if(a == null)
        {
            dranotra.QuestReward instance = new dranotra.QuestReward();
            ProtoReader.NoteObject(instance, b);
            a = instance;
        }
        return a;
    }

    /// <summary>
    /// Writes raffle_ticket_id and prize_tam_point as 64-bit varints, round and grade as 32-bit
    /// varints, and status as field 5 through an explicit enum mapping.
    /// </summary>
    private static void Write(dranotra.RaffleTicket a, ProtoWriter b)
    {
        if(a.GetType() != typeof(dranotra.RaffleTicket))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (dranotra.RaffleTicket), a.GetType());
        }
        ulong num1 = a.raffle_ticket_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteUInt64(num1, b);
        uint num2 = a.round;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteUInt32(num2, b);
        uint num3 = a.grade;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteUInt32(num3, b);
        ulong num4 = a.prize_tam_point;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
        ProtoWriter.WriteUInt64(num4, b);
        // The status enum is mapped to a wire number case by case rather than cast: WAIT_ISSUE→0,
        // ISSUED→1, DRAW_COMPLETE→2, RECEIVED_PRIZE→3. Any other value, such as an out-of-range
        // integer cast to the enum, throws through ThrowEnumException after the field-5 header has
        // been written.
        dranotra.RaffleTicket.eRaffleTicketStatus num5 = a.status;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
        switch(num5)
        {
            case dranotra.RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_WAIT_ISSUE:
                ProtoWriter.WriteInt32(0, b);
                break;
            case dranotra.RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_ISSUED:
                ProtoWriter.WriteInt32(1, b);
                break;
            case dranotra.RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_DRAW_COMPLETE:
                ProtoWriter.WriteInt32(2, b);
                break;
            case dranotra.RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_RECEIVED_PRIZE:
                ProtoWriter.WriteInt32(3, b);
                break;
            default:
                ProtoWriter.ThrowEnumException(b, (object) num5);
                break;
        }
        ProtoWriter.AppendExtensionData((IExtensible) a, b);
    }

    /// <summary>
    /// Reads a RaffleTicket by the same merge rules as the QuestReward Read: the object is created
    /// on demand, fields present overwrite, and unknown field numbers go to extension data.
    /// </summary>
    private static dranotra.RaffleTicket Read(dranotra.RaffleTicket a, ProtoReader b)
    {
        // Holds the decoded status between the inner switch and the assignment to the object. It
        // starts at the enum's default value.
        dranotra.RaffleTicket.eRaffleTicketStatus raffleTicketEStatus = default(dranotra.RaffleTicket.eRaffleTicketStatus);
        int i;
        while ((i = b.ReadFieldHeader()) > 0)
        {
            switch(i)
            {
                case 1:
                    if(a == null)
                    {
                        dranotra.RaffleTicket instance = new dranotra.RaffleTicket();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    a.raffle_ticket_id = b.ReadUInt64();
                    continue;
                case 2:
                    if(a == null)
                    {
                        dranotra.RaffleTicket instance = new dranotra.RaffleTicket();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    a.round = b.ReadUInt32();
                    continue;
                case 3:
                    if(a == null)
                    {
                        dranotra.RaffleTicket instance = new dranotra.RaffleTicket();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    a.grade = b.ReadUInt32();
                    continue;
                case 4:
                    if(a == null)
                    {
                        dranotra.RaffleTicket instance = new dranotra.RaffleTicket();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    a.prize_tam_point = b.ReadUInt64();
                    continue;
                case 5:
                    if(a == null)
                    {
                        dranotra.RaffleTicket instance = new dranotra.RaffleTicket();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    dranotra.RaffleTicket local1 = a;
                    // The wire number is decoded by the reverse of the mapping in Write; 2 becomes
                    // DRAW_COMPLETE. A number outside 0 to 3, such as 7, goes to
                    // ThrowEnumException.
                    int num1 = b.ReadInt32();
                    switch(num1)
                    {
                        case 0:
                            raffleTicketEStatus = dranotra.RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_WAIT_ISSUE;
                            break;
                        case 1:
                            raffleTicketEStatus = dranotra.RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_ISSUED;
                            break;
                        case 2:
                            raffleTicketEStatus = dranotra.RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_DRAW_COMPLETE;
                            break;
                        case 3:
                            raffleTicketEStatus = dranotra.RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_RECEIVED_PRIZE;
                            break;
                        default:
                            b.ThrowEnumException(typeof (dranotra.RaffleTicket.eRaffleTicketStatus), num1);
                            break;
                    }
                    // The decoded status replaces any earlier value, so a repeated field 5 keeps
                    // the last valid status read.
                    local1.status = raffleTicketEStatus;
                    continue;
                default:
                    if(a == null)
                    {
                        dranotra.RaffleTicket instance = new dranotra.RaffleTicket();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    b.AppendExtensionData(a);
                    continue;
            }
        }
        if(a == null)
        {
            dranotra.RaffleTicket instance = new dranotra.RaffleTicket();
            ProtoReader.NoteObject(instance, b);
            a = instance;
        }
        return a;
    }

    /// <summary>
    /// Writes a bare status enum as field 1, with the same 0 to 3 mapping used for the status field
    /// of RaffleTicket. The two switches must change together when enum members are added or
    /// renumbered.
    /// </summary>
    private static void Write(dranotra.RaffleTicket.eRaffleTicketStatus a, ProtoWriter b)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        switch(a)
        {
            case dranotra.RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_WAIT_ISSUE:
                ProtoWriter.WriteInt32(0, b);
                break;
            case dranotra.RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_ISSUED:
                ProtoWriter.WriteInt32(1, b);
                break;
            case dranotra.RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_DRAW_COMPLETE:
                ProtoWriter.WriteInt32(2, b);
                break;
            case dranotra.RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_RECEIVED_PRIZE:
                ProtoWriter.WriteInt32(3, b);
                break;
            default:
                ProtoWriter.ThrowEnumException(b, (object) a);
                break;
        }
    }

    /// <summary>
    /// Reads one int32 from the current field and maps it back to the enum; 3 gives RECEIVED_PRIZE,
    /// and numbers outside 0 to 3 go to ThrowEnumException.
    /// </summary>
    private static dranotra.RaffleTicket.eRaffleTicketStatus Read(dranotra.RaffleTicket.eRaffleTicketStatus a, ProtoReader b)
    {
        int num = b.ReadInt32();
        dranotra.RaffleTicket.eRaffleTicketStatus raffleTicketEStatus;
        switch(num)
        {
            case 0:
                raffleTicketEStatus = dranotra.RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_WAIT_ISSUE;
                break;
            case 1:
                raffleTicketEStatus = dranotra.RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_ISSUED;
                break;
            case 2:
                raffleTicketEStatus = dranotra.RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_DRAW_COMPLETE;
                break;
            case 3:
                raffleTicketEStatus = dranotra.RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_RECEIVED_PRIZE;
                break;
            default:
                b.ThrowEnumException(typeof (dranotra.RaffleTicket.eRaffleTicketStatus), num);
                raffleTicketEStatus = default(dranotra.RaffleTicket.eRaffleTicketStatus);
                break;
        }
        return raffleTicketEStatus;
    }

    /// <summary>
    /// Writes multiple_value as field 1, then each ExtendData entry of extend_data_list as its own
    /// repeated field-2 sub-message.
    /// </summary>
    private static void Write(dranotra.RaffleTicketEvent a, ProtoWriter b)
    {
        if(a.GetType() != typeof(dranotra.RaffleTicketEvent))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (dranotra.RaffleTicketEvent), a.GetType());
        }
        uint num = a.multiple_value;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteUInt32(num, b);
        // A null list writes nothing, and so does an empty list. Otherwise each element gets its
        // own field-2 header and length-delimited body, in list order.
        List<dranotra.RaffleTicketEvent.ExtendData> obj = a.extend_data_list;
        if(obj != null)
        {
            foreach(dranotra.RaffleTicketEvent.ExtendData obj1 in obj)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                SubItemToken token = ProtoWriter.StartSubItem(obj1, b);
                PASerializer.Write(obj1, b);
                ProtoWriter.EndSubItem(token, b);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible) a, b);
    }

    /// <summary>
    /// Reads a RaffleTicketEvent: multiple_value from field 1, and one or more ExtendData entries
    /// from repeated field 2.
    /// </summary>
    private static dranotra.RaffleTicketEvent Read(dranotra.RaffleTicketEvent a, ProtoReader b)
    {
        int i;
        while((i = b.ReadFieldHeader()) > 0)
        {
            switch(i)
            {
                case 1:
                    if(a == null)
                    {
                        dranotra.RaffleTicketEvent instance = new dranotra.RaffleTicketEvent();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    // A later field 1 overwrites an earlier one, like the other scalar fields.
                    a.multiple_value = b.ReadUInt32();
                    continue;
                case 2:
                    if(a == null)
                    {
                        dranotra.RaffleTicketEvent instance = new dranotra.RaffleTicketEvent();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    List<dranotra.RaffleTicketEvent.ExtendData> obj1 = a.extend_data_list;
                    List<dranotra.RaffleTicketEvent.ExtendData> obj2 = obj1;
                    if(obj1 == null)
                        obj2 = new List<dranotra.RaffleTicketEvent.ExtendData>();
                    // Saves the field number so the loop below can keep reading elements only for
                    // as long as the next header repeats it.
                    int fieldNumber = b.FieldNumber;
                    // The first element uses the header already read by the outer loop.
                    // TryReadFieldHeader reads the next header only if it matches fieldNumber, so
                    // three back-to-back field-2 entries are read in one pass, while any other
                    // field ends the loop and goes to the outer switch.
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(b);
                        // Passing null makes each element a new ExtendData rather than a merge
                        // into an existing one. Elements are appended in stream order.
                        dranotra.RaffleTicketEvent.ExtendData obj3 = PASerializer.Read((dranotra.RaffleTicketEvent.ExtendData) null, b);
                        ProtoReader.EndSubItem(token, b);
                        obj2.Add(obj3);
                    } while(b.TryReadFieldHeader(fieldNumber));
                    continue;
                default:
                    if(a == null)
                    {
                        dranotra.RaffleTicketEvent instance = new dranotra.RaffleTicketEvent();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    b.AppendExtensionData(a);
                    continue;
            }
        }
        if(a == null)
        {
            dranotra.RaffleTicketEvent instance = new dranotra.RaffleTicketEvent();
            ProtoReader.NoteObject(instance, b);
            a = instance;
        }
        return a;
    }

    /// <summary>
    /// Writes grade as a 32-bit varint, and original_amount and event_amount as 64-bit varints, in
    /// fields 1 to 3, then any kept unknown fields.
    /// </summary>
    private static void Write(dranotra.RaffleTicketEvent.ExtendData a, ProtoWriter b)
    {
        if(a.GetType() != typeof(dranotra.RaffleTicketEvent.ExtendData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (dranotra.RaffleTicketEvent.ExtendData), a.GetType());
        }
        uint num1 = a.grade;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteUInt32(num1, b);
        ulong num2 = a.original_amount;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteUInt64(num2, b);
        ulong num3 = a.event_amount;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteUInt64(num3, b);
        ProtoWriter.AppendExtensionData((IExtensible) a, b);
    }

    /// <summary>
    /// Reads an ExtendData. It is called with null from the list loop above, so on that path it
    /// always builds a new object, even when the sub-item is empty.
    /// </summary>
    private static dranotra.RaffleTicketEvent.ExtendData Read(dranotra.RaffleTicketEvent.ExtendData a, ProtoReader b)
    {
        int i;
        while ((i = b.ReadFieldHeader()) > 0)
        {
            switch(i)
            {
                case 1:
                    if(a == null)
                    {
                        dranotra.RaffleTicketEvent.ExtendData instance = new dranotra.RaffleTicketEvent.ExtendData();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    a.grade = b.ReadUInt32();
                    continue;
                case 2:
                    if(a == null)
                    {
                        dranotra.RaffleTicketEvent.ExtendData instance = new dranotra.RaffleTicketEvent.ExtendData();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    a.original_amount = b.ReadUInt64();
                    continue;
                case 3:
                    if(a == null)
                    {
                        dranotra.RaffleTicketEvent.ExtendData instance = new dranotra.RaffleTicketEvent.ExtendData();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    a.event_amount = b.ReadUInt64();
                    continue;
                default:
                    if(a == null)
                    {
                        dranotra.RaffleTicketEvent.ExtendData instance = new dranotra.RaffleTicketEvent.ExtendData();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    b.AppendExtensionData(a);
                    continue;
            }
        }
        if(a == null)
        {
            dranotra.RaffleTicketEvent.ExtendData instance = new dranotra.RaffleTicketEvent.ExtendData();
            ProtoReader.NoteObject(instance, b);
            a = instance;
        }
        return a;
    }

    /// <summary>
    /// Writes account_exp, hunting_point, crystal and bonus_crystal as 64-bit varint fields 1 to 4,
    /// then each entry of drop_item_list as repeated field 7. Numbers 5 and 6 are not written here.
    /// </summary>
    private static void Write(dranotra.RequestBossStageReward a, ProtoWriter b)
    {
        if(a.GetType() != typeof(dranotra.RequestBossStageReward))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (dranotra.RequestBossStageReward), a.GetType());
        }
        ulong num1 = a.account_exp;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteUInt64(num1, b);
        ulong num2 = a.hunting_point;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteUInt64(num2, b);
        ulong num3 = a.crystal;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteUInt64(num3, b);
        ulong num4 = a.bonus_crystal;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
        ProtoWriter.WriteUInt64(num4, b);
        // Each drop item becomes one length-delimited field-7 record with header (7 << 3) | 2 =
        // 0x3A. A null or empty list writes no records.
        List<dranotra.ItemID> obj = a.drop_item_list;
        if(obj != null)
        {
            foreach(dranotra.ItemID obj1 in obj)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, b);
                SubItemToken token = ProtoWriter.StartSubItem(obj1, b);
                PASerializer.Write(obj1, b);
                ProtoWriter.EndSubItem(token, b);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible) a, b);
    }

    /// <summary>
    /// Reads a RequestBossStageReward by the same merge rules as the other Read methods, with drop
    /// items coming from repeated field 7.
    /// </summary>
    private static dranotra.RequestBossStageReward Read(dranotra.RequestBossStageReward a, ProtoReader b)
    {
        int i;
        while ((i = b.ReadFieldHeader()) > 0)
        {
            switch(i)
            {
                case 1:
                    if(a == null)
                    {
                        dranotra.RequestBossStageReward instance = new dranotra.RequestBossStageReward();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    a.account_exp = b.ReadUInt64();
                    continue;
                case 2:
                    if(a == null)
                    {
                        dranotra.RequestBossStageReward instance = new dranotra.RequestBossStageReward();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    a.hunting_point = b.ReadUInt64();
                    continue;
                case 3:
                    if(a == null)
                    {
                        dranotra.RequestBossStageReward instance = new dranotra.RequestBossStageReward();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    a.crystal = b.ReadUInt64();
                    continue;
                case 4:
                    if(a == null)
                    {
                        dranotra.RequestBossStageReward instance = new dranotra.RequestBossStageReward();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    a.bonus_crystal = b.ReadUInt64();
                    continue;
                case 7:
                    if(a == null)
                    {
                        dranotra.RequestBossStageReward instance = new dranotra.RequestBossStageReward();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    List<dranotra.ItemID> obj1 = a.drop_item_list;
                    List<dranotra.ItemID> obj2 = obj1;
                    if(obj1 == null)
                        obj2 = new List<dranotra.ItemID>();
                    // As in the RaffleTicketEvent Read, consecutive field-7 headers are read in
                    // one pass, and each ItemID is read as a new object and appended in stream
                    // order.
                    int fieldNumber = b.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(b);
                        dranotra.ItemID obj3 = PASerializer.Read((dranotra.ItemID) null, b);
                        ProtoReader.EndSubItem(token, b);
                        obj2.Add(obj3);
                    } while(b.TryReadFieldHeader(fieldNumber));
                    continue;
                // Fields 5 and 6 have no case of their own, so they land here together with any
                // other unknown number and are kept as extension data.
                default:
                    if(a == null)
                    {
                        dranotra.RequestBossStageReward instance = new dranotra.RequestBossStageReward();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    b.AppendExtensionData(a);
                    continue;
            }
        }
        if(a == null)
        {
            dranotra.RequestBossStageReward instance = new dranotra.RequestBossStageReward();
            ProtoReader.NoteObject(instance, b);
            a = instance;
        }
        return a;
    }

    /// <summary>
    /// Writes skill_id, prev_skill_id, next_skill_id and account_grade as 32-bit varints, crystal
    /// and training_book as 64-bit varints, and is_learned as a boolean, in fields 1 to 7.
    /// </summary>
    private static void Write(dranotra.SkillInfo a, ProtoWriter b)
    {
        if(a.GetType() != typeof(dranotra.SkillInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (dranotra.SkillInfo), a.GetType());
        }
        uint num1 = a.skill_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteUInt32(num1, b);
        uint num2 = a.prev_skill_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteUInt32(num2, b);
        uint num3 = a.next_skill_id;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteUInt32(num3, b);
        uint num4 = a.account_grade;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
        ProtoWriter.WriteUInt32(num4, b);
        ulong num5 = a.crystal;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
        ProtoWriter.WriteUInt64(num5, b);
        ulong num6 = a.training_book;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
        ProtoWriter.WriteUInt64(num6, b);
        // A boolean goes out as a varint 0 or 1, so is_learned = true is encoded as header 0x38
        // ((7 << 3) | 0) followed by 0x01.
        bool flag = a.is_learned;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
        ProtoWriter.WriteBoolean(flag, b);
        ProtoWriter.AppendExtensionData((IExtensible) a, b);
    }

    /// <summary>
    /// Reads a SkillInfo field by field. Seven known numbers map to members and everything else
    /// goes to extension data.
    /// </summary>
    private static dranotra.SkillInfo Read(dranotra.SkillInfo a, ProtoReader b)
    {
        int i;
        while ((i = b.ReadFieldHeader()) > 0)
        {
            switch(i)
            {
                case 1:
                    if(a == null)
                    {
                        dranotra.SkillInfo instance = new dranotra.SkillInfo();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    a.skill_id = b.ReadUInt32();
                    continue;
                case 2:
                    if(a == null)
                    {
                        dranotra.SkillInfo instance = new dranotra.SkillInfo();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    a.prev_skill_id = b.ReadUInt32();
                    continue;
                case 3:
                    if(a == null)
                    {
                        dranotra.SkillInfo instance = new dranotra.SkillInfo();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    a.next_skill_id = b.ReadUInt32();
                    continue;
                case 4:
                    if(a == null)
                    {
                        dranotra.SkillInfo instance = new dranotra.SkillInfo();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    a.account_grade = b.ReadUInt32();
                    continue;
                case 5:
                    if(a == null)
                    {
                        dranotra.SkillInfo instance = new dranotra.SkillInfo();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    a.crystal = b.ReadUInt64();
                    continue;
                case 6:
                    if(a == null)
                    {
                        dranotra.SkillInfo instance = new dranotra.SkillInfo();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    a.training_book = b.ReadUInt64();
                    continue;
                case 7:
                    if(a == null)
                    {
                        dranotra.SkillInfo instance = new dranotra.SkillInfo();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    // ReadBoolean reads the varint written by WriteBoolean back as a bool.
                    a.is_learned = b.ReadBoolean();
                    continue;
                default:
                    if(a == null)
                    {
                        dranotra.SkillInfo instance = new dranotra.SkillInfo();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    b.AppendExtensionData(a);
                    continue;
            }
        }
        if(a == null)
        {
            dranotra.SkillInfo instance = new dranotra.SkillInfo();
            ProtoReader.NoteObject(instance, b);
            a = instance;
        }
        return a;
    }

    /// <summary>
    /// Writes set_index and the three values set_1, set_2 and set_3 as 32-bit varint fields 1 to 4,
    /// with zero values written too.
    /// </summary>
    private static void Write(dranotra.SkillSet a, ProtoWriter b)
    {
        if(a.GetType() != typeof(dranotra.SkillSet))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (dranotra.SkillSet), a.GetType());
        }
        uint num1 = a.set_index;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteUInt32(num1, b);
        uint num2 = a.set_1;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteUInt32(num2, b);
        uint num3 = a.set_2;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteUInt32(num3, b);
        uint num4 = a.set_3;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
        ProtoWriter.WriteUInt32(num4, b);
        ProtoWriter.AppendExtensionData((IExtensible) a, b);
    }

    /// <summary>
    /// Reads a SkillSet. A later occurrence of any of fields 1 to 4 overwrites the earlier value,
    /// and an empty message gives a default SkillSet rather than null.
    /// </summary>
    private static dranotra.SkillSet Read(dranotra.SkillSet a, ProtoReader b)
    {
        int i;
        while ((i = b.ReadFieldHeader()) > 0)
        {
            switch(i)
            {
                case 1:
                    if(a == null)
                    {
                        dranotra.SkillSet instance = new dranotra.SkillSet();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    a.set_index = b.ReadUInt32();
                    continue;
                case 2:
                    if(a == null)
                    {
                        dranotra.SkillSet instance = new dranotra.SkillSet();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    a.set_1 = b.ReadUInt32();
                    continue;
                case 3:
                    if(a == null)
                    {
                        dranotra.SkillSet instance = new dranotra.SkillSet();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    a.set_2 = b.ReadUInt32();
                    continue;
                case 4:
                    if(a == null)
                    {
                        dranotra.SkillSet instance = new dranotra.SkillSet();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    a.set_3 = b.ReadUInt32();
                    continue;
                default:
                    if(a == null)
                    {
                        dranotra.SkillSet instance = new dranotra.SkillSet();
                        ProtoReader.NoteObject(instance, b);
                        a = instance;
                    }
                    b.AppendExtensionData(a);
                    continue;
            }
        }
        if(a == null)
        {
            dranotra.SkillSet instance = new dranotra.SkillSet();
            ProtoReader.NoteObject(instance, b);
            a = instance;
        }
        return a;
    }
}
