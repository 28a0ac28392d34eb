/*
 * Serializes and deserializes quest and game-configuration request and acknowledgement packets,
 * plus the finish-quest result code on its own, in the protobuf wire format using protobuf-net's
 * ProtoWriter and ProtoReader. The right Write or Read overload is chosen by the static type of
 * its first argument. Each packet Write emits fields in ascending field-number order. It hands
 * nested messages to the matching Write overload inside a length-delimited sub-item, then re-emits
 * any unknown fields held on the object. Each packet Read loops over field headers, creates its
 * target lazily and registers it with the reader, and stores unrecognised fields as extension data
 * so a later Write can reproduce them. A type's Write and Read must agree on field numbers, wire
 * types and enum wire values, or one side will misread the other.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using dranotra;


public sealed partial class PASerializer : TypeModel
{       
    
        /// <summary>
        /// Encodes a finish-quest acknowledgement. The transaction id and result are always
        /// written. Reward and account grade are written only when non-null, and each updated quest
        /// becomes its own field 4 entry. Crystals are written only when crystalsSpecified is set.
        /// </summary>
        private static void Write(ARCACLIENT_FINISH_QUEST_ACK_PACKET a, ProtoWriter b)
    {
        // An instance of a derived type is rejected through ThrowUnexpectedSubtype, because this
        // method only knows the fields of this exact type.
        if (a.GetType() != typeof(ARCACLIENT_FINISH_QUEST_ACK_PACKET))
        {
            ThrowUnexpectedSubtype(typeof(ARCACLIENT_FINISH_QUEST_ACK_PACKET), a.GetType());
        }
        // Field 1 is written unconditionally, so a zero transaction id still appears on the wire
        // as key 8 (field 1 shifted left by 3, wire type 0) followed by a single zero byte.
        uint trasaction_id = a.trasaction_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteUInt32(trasaction_id, b);
        ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode result = a.result;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode enumValue = result;
        // The enum is mapped to explicit wire values rather than cast: FINISH_SUCCESS goes out as
        // 1, and members whose underlying int is 128 to 132 are written as those same numbers. For
        // example, FINISH_FAIL becomes key 16 then varint 128, which takes two bytes, 0x80 0x01.
        // Any other value raises an enum exception instead of being written, and this table must
        // stay in step with the switch in Read.
        if (enumValue != ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode.FINISH_SUCCESS)
        {
          if ((int)enumValue != 128)
          {
            if ((int)enumValue != 129)
            {
              if ((int)enumValue != 130)
              {
                if ((int)enumValue != 131)
                {
                  if ((int)enumValue != 132)
                    ProtoWriter.ThrowEnumException(b, (object) enumValue);
                  else
                    ProtoWriter.WriteInt32(132, b);
                }
                else
                  ProtoWriter.WriteInt32(131, b);
              }
              else
                ProtoWriter.WriteInt32(130, b);
            }
            else
              ProtoWriter.WriteInt32(129, b);
          }
          else
            ProtoWriter.WriteInt32(128, b);
        }
        else
          ProtoWriter.WriteInt32(1, b);
        // Nested messages use the length-delimited wire type (key 26 for field 3). StartSubItem
        // opens the prefixed region, the nested Write fills the body, and EndSubItem closes it, so
        // every Start must be paired with its End.
        QuestReward reward = a.reward;
        SubItemToken st1;
        // A null reward is simply omitted, and Read then leaves whatever reward the target object
        // already had.
        if (reward != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, b);
            st1 = ProtoWriter.StartSubItem((object) reward, b);
            Write(reward, b);
            ProtoWriter.EndSubItem(st1, b);
        }
        // A null list and an empty list both produce no bytes, so the reader cannot tell them
        // apart. Each element gets its own key and sub-item in list order.
        List<Quest> updated_quests = a.updated_quests;
        if (updated_quests != null)
        {
            // The enumerator is disposed in a finally block so it is released even if a nested
            // Write throws partway through the list.
            List<Quest>.Enumerator enumerator = updated_quests.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    Quest current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(4, WireType.String, b);
                    st1 = ProtoWriter.StartSubItem((object) current, b);
                    Write(current, b);
                    ProtoWriter.EndSubItem(st1, b);
                }
            }
            finally
            {
                ((IDisposable) enumerator).Dispose();
            }
        }
        ArcaAccountGrade account_grade = a.account_grade;
        if (account_grade != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, b);
            st1 = ProtoWriter.StartSubItem((object) account_grade, b);
            Write(account_grade, b);
            ProtoWriter.EndSubItem(st1, b);
        }
        // Crystals are gated on crystalsSpecified rather than on the value, so an explicit zero is
        // written when the flag is set, and a nonzero value is dropped when it is not.
        if (a.crystalsSpecified)
        {
            ulong crystals = a.crystals;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
            ProtoWriter.WriteUInt64(crystals, b);
        }
        // Unknown fields captured by an earlier Read are re-emitted after the known ones, so the
        // message keeps fields this code does not understand.
        ProtoWriter.AppendExtensionData((IExtensible) a, b);
    }

    /// <summary>
    /// Decodes a finish-quest acknowledgement, merging into a when it is non-null; otherwise a new
    /// instance is created on the first field. Fields may arrive in any order, and a repeated
    /// scalar field overwrites the earlier value.
    /// </summary>
    private static ARCACLIENT_FINISH_QUEST_ACK_PACKET Read(ARCACLIENT_FINISH_QUEST_ACK_PACKET a, ProtoReader b)
    {
        // Declared outside the loop, so it holds the last decoded code; it is copied into the
        // packet only inside the field 2 branch.
        ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode eResultCode = default(ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode);
        int field;
        // ReadFieldHeader returns 0 once the current message or sub-item is exhausted, which ends
        // the loop.
        while ((field = b.ReadFieldHeader()) > 0)
        {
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
                                    // Unrecognised field numbers are kept in the packet's
                                    // extension data instead of being skipped, so a later Write
                                    // can reproduce them.
                                    if (a == null)
                                        ProtoReader.NoteObject((object) (a = new ARCACLIENT_FINISH_QUEST_ACK_PACKET()), b);
                                    b.AppendExtensionData((IExtensible) a);
                                }
                                else
                                {
                                    if (a == null)
                                        ProtoReader.NoteObject((object) (a = new ARCACLIENT_FINISH_QUEST_ACK_PACKET()), b);
                                    // Setting crystalsSpecified along with the value lets Write
                                    // emit field 6 again on a round trip, even when the decoded
                                    // value is zero.
                                    a.crystals = b.ReadUInt64();
                                    a.crystalsSpecified = true;
                                }
                            }
                            else
                            {
                                if (a == null)
                                    ProtoReader.NoteObject((object) (a = new ARCACLIENT_FINISH_QUEST_ACK_PACKET()), b);
                                ARCACLIENT_FINISH_QUEST_ACK_PACKET qAckPacket1 = a;
                                ArcaAccountGrade account_grade = a.account_grade;
                                SubItemToken subItemToken = ProtoReader.StartSubItem(b);
                                // The existing account grade is passed to the nested Read, and the
                                // packet is updated only with a non-null result.
                                ArcaAccountGrade arcaAccountGrade = Read(account_grade, b);
                                ProtoReader.EndSubItem(subItemToken, b);
                                if (arcaAccountGrade != null)
                                    qAckPacket1.account_grade = arcaAccountGrade;
                            }
                        }
                        else
                        {
                            if (a == null)
                                ProtoReader.NoteObject((object) (a = new ARCACLIENT_FINISH_QUEST_ACK_PACKET()), b);
                            // Quests are appended to the list already on the packet when there is
                            // one; otherwise a new list is started for them.
                            List<Quest> updatedQuests = a.updated_quests;
                            if (updatedQuests == null)
                                updatedQuests = new List<Quest>();
                            // The field number is remembered so TryReadFieldHeader can consume
                            // consecutive field 4 entries in one pass. It advances only when the
                            // next key has that same number and leaves any other field for the
                            // outer loop. For example, keys 4, 4, 3 read two quests here, then the
                            // outer loop takes field 3.
                            int fieldNumber = b.FieldNumber;
                            do
                            {
                                SubItemToken subItemToken = ProtoReader.StartSubItem(b);
                                // Each element is read into a fresh Quest by passing null, so
                                // elements are never merged with one another.
                                Quest quest = Read((Quest) null, b);
                                ProtoReader.EndSubItem(subItemToken, b);
                                updatedQuests.Add(quest);
                            }
                            while (b.TryReadFieldHeader(fieldNumber));
                        }
                    }
                    else
                    {
                        if (a == null)
                            ProtoReader.NoteObject((object) (a = new ARCACLIENT_FINISH_QUEST_ACK_PACKET()), b);
                        ARCACLIENT_FINISH_QUEST_ACK_PACKET qAckPacket1 = a;
                        QuestReward reward = a.reward;
                        SubItemToken subItemToken = ProtoReader.StartSubItem(b);
                        QuestReward questReward = Read(reward, b);
                        ProtoReader.EndSubItem(subItemToken, b);
                        if (questReward != null)
                            qAckPacket1.reward = questReward;
                    }
                }
                else
                {
                    if (a == null)
                        ProtoReader.NoteObject((object) (a = new ARCACLIENT_FINISH_QUEST_ACK_PACKET()), b);
                    ARCACLIENT_FINISH_QUEST_ACK_PACKET qAckPacket1 = a;
                    // The raw varint is mapped back to enum members through an explicit table that
                    // mirrors Write. For example, 130 decodes to FINISH_FAIL_ALREADY_FINISHED,
                    // while 2 or 127 match no case and go to ThrowEnumException.
                    int value = b.ReadInt32();
                    switch (value)
                    {
                      case 1:
                        eResultCode = ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode.FINISH_SUCCESS;
                        break;
                      case 128:
                        eResultCode = ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode.FINISH_FAIL;
                        break;
                      case 129:
                        eResultCode = ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode.FINISH_FAIL_INVAILD_QUEST_ID;
                        break;
                      case 130:
                        eResultCode = ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode.FINISH_FAIL_ALREADY_FINISHED;
                        break;
                      case 131:
                        eResultCode = ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode.FINISH_FAIL_NOT_ENOUGH_COUNTS;
                        break;
                      case 132:
                        eResultCode = ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode.FINISH_FAIL_INVENTORY_IS_FULL;
                        break;
                      default:
                        b.ThrowEnumException(typeof (ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode), value);
                        break;
                    }
                    qAckPacket1.result = eResultCode;
                }
            }
            else
            {
                // The transaction id is read as an unsigned 32-bit varint, matching WriteUInt32 on
                // the write side.
                if (a == null)
                    ProtoReader.NoteObject((object) (a = new ARCACLIENT_FINISH_QUEST_ACK_PACKET()), b);
                a.trasaction_id = b.ReadUInt32();
            }
        }
        // An empty message leaves a still null here, so an instance is created now; the caller
        // therefore gets a non-null packet with default field values.
        if (a == null)
            ProtoReader.NoteObject((object) (a = new ARCACLIENT_FINISH_QUEST_ACK_PACKET()), b);
        return a;
    }

    /// <summary>
    /// Writes the finish-quest result code as a single field 1, using the same enum-to-wire table
    /// as the packet's field 2.
    /// </summary>
    private static void Write(ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode a, ProtoWriter b)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        switch (a)
        {
          case ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode.FINISH_SUCCESS:
            ProtoWriter.WriteInt32(1, b);
            break;
          case ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode.FINISH_FAIL:
            ProtoWriter.WriteInt32(128, b);
            break;
          case ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode.FINISH_FAIL_INVAILD_QUEST_ID:
            ProtoWriter.WriteInt32(129, b);
            break;
          case ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode.FINISH_FAIL_ALREADY_FINISHED:
            ProtoWriter.WriteInt32(130, b);
            break;
          case ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode.FINISH_FAIL_NOT_ENOUGH_COUNTS:
            ProtoWriter.WriteInt32(131, b);
            break;
          case ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode.FINISH_FAIL_INVENTORY_IS_FULL:
            ProtoWriter.WriteInt32(132, b);
            break;
          default:
            ProtoWriter.ThrowEnumException(b, (object) a);
            break;
        }
    }

    /// <summary>
    /// Reads one Int32 at the reader's current position without reading a field header, so the
    /// caller must already have positioned the reader on the value. The a argument is not used, so
    /// the result comes only from the stream.
    /// </summary>
    private static ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode Read(ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode a, ProtoReader b)
    {
        ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode eResultCode = default(ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode);
        int value = b.ReadInt32();
        switch (value)
        {
          case 1:
            eResultCode = ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode.FINISH_SUCCESS;
            break;
          case 128:
            eResultCode = ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode.FINISH_FAIL;
            break;
          case 129:
            eResultCode = ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode.FINISH_FAIL_INVAILD_QUEST_ID;
            break;
          case 130:
            eResultCode = ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode.FINISH_FAIL_ALREADY_FINISHED;
            break;
          case 131:
            eResultCode = ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode.FINISH_FAIL_NOT_ENOUGH_COUNTS;
            break;
          case 132:
            eResultCode = ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode.FINISH_FAIL_INVENTORY_IS_FULL;
            break;
          default:
            b.ThrowEnumException(typeof (ARCACLIENT_FINISH_QUEST_ACK_PACKET.eResultCode), value);
            break;
        }
        return eResultCode;
    }

    /// <summary>
    /// Encodes a finish-quest request: transaction id as field 1 and quest id as field 2, both
    /// written even when zero, then any preserved unknown fields. For example, transaction 5 and
    /// quest 300 become bytes 08 05 10 AC 02.
    /// </summary>
    private static void Write(ARCACLIENT_FINISH_QUEST_REQ_PACKET a, ProtoWriter b)
    {
        if (a.GetType() != typeof(ARCACLIENT_FINISH_QUEST_REQ_PACKET))
        {
            ThrowUnexpectedSubtype(typeof(ARCACLIENT_FINISH_QUEST_REQ_PACKET), a.GetType());
        }
        uint transaction_id = a.transaction_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteUInt32(transaction_id, b);
        uint quest_id = a.quest_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteUInt32(quest_id, b);
        ProtoWriter.AppendExtensionData((IExtensible) a, b);
    }

    /// <summary>
    /// Decodes a finish-quest request with the same lazy-create loop. Fields 1 and 2 are assigned
    /// directly, and any other field goes to extension data.
    /// </summary>
    private static ARCACLIENT_FINISH_QUEST_REQ_PACKET Read(ARCACLIENT_FINISH_QUEST_REQ_PACKET a, ProtoReader b)
    {
      int field;
      while ((field = b.ReadFieldHeader()) > 0)
      {
        if (field != 1)
        {
          if (field != 2)
          {
            if (a == null)
              ProtoReader.NoteObject((object) (a = new ARCACLIENT_FINISH_QUEST_REQ_PACKET()), b);
            b.AppendExtensionData((IExtensible) a);
          }
          else
          {
            if (a == null)
              ProtoReader.NoteObject((object) (a = new ARCACLIENT_FINISH_QUEST_REQ_PACKET()), b);
            a.quest_id = b.ReadUInt32();
          }
        }
        else
        {
          if (a == null)
            ProtoReader.NoteObject((object) (a = new ARCACLIENT_FINISH_QUEST_REQ_PACKET()), b);
          a.transaction_id = b.ReadUInt32();
        }
      }
      if (a == null)
        ProtoReader.NoteObject((object) (a = new ARCACLIENT_FINISH_QUEST_REQ_PACKET()), b);
      return a;
    }

    /// <summary>
    /// Encodes the game-config acknowledgement. The transaction id is always written, and the two
    /// nested config messages only when non-null. The three scalar settings are written only when
    /// their Specified flags are set.
    /// </summary>
    private static void Write(ARCACLIENT_GAME_CONFIG_ACK_PACKET a, ProtoWriter b)
    {
      if (a.GetType() != typeof (ARCACLIENT_GAME_CONFIG_ACK_PACKET))
        ThrowUnexpectedSubtype(typeof (ARCACLIENT_GAME_CONFIG_ACK_PACKET), a.GetType());
      uint transactionId = a.transaction_id;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
      ProtoWriter.WriteUInt32(transactionId, b);
      HuntingConfig huntingConfig = a.hunting_config;
      SubItemToken st1;
      if (huntingConfig != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, b);
        st1 = ProtoWriter.StartSubItem((object) huntingConfig, b);
        Write(huntingConfig, b);
        ProtoWriter.EndSubItem(st1, b);
      }
      EnchantmentConfig enchantmentConfig = a.enchantment_config;
      if (enchantmentConfig != null)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.String, b);
        st1 = ProtoWriter.StartSubItem((object) enchantmentConfig, b);
        Write(enchantmentConfig, b);
        ProtoWriter.EndSubItem(st1, b);
      }
      // The protocol version is written as a 32-bit varint while inventory size and mana cost use
      // 64-bit varints; Read uses the matching ReadUInt32 and ReadUInt64 calls for these fields.
      if (a.arca_protocol_versionSpecified)
      {
        uint version = a.arca_protocol_version;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
        ProtoWriter.WriteUInt32(version, b);
      }
      if (a.max_inventory_sizeSpecified)
      {
        ulong maxInventorySize = a.max_inventory_size;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
        ProtoWriter.WriteUInt64(maxInventorySize, b);
      }
      if (a.mana_cost_per_tam_gameSpecified)
      {
        ulong manaCostPerTamGame = a.mana_cost_per_tam_game;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
        ProtoWriter.WriteUInt64(manaCostPerTamGame, b);
      }
      ProtoWriter.AppendExtensionData((IExtensible) a, b);
    }

    /// <summary>
    /// Decodes the game-config acknowledgement. A Specified flag is set only when its field is
    /// present, so an absent field stays unflagged and is not written back by Write.
    /// </summary>
    private static ARCACLIENT_GAME_CONFIG_ACK_PACKET Read(ARCACLIENT_GAME_CONFIG_ACK_PACKET a, ProtoReader b)
    {
      int field;
      while ((field = b.ReadFieldHeader()) > 0)
      {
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
                    if (a == null)
                      ProtoReader.NoteObject((object) (a = new ARCACLIENT_GAME_CONFIG_ACK_PACKET()), b);
                    b.AppendExtensionData((IExtensible) a);
                  }
                  else
                  {
                    if (a == null)
                      ProtoReader.NoteObject((object) (a = new ARCACLIENT_GAME_CONFIG_ACK_PACKET()), b);
                    a.mana_cost_per_tam_game = b.ReadUInt64();
                    a.mana_cost_per_tam_gameSpecified = true;
                  }
                }
                else
                {
                  if (a == null)
                    ProtoReader.NoteObject((object) (a = new ARCACLIENT_GAME_CONFIG_ACK_PACKET()), b);
                  a.max_inventory_size = b.ReadUInt64();
                  a.max_inventory_sizeSpecified = true;
                }
              }
              else
              {
                if (a == null)
                  ProtoReader.NoteObject((object) (a = new ARCACLIENT_GAME_CONFIG_ACK_PACKET()), b);
                a.arca_protocol_version = b.ReadUInt32();
                a.arca_protocol_versionSpecified = true;
              }
            }
            else
            {
              if (a == null)
                ProtoReader.NoteObject((object) (a = new ARCACLIENT_GAME_CONFIG_ACK_PACKET()), b);
              // The existing enchantment config is handed to the nested Read, and the packet is
              // updated only when that Read returns non-null.
              ARCACLIENT_GAME_CONFIG_ACK_PACKET clientConfigAckPacket1 = a;
              EnchantmentConfig enchantmentConfig = a.enchantment_config;
              SubItemToken subItemToken = ProtoReader.StartSubItem(b);
              EnchantmentConfig enchantmentConfig1 = Read(enchantmentConfig, b);
              ProtoReader.EndSubItem(subItemToken, b);
              if (enchantmentConfig1 != null)
                clientConfigAckPacket1.enchantment_config = enchantmentConfig1;
            }
          }
          else
          {
            if (a == null)
              ProtoReader.NoteObject((object) (a = new ARCACLIENT_GAME_CONFIG_ACK_PACKET()), b);
            // Hunting config follows the same pattern: the current value goes into the nested
            // Read, and only a non-null result replaces it.
            ARCACLIENT_GAME_CONFIG_ACK_PACKET clientConfigAckPacket1 = a;
            HuntingConfig huntingConfig = a.hunting_config;
            SubItemToken subItemToken = ProtoReader.StartSubItem(b);
            HuntingConfig huntingConfig1 = Read(huntingConfig, b);
            ProtoReader.EndSubItem(subItemToken, b);
            if (huntingConfig1 != null)
              clientConfigAckPacket1.hunting_config = huntingConfig1;
          }
        }
        else
        {
          if (a == null)
            ProtoReader.NoteObject((object) (a = new ARCACLIENT_GAME_CONFIG_ACK_PACKET()), b);
          a.transaction_id = b.ReadUInt32();
        }
      }
      if (a == null)
        ProtoReader.NoteObject((object) (a = new ARCACLIENT_GAME_CONFIG_ACK_PACKET()), b);
      return a;
    }

    /// <summary>
    /// Encodes the game-config request, which carries only the transaction id as field 1 plus any
    /// preserved unknown fields.
    /// </summary>
    private static void Write(ARCACLIENT_GAME_CONFIG_REQ_PACKET a, ProtoWriter b)
    {
      if (a.GetType() != typeof (ARCACLIENT_GAME_CONFIG_REQ_PACKET))
        ThrowUnexpectedSubtype(typeof (ARCACLIENT_GAME_CONFIG_REQ_PACKET), a.GetType());
      uint transactionId = a.transaction_id;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
      ProtoWriter.WriteUInt32(transactionId, b);
      ProtoWriter.AppendExtensionData((IExtensible) a, b);
    }

    /// <summary>
    /// Decodes the game-config request. A message with no fields still yields a new instance whose
    /// transaction id keeps its default value.
    /// </summary>
    private static ARCACLIENT_GAME_CONFIG_REQ_PACKET Read(ARCACLIENT_GAME_CONFIG_REQ_PACKET a, ProtoReader b)
    {
      int field;
      while ((field = b.ReadFieldHeader()) > 0)
      {
        if (field != 1)
        {
          if (a == null)
            ProtoReader.NoteObject((object) (a = new ARCACLIENT_GAME_CONFIG_REQ_PACKET()), b);
          b.AppendExtensionData((IExtensible) a);
        }
        else
        {
          if (a == null)
            ProtoReader.NoteObject((object) (a = new ARCACLIENT_GAME_CONFIG_REQ_PACKET()), b);
          a.transaction_id = b.ReadUInt32();
        }
      }
      if (a == null)
        ProtoReader.NoteObject((object) (a = new ARCACLIENT_GAME_CONFIG_REQ_PACKET()), b);
      return a;
    }

    /// <summary>
    /// Encodes the ghost boss-stage entry acknowledgement. The transaction id and result are always
    /// written and the stage only when non-null. Then remain_chances and server_time are written,
    /// each only when its Specified flag is set.
    /// </summary>
    private static void Write(ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET a, ProtoWriter b)
    {
      if (a.GetType() != typeof (ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET))
        ThrowUnexpectedSubtype(typeof (ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET), a.GetType());
      uint transactionId = a.transaction_id;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
      ProtoWriter.WriteUInt32(transactionId, b);
      ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode result = a.result;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
      ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode enumValue = result;
      // ENTER_SUCCESS is written as 1, and members with underlying values 128 to 135 are written
      // as those same numbers; anything else raises an enum exception instead of being written.
      if (enumValue != ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_SUCCESS)
      {
        if ((int) enumValue != 128)
        {
          if ((int) enumValue != 129)
          {
            if ((int) enumValue != 130)
            {
              if ((int) enumValue != 131)
              {
                if ((int) enumValue != 132)
                {
                  if ((int) enumValue != 133)
                  {
                    if ((int) enumValue != 134)
                    {
                      if ((int) enumValue != 135)
                        ProtoWriter.ThrowEnumException(b, (object) enumValue);
                      else
                        ProtoWriter.WriteInt32(135, b);
                    }
                    else
                      ProtoWriter.WriteInt32(134, b);
                  }
                  else
                    ProtoWriter.WriteInt32(133, b);
                }
                else
                  ProtoWriter.WriteInt32(132, b);
              }
              else
                ProtoWriter.WriteInt32(131, b);
            }
            else
              ProtoWriter.WriteInt32(130, b);
          }
          else
            ProtoWriter.WriteInt32(129, b);
        }
        else
          ProtoWriter.WriteInt32(128, b);
      }
      else
        ProtoWriter.WriteInt32(1, b);
      InstanceBossStage stage = a.stage;
      if (stage != null)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.String, b);
        SubItemToken st1 = ProtoWriter.StartSubItem((object) stage, b);
        Write(stage, b);
        ProtoWriter.EndSubItem(st1, b);
      }
      // remain_chances is an unsigned 32-bit varint. server_time is written with WriteInt64, a
      // signed varint in which a negative value costs ten bytes.
      if (a.remain_chancesSpecified)
      {
        uint remainChances = a.remain_chances;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
        ProtoWriter.WriteUInt32(remainChances, b);
      }
      if (a.server_timeSpecified)
      {
        long serverTime = a.server_time;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
        ProtoWriter.WriteInt64(serverTime, b);
      }
      // Preserved unknown fields are appended last, as in the other packet Write methods.
      ProtoWriter.AppendExtensionData((IExtensible) a, b);
    }
}
