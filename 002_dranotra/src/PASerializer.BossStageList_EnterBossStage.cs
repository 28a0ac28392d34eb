/*
 * Converts the boss stage list, character list and enter boss stage request and reply packets to
 * and from the protobuf wire format through a static Write and Read overload pair per type on a
 * partial TypeModel. Write emits fields in ascending number order. Nested messages are wrapped in
 * StartSubItem/EndSubItem, optional scalars are gated on their Specified flags, and unrecognised
 * data is replayed through AppendExtensionData. Read loops over field headers and creates the
 * packet lazily when the first field arrives, or after the loop if there were no fields. Nested
 * messages are handed to the matching Read or Write overload, chosen by static type. The enter
 * result code is mapped to the wire numbers 1 and 128–135 in both directions, and unmapped values
 * go to ThrowEnumException.
 */
using System;
using System.Collections.Generic;
using dranotra;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PASerializer : TypeModel
{
    /// <summary>
    /// Serialises a boss stage list reply: the transaction id, then each stage entry, then the
    /// optional ghost entry count, then any extension data captured when the packet was read.
    /// </summary>
    static void Write(ARCACLIENT_BOSS_STAGE_LIST_ACK_PACKET packet, ProtoWriter writer)
    {
      // The comparison is on the exact runtime type, so a derived instance is passed to
      // ThrowUnexpectedSubtype instead of being written with only this type's fields.
      if((packet.GetType() != typeof (ARCACLIENT_BOSS_STAGE_LIST_ACK_PACKET)))
        TypeModel.ThrowUnexpectedSubtype(typeof (ARCACLIENT_BOSS_STAGE_LIST_ACK_PACKET), packet.GetType());
      // transaction_id has no presence check, so a zero id is still written as field 1.
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(packet.transaction_id, writer);
      List<BossStageInfo> fieldValue = packet.boss_stage_list;
      // A null list and an empty list both produce no field-2 entries, so the two cases look the
      // same on the wire.
      if(fieldValue != null)
      {
        // Repeated entries are not packed: each element gets its own field-2 header followed by a
        // length-delimited body.
        foreach(BossStageInfo item in fieldValue)
        {
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          // StartSubItem opens a length-delimited section for the nested message and EndSubItem
          // closes it with the returned token, so each Start must be paired with exactly one End
          // around the nested Write.
          SubItemToken token = ProtoWriter.StartSubItem(item, writer);
          Write(item, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      // Presence is driven by the flag, not the value: a zero count with the flag set is written,
      // while any count with the flag cleared is omitted.
      if(packet.ghost_enter_chancesSpecified)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(packet.ghost_enter_chances, writer);
      }
      // Writes back fields that Read stored through AppendExtensionData because it had no case for
      // them, so those fields survive a read-then-write round trip.
      ProtoWriter.AppendExtensionData(packet, writer);
    }

    /// <summary>
    /// Fills the packet passed in, or a new one if null, until ReadFieldHeader returns 0 at the end
    /// of the message or sub-item; the returned instance is the one to use.
    /// </summary>
    static ARCACLIENT_BOSS_STAGE_LIST_ACK_PACKET Read(ARCACLIENT_BOSS_STAGE_LIST_ACK_PACKET packet, ProtoReader reader)
    {
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldNumber)
        {
          case 1:
            // Each case repeats this lazy creation because the first field to arrive can be any
            // number; NoteObject registers the new instance with the reader.
            if(packet == null)
            {
              ProtoReader.NoteObject(packet = new ARCACLIENT_BOSS_STAGE_LIST_ACK_PACKET(), reader);
            }
            packet.transaction_id = reader.ReadUInt32();
            break;
          case 2:
            {
              if(packet == null)
              {
                ProtoReader.NoteObject(packet = new ARCACLIENT_BOSS_STAGE_LIST_ACK_PACKET(), reader);
              }
              List<BossStageInfo> list = packet.boss_stage_list;
              if(list == null)
              {
                list = new List<BossStageInfo>();
              }
              // The current field number is kept so that TryReadFieldHeader keeps consuming while
              // the next header is also field 2; for example, three consecutive stage entries are
              // read in one visit to this case, and a field-2 entry that appears after another
              // field re-enters it.
              int num = reader.FieldNumber;
              do
              {
                List<BossStageInfo> list2 = list;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                // Each element is read with a null target, so every entry is a newly created
                // BossStageInfo.
                BossStageInfo item = Read((BossStageInfo)null, reader);
                ProtoReader.EndSubItem(token, reader);
                list2.Add(item);
              } while(reader.TryReadFieldHeader(num));
              break;
            }
          case 3:
            {
              if(packet == null)
              {
                ProtoReader.NoteObject(packet = new ARCACLIENT_BOSS_STAGE_LIST_ACK_PACKET(), reader);
              }
              uint num2 = reader.ReadUInt32();
              packet.ghost_enter_chances = num2;
              // Setting the flag when the field arrives makes a later Write emit it again, even
              // when the value read was zero.
              packet.ghost_enter_chancesSpecified = true;
              break;
            }
          default:
            if(packet == null)
            {
              ProtoReader.NoteObject(packet = new ARCACLIENT_BOSS_STAGE_LIST_ACK_PACKET(), reader);
            }
            // A field number with no case is stored on the packet as extension data rather than
            // skipped.
            reader.AppendExtensionData(packet);
            break;
        }
      }
      // A message with no fields still yields a non-null, default-valued packet.
      if(packet == null)
      {
        ProtoReader.NoteObject(packet = new ARCACLIENT_BOSS_STAGE_LIST_ACK_PACKET(), reader);
      }
      return packet;
    }

    /// <summary>
    /// The boss stage list request carries only field 1, the transaction id, plus any extension
    /// data.
    /// </summary>
    static void Write(ARCACLIENT_BOSS_STAGE_LIST_REQ_PACKET packet, ProtoWriter writer)
    {
      if((packet.GetType() != typeof (ARCACLIENT_BOSS_STAGE_LIST_REQ_PACKET)))
        TypeModel.ThrowUnexpectedSubtype(typeof (ARCACLIENT_BOSS_STAGE_LIST_REQ_PACKET), packet.GetType());
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(packet.transaction_id, writer);
      ProtoWriter.AppendExtensionData(packet, writer);
    }

    /// <summary>
    /// Reads the request in the same loop shape; only field 1 is recognised and everything else
    /// becomes extension data.
    /// </summary>
    static ARCACLIENT_BOSS_STAGE_LIST_REQ_PACKET Read(ARCACLIENT_BOSS_STAGE_LIST_REQ_PACKET packet, ProtoReader reader)
    {
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldNumber)
        {
          case 1:
            if(packet == null)
            {
              ProtoReader.NoteObject(packet = new ARCACLIENT_BOSS_STAGE_LIST_REQ_PACKET(), reader);
            }
            packet.transaction_id = reader.ReadUInt32();
            break;
          default:
            if(packet == null)
            {
              ProtoReader.NoteObject(packet = new ARCACLIENT_BOSS_STAGE_LIST_REQ_PACKET(), reader);
            }
            reader.AppendExtensionData(packet);
            break;
        }
      }
      if(packet == null)
      {
        ProtoReader.NoteObject(packet = new ARCACLIENT_BOSS_STAGE_LIST_REQ_PACKET(), reader);
      }
      return packet;
    }

    /// <summary>
    /// Serialises a character list reply: transaction id, one field-2 entry per character, the
    /// optional account grade message, and the crystal count when its flag is set.
    /// </summary>
    static void Write(ARCACLIENT_CHARACTER_LIST_ACK_PACKET packet, ProtoWriter writer)
    {
      if((packet.GetType() != typeof (ARCACLIENT_CHARACTER_LIST_ACK_PACKET)))
        TypeModel.ThrowUnexpectedSubtype(typeof (ARCACLIENT_CHARACTER_LIST_ACK_PACKET), packet.GetType());
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(packet.transaction_id, writer);
      List<ArcaCharacter> fieldValue = packet.character_list;
      if(fieldValue != null)
      {
        foreach(ArcaCharacter item in fieldValue)
        {
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(item, writer);
          Write(item, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      // account_grade is a single nested message; when it is null, field 3 is left out entirely.
      ArcaAccountGrade fieldValue2 = packet.account_grade;
      if(fieldValue2 != null)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(fieldValue2, writer);
        Write(fieldValue2, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      // crystals is a 64-bit unsigned varint that is written only when crystalsSpecified is true.
      if(packet.crystalsSpecified)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(packet.crystals, writer);
      }
      ProtoWriter.AppendExtensionData(packet, writer);
    }

    /// <summary>
    /// Reads the character list reply; repeated characters, the nested grade and the flagged
    /// crystal count follow the same patterns as the boss stage list reply.
    /// </summary>
    static ARCACLIENT_CHARACTER_LIST_ACK_PACKET Read(ARCACLIENT_CHARACTER_LIST_ACK_PACKET packet, ProtoReader reader)
    {
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldNumber)
        {
          case 1:
            if(packet == null)
            {
              ProtoReader.NoteObject(packet = new ARCACLIENT_CHARACTER_LIST_ACK_PACKET(), reader);
            }
            packet.transaction_id = reader.ReadUInt32();
            break;
          case 2:
            {
              if(packet == null)
              {
                ProtoReader.NoteObject(packet = new ARCACLIENT_CHARACTER_LIST_ACK_PACKET(), reader);
              }
              List<ArcaCharacter> list = packet.character_list;
              if(list == null)
              {
                list = new List<ArcaCharacter>();
              }
              int num = reader.FieldNumber;
              do
              {
                List<ArcaCharacter> list2 = list;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                ArcaCharacter item = Read((ArcaCharacter)null, reader);
                ProtoReader.EndSubItem(token, reader);
                list2.Add(item);
              } while(reader.TryReadFieldHeader(num));
              break;
            }
          case 3:
            {
              if(packet == null)
              {
                ProtoReader.NoteObject(packet = new ARCACLIENT_CHARACTER_LIST_ACK_PACKET(), reader);
              }
              // The current account_grade is passed as the target of the nested Read, and the
              // packet keeps whatever instance comes back when it is not null, so a grade message
              // merges into an existing one.
              ArcaAccountGrade value = packet.account_grade;
              SubItemToken token = ProtoReader.StartSubItem(reader);
              ArcaAccountGrade value2 = Read(value, reader);
              ProtoReader.EndSubItem(token, reader);
              if(value2 != null)
              {
                packet.account_grade = value2;
              }
              break;
            }
          case 4:
            {
              if(packet == null)
              {
                ProtoReader.NoteObject(packet = new ARCACLIENT_CHARACTER_LIST_ACK_PACKET(), reader);
              }
              ulong num2 = reader.ReadUInt64();
              packet.crystals = num2;
              packet.crystalsSpecified = true;
              break;
            }
          default:
            if(packet == null)
            {
              ProtoReader.NoteObject(packet = new ARCACLIENT_CHARACTER_LIST_ACK_PACKET(), reader);
            }
            reader.AppendExtensionData(packet);
            break;
        }
      }
      if(packet == null)
      {
        ProtoReader.NoteObject(packet = new ARCACLIENT_CHARACTER_LIST_ACK_PACKET(), reader);
      }
      return packet;
    }

    /// <summary>
    /// The character list request, like the boss stage list request, carries only the transaction
    /// id plus extension data.
    /// </summary>
    static void Write(ARCACLIENT_CHARACTER_LIST_REQ_PACKET packet, ProtoWriter writer)
    {
      if((packet.GetType() != typeof (ARCACLIENT_CHARACTER_LIST_REQ_PACKET)))
        TypeModel.ThrowUnexpectedSubtype(typeof (ARCACLIENT_CHARACTER_LIST_REQ_PACKET), packet.GetType());
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(packet.transaction_id, writer);
      ProtoWriter.AppendExtensionData(packet, writer);
    }

    /// <summary>
    /// Reads the character list request; only field 1 is recognised.
    /// </summary>
    static ARCACLIENT_CHARACTER_LIST_REQ_PACKET Read(ARCACLIENT_CHARACTER_LIST_REQ_PACKET packet, ProtoReader reader)
    {
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldNumber)
        {
          case 1:
            if(packet == null)
            {
              ProtoReader.NoteObject(packet = new ARCACLIENT_CHARACTER_LIST_REQ_PACKET(), reader);
            }
            packet.transaction_id = reader.ReadUInt32();
            break;
          default:
            if(packet == null)
            {
              ProtoReader.NoteObject(packet = new ARCACLIENT_CHARACTER_LIST_REQ_PACKET(), reader);
            }
            reader.AppendExtensionData(packet);
            break;
        }
      }
      if(packet == null)
      {
        ProtoReader.NoteObject(packet = new ARCACLIENT_CHARACTER_LIST_REQ_PACKET(), reader);
      }
      return packet;
    }

    /// <summary>
    /// Serialises the enter boss stage reply. Fields 1–3 are always written; stage, hunting
    /// entries, tam and server_time are written only when present or flagged.
    /// </summary>
    static void Write(ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET packet, ProtoWriter writer)
    {
      if((packet.GetType() != typeof (ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET)))
        TypeModel.ThrowUnexpectedSubtype(typeof (ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET), packet.GetType());
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(packet.transaction_id, writer);
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteUInt64(packet.arca_character_id, writer);
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      // Wire numbers come from this switch rather than from a direct cast: ENTER_SUCCESS is 1 and
      // the failures run from 128 to 135; for example, ENTER_FAIL_NOT_ENOUGH_BOSS_KEY is written
      // as 132. Any other value reaches ThrowEnumException after the field-3 header has already
      // been written.
      switch(packet.result)
      {
        case ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_SUCCESS:
          ProtoWriter.WriteInt32(1, writer);
          break;
        case ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL:
          ProtoWriter.WriteInt32(128, writer);
          break;
        case ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVALID_BOSS_STAGE_ID:
          ProtoWriter.WriteInt32(129, writer);
          break;
        case ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_NOT_ENOUGH_MANA_POINT:
          ProtoWriter.WriteInt32(130, writer);
          break;
        case ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_NOT_ENOUGH_ACCOUNT_GRADE:
          ProtoWriter.WriteInt32(131, writer);
          break;
        case ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_NOT_ENOUGH_BOSS_KEY:
          ProtoWriter.WriteInt32(132, writer);
          break;
        case ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVALID_EQUIP_WEAPON:
          ProtoWriter.WriteInt32(133, writer);
          break;
        case ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVENTORY_IS_FULL:
          ProtoWriter.WriteInt32(134, writer);
          break;
        case ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVAILD_SKILL_ID:
          ProtoWriter.WriteInt32(135, writer);
          break;
        default:
          ProtoWriter.ThrowEnumException(writer, packet.result);
          break;
      }
      // The stage is optional; when it is null, field 4 is omitted.
      InstanceBossStage result = packet.stage;
      if(result != null)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(result, writer);
        Write(result, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      // Hunting entries follow the same unpacked repeated layout, with one field-5 header per
      // item.
      List<HuntingInfo> fieldValue = packet.hunting_info_list;
      if(fieldValue != null)
      {
        foreach(HuntingInfo item in fieldValue)
        {
          ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(item, writer);
          Write(item, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      if(packet.tamSpecified)
      {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(packet.tam, writer);
      }
      // server_time is signed and written with WriteInt64, so a negative time takes the full
      // ten-byte varint form of standard protobuf int64.
      if(packet.server_timeSpecified)
      {
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt64(packet.server_time, writer);
      }
      ProtoWriter.AppendExtensionData(packet, writer);
    }

    /// <summary>
    /// Reads the enter boss stage reply; the result code is translated inline with the same table
    /// as the standalone enum Read below.
    /// </summary>
    static ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET Read(ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET packet, ProtoReader reader)
    {
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldNumber)
        {
          case 1:
            if(packet == null)
            {
              ProtoReader.NoteObject(packet = new ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET(), reader);
            }
            packet.transaction_id = reader.ReadUInt32();
            break;
          case 2:
            {
              if(packet == null)
              {
                ProtoReader.NoteObject(packet = new ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET(), reader);
              }
              ulong num = reader.ReadUInt64();
              packet.arca_character_id = num;
              break;
            }
          case 3:
            {
              if(packet == null)
              {
                ProtoReader.NoteObject(packet = new ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET(), reader);
              }
              ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode result;
              int code = reader.ReadInt32();
              // This is the inverse of the Write table; for example, a wire value of 130 becomes
              // ENTER_FAIL_NOT_ENOUGH_MANA_POINT. Any number outside 1 and 128–135 goes to
              // ThrowEnumException.
              switch(code)
              {
                case 1:
                  result = ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_SUCCESS;
                  break;
                case 128:
                  result = ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL;
                  break;
                case 129:
                  result = ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVALID_BOSS_STAGE_ID;
                  break;
                case 130:
                  result = ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_NOT_ENOUGH_MANA_POINT;
                  break;
                case 131:
                  result = ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_NOT_ENOUGH_ACCOUNT_GRADE;
                  break;
                case 132:
                  result = ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_NOT_ENOUGH_BOSS_KEY;
                  break;
                case 133:
                  result = ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVALID_EQUIP_WEAPON;
                  break;
                case 134:
                  result = ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVENTORY_IS_FULL;
                  break;
                case 135:
                  result = ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVAILD_SKILL_ID;
                  break;
                default:
                  reader.ThrowEnumException(typeof (ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode), code);
                  // This assignment keeps result definitely assigned on the default path, as C#
                  // requires before it is stored below.
                  result = default(ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode);
                  break;
              }
              packet.result = result;
              break;
            }
          case 4:
            {
              if(packet == null)
              {
                ProtoReader.NoteObject(packet = new ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET(), reader);
              }
              // The existing stage is passed as the target and replaced only by a non-null result,
              // the same merge rule used for account_grade.
              InstanceBossStage value = packet.stage;
              SubItemToken token = ProtoReader.StartSubItem(reader);
              InstanceBossStage value2 = Read(value, reader);
              ProtoReader.EndSubItem(token, reader);
              if(value2 != null)
              {
                packet.stage = value2;
              }
              break;
            }
          case 5:
            {
              if(packet == null)
              {
                ProtoReader.NoteObject(packet = new ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET(), reader);
              }
              List<HuntingInfo> list = packet.hunting_info_list;
              if(list == null)
              {
                list = new List<HuntingInfo>();
              }
              // This captures field 5 so that consecutive hunting entries are consumed in one
              // pass, as with the other repeated lists.
              int num2 = reader.FieldNumber;
              do
              {
                List<HuntingInfo> list2 = list;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                HuntingInfo item = Read((HuntingInfo)null, reader);
                ProtoReader.EndSubItem(token, reader);
                list2.Add(item);
              } while(reader.TryReadFieldHeader(num2));
              break;
            }
          case 6:
            {
              if(packet == null)
              {
                ProtoReader.NoteObject(packet = new ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET(), reader);
              }
              ulong num3 = reader.ReadUInt64();
              packet.tam = num3;
              packet.tamSpecified = true;
              break;
            }
          case 7:
            {
              if(packet == null)
              {
                ProtoReader.NoteObject(packet = new ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET(), reader);
              }
              // server_time is read as a signed 64-bit value, matching the WriteInt64 used when
              // writing it.
              long num4 = reader.ReadInt64();
              packet.server_time = num4;
              packet.server_timeSpecified = true;
              break;
            }
          default:
            if(packet == null)
            {
              ProtoReader.NoteObject(packet = new ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET(), reader);
            }
            reader.AppendExtensionData(packet);
            break;
        }
      }
      if(packet == null)
      {
        ProtoReader.NoteObject(packet = new ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET(), reader);
      }
      return packet;
    }

    /// <summary>
    /// Writes a bare result code as field 1 of its own, using the same number table as the packet
    /// Write; the two tables must be changed together.
    /// </summary>
    static void Write(ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode value, ProtoWriter writer)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      switch(value)
      {
        case ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_SUCCESS:
          ProtoWriter.WriteInt32(1, writer);
          break;
        case ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL:
          ProtoWriter.WriteInt32(128, writer);
          break;
        case ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVALID_BOSS_STAGE_ID:
          ProtoWriter.WriteInt32(129, writer);
          break;
        case ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_NOT_ENOUGH_MANA_POINT:
          ProtoWriter.WriteInt32(130, writer);
          break;
        case ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_NOT_ENOUGH_ACCOUNT_GRADE:
          ProtoWriter.WriteInt32(131, writer);
          break;
        case ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_NOT_ENOUGH_BOSS_KEY:
          ProtoWriter.WriteInt32(132, writer);
          break;
        case ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVALID_EQUIP_WEAPON:
          ProtoWriter.WriteInt32(133, writer);
          break;
        case ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVENTORY_IS_FULL:
          ProtoWriter.WriteInt32(134, writer);
          break;
        case ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVAILD_SKILL_ID:
          ProtoWriter.WriteInt32(135, writer);
          break;
        default:
          ProtoWriter.ThrowEnumException(writer, value);
          break;
      }
    }

    /// <summary>
    /// Reads no field header itself and ignores the value argument; the result comes only from the
    /// int32 read here, mapped through the same table.
    /// </summary>
    static ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode Read(ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode value, ProtoReader reader)
    {
      int code = reader.ReadInt32();
      switch(code)
      {
        case 1:
          return ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_SUCCESS;
        case 128:
          return ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL;
        case 129:
          return ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVALID_BOSS_STAGE_ID;
        case 130:
          return ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_NOT_ENOUGH_MANA_POINT;
        case 131:
          return ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_NOT_ENOUGH_ACCOUNT_GRADE;
        case 132:
          return ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_NOT_ENOUGH_BOSS_KEY;
        case 133:
          return ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVALID_EQUIP_WEAPON;
        case 134:
          return ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVENTORY_IS_FULL;
        case 135:
          return ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVAILD_SKILL_ID;
        default:
          reader.ThrowEnumException(typeof (ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode), code);
          // This return is only reached if ThrowEnumException returns, and it yields the enum's
          // default value.
          return default(ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode);
      }
    }

    /// <summary>
    /// Serialises the enter boss stage request. All seven fields are written unconditionally, so
    /// zero values for the stage id, weapon or skill slots still appear on the wire.
    /// </summary>
    static void Write(ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET packet, ProtoWriter writer)
    {
      if((packet.GetType() != typeof (ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET)))
        TypeModel.ThrowUnexpectedSubtype(typeof (ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET), packet.GetType());
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(packet.transaction_id, writer);
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteUInt64(packet.arca_character_id, writer);
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(packet.boss_stage_id, writer);
      // equip_weapon is written as a 64-bit unsigned varint, while the stage id and the three
      // skill ids use 32-bit writes.
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      ProtoWriter.WriteUInt64(packet.equip_weapon, writer);
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(packet.skill_id_1, writer);
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(packet.skill_id_2, writer);
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(packet.skill_id_3, writer);
      ProtoWriter.AppendExtensionData(packet, writer);
    }
}
