/*
 * Encodes and decodes the dranotra hunting, goods, boss-stage and inventory messages in protobuf
 * wire format by hand. There is one private static Write and one Read overload per type, and the
 * static type of the first argument picks which one runs. Each Write emits field headers and
 * values in ascending field-number order and then appends any preserved unknown fields. Each Read
 * loops over field headers until the reader reports none, creating the target object lazily and
 * registering it with NoteObject. Nested messages and list items go through
 * StartSubItem/EndSubItem, and the returned token must be handed back to close that same
 * length-delimited block before the next field is written or read.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PASerializer : TypeModel
{
    /// <summary>
    /// Builds or fills a GoodsInfo from the current message: field 1 is a varint index, field 2 a
    /// nested ItemInfo message, and any other number is kept as extension data. Presence is not
    /// checked, so a missing required field simply keeps its default (0 or null).
    /// </summary>
    private static dranotra.GoodsInfo Read(dranotra.GoodsInfo value, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop; a positive result is the field number just read.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The object is created only once a field actually arrives, so a caller-supplied
            // instance is filled in place and a null one is replaced on first use; NoteObject
            // registers the new object with the reader.
            if (value == null)
            {
                value = new dranotra.GoodsInfo();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.goods_index = reader.ReadUInt32();
                    break;
                case 2:
                {
                    // StartSubItem opens the length-prefixed nested message, and its token bounds
                    // the inner Read so that loop stops at the nested message's end instead of
                    // consuming the parent's remaining fields.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // The current goods_item is handed to the nested Read rather than null, and
                    // the check below keeps the old reference whenever that call returns null.
                    dranotra.ItemInfo item = Read(value.goods_item, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (item != null)
                    {
                        value.goods_item = item;
                    }
                    break;
                }
                default:
                    // Unknown field numbers are stored on the object instead of being skipped, so
                    // Write's AppendExtensionData can emit them again and a read-then-write keeps
                    // fields this code does not declare.
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // An empty message, where the loop never ran, still yields a new object, so Read never
        // returns null, even for zero bytes of input.
        if (value == null)
        {
            value = new dranotra.GoodsInfo();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes HuntingConfig in ascending field order: fields 1 and 2 unconditionally, fields 7 to
    /// 11 only when their Specified flag is set, then the stored extension data. Numbers 3 to 6 are
    /// not written by this method.
    /// </summary>
    private static void Write(dranotra.HuntingConfig value, ProtoWriter writer)
    {
        // Only an exact HuntingConfig is accepted; a derived instance is passed to
        // ThrowUnexpectedSubtype rather than being written as its base type.
        if (value.GetType() != typeof(dranotra.HuntingConfig))
        {
            ThrowUnexpectedSubtype(typeof(dranotra.HuntingConfig), value.GetType());
        }
        // Fields 1 and 2 go out even when zero: a mana_point_per_second of 0 still costs two
        // bytes, header 0x10 ((2 << 3) | 0 for varint) and value 0x00.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(value.hunting_point_per_second, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(value.mana_point_per_second, writer);
        // Optional fields depend on the Specified flag, not on the value, so a field explicitly
        // set to 0 is still written while one never set is left out.
        if (value.max_boss_combat_win_probSpecified)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(value.max_boss_combat_win_prob, writer);
        }
        if (value.mana_point_cost_per_teleportSpecified)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(value.mana_point_cost_per_teleport, writer);
        }
        if (value.display_to_system_mana_point_ratioSpecified)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(value.display_to_system_mana_point_ratio, writer);
        }
        if (value.base_mana_pointSpecified)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(value.base_mana_point, writer);
        }
        if (value.mana_point_cost_per_blessed_teleportSpecified)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(value.mana_point_cost_per_blessed_teleport, writer);
        }
        // Unknown fields captured by Read are appended after all known ones, so on output they no
        // longer sit between known fields where they may have appeared in the input.
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Mirrors Write: fields 1 and 2 are assigned directly, each of fields 7 to 11 is assigned and
    /// flagged present, and any other number, including 3 to 6, lands in extension data.
    /// </summary>
    private static dranotra.HuntingConfig Read(dranotra.HuntingConfig value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new dranotra.HuntingConfig();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.hunting_point_per_second = reader.ReadUInt64();
                    break;
                case 2:
                    value.mana_point_per_second = reader.ReadUInt32();
                    break;
                case 7:
                    value.max_boss_combat_win_prob = reader.ReadUInt32();
                    // Assigning the value through the property already makes the backing nullable
                    // non-null, so this Specified assignment finds the flag already true and
                    // leaves the value unchanged.
                    value.max_boss_combat_win_probSpecified = true;
                    break;
                case 8:
                    value.mana_point_cost_per_teleport = reader.ReadUInt32();
                    value.mana_point_cost_per_teleportSpecified = true;
                    break;
                case 9:
                    value.display_to_system_mana_point_ratio = reader.ReadUInt32();
                    value.display_to_system_mana_point_ratioSpecified = true;
                    break;
                case 10:
                    value.base_mana_point = reader.ReadUInt32();
                    value.base_mana_pointSpecified = true;
                    break;
                case 11:
                    value.mana_point_cost_per_blessed_teleport = reader.ReadUInt32();
                    value.mana_point_cost_per_blessed_teleportSpecified = true;
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new dranotra.HuntingConfig();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes HuntingInfo with the character id in field 1 always, fields 2 to 5 only when their
    /// Specified flags are set, then extension data.
    /// </summary>
    private static void Write(dranotra.HuntingInfo value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(dranotra.HuntingInfo))
        {
            ThrowUnexpectedSubtype(typeof(dranotra.HuntingInfo), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Written even when 0, since field 1 has no presence flag.
        ProtoWriter.WriteUInt64(value.arca_character_id, writer);
        if (value.hunting_pointSpecified)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(value.hunting_point, writer);
        }
        if (value.mana_pointSpecified)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(value.mana_point, writer);
        }
        if (value.last_evaluation_timeSpecified)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            // last_evaluation_time is a signed long written as a plain varint, so a negative value
            // takes ten bytes on the wire.
            ProtoWriter.WriteInt64(value.last_evaluation_time, writer);
        }
        if (value.perfect_gemsSpecified)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(value.perfect_gems, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Fills HuntingInfo from fields 1 to 5, marking each optional field present as it is read;
    /// field 1 has no presence flag, so an absent id reads as 0.
    /// </summary>
    private static dranotra.HuntingInfo Read(dranotra.HuntingInfo value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new dranotra.HuntingInfo();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.arca_character_id = reader.ReadUInt64();
                    break;
                case 2:
                    value.hunting_point = reader.ReadUInt64();
                    value.hunting_pointSpecified = true;
                    break;
                case 3:
                    value.mana_point = reader.ReadUInt32();
                    value.mana_pointSpecified = true;
                    break;
                case 4:
                    value.last_evaluation_time = reader.ReadInt64();
                    value.last_evaluation_timeSpecified = true;
                    break;
                case 5:
                    value.perfect_gems = reader.ReadUInt32();
                    value.perfect_gemsSpecified = true;
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new dranotra.HuntingInfo();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// HuntingPoint has a single field, written even when 0 and followed by any extension data.
    /// </summary>
    private static void Write(dranotra.HuntingPoint value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(dranotra.HuntingPoint))
        {
            ThrowUnexpectedSubtype(typeof(dranotra.HuntingPoint), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(value.hunting_point, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Same read loop as the other types, reduced to an if/else because field number 1 is the only
    /// one declared.
    /// </summary>
    private static dranotra.HuntingPoint Read(dranotra.HuntingPoint value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new dranotra.HuntingPoint();
                ProtoReader.NoteObject(value, reader);
            }
            // A repeated field 1 overwrites the earlier value, so the last occurrence wins.
            if (field == 1)
            {
                value.hunting_point = reader.ReadUInt64();
            }
            else
            {
                reader.AppendExtensionData(value);
            }
        }
        if (value == null)
        {
            value = new dranotra.HuntingPoint();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes the five scalar stage fields unconditionally in order 1 to 5, then one field-6
    /// sub-message per monster in list order, then extension data.
    /// </summary>
    private static void Write(dranotra.InstanceBossStage value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(dranotra.InstanceBossStage))
        {
            ThrowUnexpectedSubtype(typeof(dranotra.InstanceBossStage), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // The field 1 header byte is (1 << 3) | 0 = 0x08 for a varint; fields 2 to 5 follow the
        // same pattern with their own numbers.
        ProtoWriter.WriteUInt64(value.instance_boss_stage_id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(value.map_number, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(value.devied_x, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(value.devied_y, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(value.bonus_crystal, writer);
        // Repeated field 6 is unpacked: each monster gets its own header and length-prefixed
        // block, and an empty list writes nothing, which the reader cannot tell apart from an
        // absent field.
        List<dranotra.InstanceBossStageMonster> monsters = value.monster;
        if (monsters != null)
        {
            foreach (dranotra.InstanceBossStageMonster monster in monsters)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                // StartSubItem takes the element itself, and the returned token must reach
                // EndSubItem after the nested Write so the block is closed around exactly that
                // monster.
                SubItemToken token = ProtoWriter.StartSubItem(monster, writer);
                Write(monster, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads the stage scalars by field number and appends monsters from field 6 to the existing
    /// list, so reading into a pre-filled instance adds to its monsters rather than replacing them.
    /// </summary>
    private static dranotra.InstanceBossStage Read(dranotra.InstanceBossStage value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new dranotra.InstanceBossStage();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.instance_boss_stage_id = reader.ReadUInt64();
                    break;
                case 2:
                    value.map_number = reader.ReadUInt32();
                    break;
                case 3:
                    value.devied_x = reader.ReadUInt32();
                    break;
                case 4:
                    value.devied_y = reader.ReadUInt32();
                    break;
                case 5:
                    value.bonus_crystal = reader.ReadUInt64();
                    break;
                case 6:
                {
                    List<dranotra.InstanceBossStageMonster> monsters = value.monster;
                    if (monsters == null)
                    {
                        monsters = new List<dranotra.InstanceBossStageMonster>();
                    }
                    // The field number is remembered so TryReadFieldHeader can consume a run of
                    // consecutive field-6 headers in this do-while. A field-6 entry that appears
                    // later, after other fields, re-enters this case and appends to the same list.
                    // For example, headers 6, 6, 1, 6 read two monsters here, then field 1, then
                    // one more monster.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Each element is read from a null start, so every entry becomes a new
                        // monster object instead of merging into an existing one.
                        dranotra.InstanceBossStageMonster monster = Read(default(dranotra.InstanceBossStageMonster), reader);
                        ProtoReader.EndSubItem(token, reader);
                        monsters.Add(monster);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new dranotra.InstanceBossStage();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes all nine scalar monster fields unconditionally, validating monster_type on the way,
    /// and writes item_in_loot as field 11 only when it is not null.
    /// </summary>
    private static void Write(dranotra.InstanceBossStageMonster value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(dranotra.InstanceBossStageMonster))
        {
            ThrowUnexpectedSubtype(typeof(dranotra.InstanceBossStageMonster), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(value.monster_id, writer);
        dranotra.InstanceBossStageMonster.eBossStageMonsterType monsterType = value.monster_type;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        // Only enum values 0 to 3 are written; any other number cast into the enum goes to
        // ThrowEnumException, and by then the field-2 header has already been emitted.
        switch (monsterType)
        {
            case dranotra.InstanceBossStageMonster.eBossStageMonsterType.NORMAL_MONSTER:
            case dranotra.InstanceBossStageMonster.eBossStageMonsterType.BOSS_MONSTER:
            case dranotra.InstanceBossStageMonster.eBossStageMonsterType.SEMI_BOSS_MONSTER:
            case dranotra.InstanceBossStageMonster.eBossStageMonsterType.SPECIAL_MONSTER:
                ProtoWriter.WriteInt32((int)monsterType, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, monsterType);
                break;
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(value.count, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(value.zone, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(value.account_exp, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(value.crystal, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(value.hunting_point, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(value.boss_group_id, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(value.patrol_range, writer);
        // A null loot writes no field 11 at all, while a non-null one is always written as a
        // nested message, even if it holds nothing.
        dranotra.ItemInLoot loot = value.item_in_loot;
        if (loot != null)
        {
            // WireType.String marks a length-delimited block, the wire type protobuf uses for
            // nested messages as well as for strings.
            ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(loot, writer);
            Write(loot, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    private static dranotra.InstanceBossStageMonster Read(dranotra.InstanceBossStageMonster value, ProtoReader reader)
    {
        // The local starts at the enum default and is replaced in case 2 before being stored on
        // value.monster_type.
        dranotra.InstanceBossStageMonster.eBossStageMonsterType monsterType = default(dranotra.InstanceBossStageMonster.eBossStageMonsterType);
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new dranotra.InstanceBossStageMonster();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.monster_id = reader.ReadUInt32();
                    break;
                case 2:
                {
                    // Raw wire values 0 to 3 map to the four enum members in declaration order;
                    // any other value, including a negative one, goes to ThrowEnumException
                    // instead of being cast.
                    int raw = reader.ReadInt32();
                    switch (raw)
                    {
                        case 0:
                            monsterType = dranotra.InstanceBossStageMonster.eBossStageMonsterType.NORMAL_MONSTER;
                            break;
                        case 1:
                            monsterType = dranotra.InstanceBossStageMonster.eBossStageMonsterType.BOSS_MONSTER;
                            break;
                        case 2:
                            monsterType = dranotra.InstanceBossStageMonster.eBossStageMonsterType.SEMI_BOSS_MONSTER;
                            break;
                        case 3:
                            monsterType = dranotra.InstanceBossStageMonster.eBossStageMonsterType.SPECIAL_MONSTER;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(dranotra.InstanceBossStageMonster.eBossStageMonsterType), raw);
                            break;
                    }
                    value.monster_type = monsterType;
                    break;
                }
                case 3:
                    value.count = reader.ReadUInt32();
                    break;
                case 4:
                    value.zone = reader.ReadUInt32();
                    break;
                case 5:
                    value.account_exp = reader.ReadUInt64();
                    break;
                case 6:
                    value.crystal = reader.ReadUInt64();
                    break;
                case 7:
                    value.hunting_point = reader.ReadUInt64();
                    break;
                case 8:
                    value.boss_group_id = reader.ReadUInt32();
                    break;
                case 9:
                    value.patrol_range = reader.ReadUInt32();
                    break;
                case 11:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // As with goods_item, the existing item_in_loot is passed to the nested Read
                    // and is overwritten only when that call returns a non-null result.
                    dranotra.ItemInLoot loot = Read(value.item_in_loot, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (loot != null)
                    {
                        value.item_in_loot = loot;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new dranotra.InstanceBossStageMonster();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Standalone enum writer: emits the value as field 1, using the same 0 to 3 check as the
    /// monster writer.
    /// </summary>
    private static void Write(dranotra.InstanceBossStageMonster.eBossStageMonsterType value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value)
        {
            case dranotra.InstanceBossStageMonster.eBossStageMonsterType.NORMAL_MONSTER:
            case dranotra.InstanceBossStageMonster.eBossStageMonsterType.BOSS_MONSTER:
            case dranotra.InstanceBossStageMonster.eBossStageMonsterType.SEMI_BOSS_MONSTER:
            case dranotra.InstanceBossStageMonster.eBossStageMonsterType.SPECIAL_MONSTER:
                ProtoWriter.WriteInt32((int)value, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// The incoming value parameter is not used. The result comes only from the varint read here,
    /// with 0 to 3 mapped and anything else passed to ThrowEnumException. No field header is read,
    /// so the reader must already sit at the value.
    /// </summary>
    private static dranotra.InstanceBossStageMonster.eBossStageMonsterType Read(dranotra.InstanceBossStageMonster.eBossStageMonsterType value, ProtoReader reader)
    {
        dranotra.InstanceBossStageMonster.eBossStageMonsterType result = default(dranotra.InstanceBossStageMonster.eBossStageMonsterType);
        int raw = reader.ReadInt32();
        switch (raw)
        {
            case 0:
                result = dranotra.InstanceBossStageMonster.eBossStageMonsterType.NORMAL_MONSTER;
                break;
            case 1:
                result = dranotra.InstanceBossStageMonster.eBossStageMonsterType.BOSS_MONSTER;
                break;
            case 2:
                result = dranotra.InstanceBossStageMonster.eBossStageMonsterType.SEMI_BOSS_MONSTER;
                break;
            case 3:
                result = dranotra.InstanceBossStageMonster.eBossStageMonsterType.SPECIAL_MONSTER;
                break;
            default:
                reader.ThrowEnumException(typeof(dranotra.InstanceBossStageMonster.eBossStageMonsterType), raw);
                break;
        }
        return result;
    }

    /// <summary>
    /// Writes every equipment item as field 1 and then every supply item as field 2, each as a
    /// length-delimited ItemInfo sub-message, followed by extension data; null or empty lists
    /// contribute no bytes.
    /// </summary>
    private static void Write(dranotra.InventoryInfo value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(dranotra.InventoryInfo))
        {
            ThrowUnexpectedSubtype(typeof(dranotra.InventoryInfo), value.GetType());
        }
        List<dranotra.ItemInfo> equipment = value.equipment_list;
        if (equipment != null)
        {
            foreach (dranotra.ItemInfo item in equipment)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Supplies follow all equipment, so the output groups the two lists rather than
        // interleaving them.
        List<dranotra.ItemInfo> supplies = value.supply_list;
        if (supplies != null)
        {
            foreach (dranotra.ItemInfo item in supplies)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }
}
