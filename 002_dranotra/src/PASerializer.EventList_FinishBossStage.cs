public sealed partial class PASerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes an enter-boss-stage request from the reader, field by field, into either the
    /// instance passed in or a new one. Fields 1 to 7 map to transaction_id, arca_character_id,
    /// boss_stage_id, equip_weapon and the three skill ids. Any other field number is kept as
    /// extension data. If the same field appears twice in the stream, the later value overwrites
    /// the earlier one.
    /// </summary>
    private static dranotra.ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET Read(dranotra.ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET instance, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns the next field number, or zero or less once the current message
        // or sub-item is used up. That return value is the only thing that ends this loop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // The instance is created only when the first field arrives, so a caller
                        // can pass null and still get an object back. Every case repeats this
                        // check because any field number can come first.
                        if (instance == null)
                        {
                            var __newinst = new dranotra.ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET();
                            // NoteObject registers the new object with the reader before any field
                            // is assigned. The reader can then tie later references in the stream
                            // to this same object.
                            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        instance.transaction_id = source.ReadUInt32();
                        break;
                    }

                case 2:
                    {
                        if (instance == null)
                        {
                            var __newinst = new dranotra.ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        // The character id is read as an unsigned 64-bit varint, while
                        // transaction_id and boss_stage_id use 32-bit reads. The width of each
                        // read must match the width its Write counterpart uses.
                        instance.arca_character_id = source.ReadUInt64();
                        break;
                    }

                case 3:
                    {
                        if (instance == null)
                        {
                            var __newinst = new dranotra.ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        instance.boss_stage_id = source.ReadUInt32();
                        break;
                    }

                case 4:
                    {
                        if (instance == null)
                        {
                            var __newinst = new dranotra.ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        // equip_weapon is read as a 64-bit value, unlike the 32-bit skill ids that
                        // follow in fields 5, 6 and 7.
                        instance.equip_weapon = source.ReadUInt64();
                        break;
                    }

                case 5:
                    {
                        if (instance == null)
                        {
                            var __newinst = new dranotra.ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        // Fields 5 to 7 fill skill_id_1 to skill_id_3 independently. A message
                        // that carries only field 6 leaves skill_id_1 and skill_id_3 at their
                        // current or default values.
                        instance.skill_id_1 = source.ReadUInt32();
                        break;
                    }

                case 6:
                    {
                        if (instance == null)
                        {
                            var __newinst = new dranotra.ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        instance.skill_id_2 = source.ReadUInt32();
                        break;
                    }

                case 7:
                    {
                        if (instance == null)
                        {
                            var __newinst = new dranotra.ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        instance.skill_id_3 = source.ReadUInt32();
                        break;
                    }

                // Unrecognised field numbers are not discarded. Their raw data is stored on the
                // instance so that a later Write can emit them again through AppendExtensionData.
                default:
                    {
                        if (instance == null)
                        {
                            var __newinst = new dranotra.ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        // Reached when the stream held no fields at all. An empty message therefore still yields a
        // non-null instance with every field at its default.
        if (instance == null)
        {
            var __newinst = new dranotra.ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET();
            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
            instance = __newinst;
        }
        return instance;
    }


    /// <summary>
    /// Serialises an event-list reply as field 1, the transaction id, followed by zero or more
    /// field-2 sub-messages, one for each Event in the list.
    /// </summary>
    private static void Write(dranotra.ARCACLIENT_EVENT_LIST_ACK_PACKET instance, ProtoBuf.ProtoWriter dest)
    {

        // Only the exact type is accepted. A subclass instance throws here rather than being
        // written with this type's field layout.
        if ((object)((object)instance).GetType() != (object)typeof(dranotra.ARCACLIENT_EVENT_LIST_ACK_PACKET))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_EVENT_LIST_ACK_PACKET), ((object)instance).GetType());
        }
        // transaction_id is written unconditionally, even when it is 0. The reader therefore
        // always sees field 1, whatever its value.
        uint valRef = instance.transaction_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(valRef, dest);

        { // instance . events
            System.Collections.Generic.List<dranotra.Event> typedVal = instance.events;
            // A null list and an empty list give the same output, which is no field-2 entries at
            // all.
            if (typedVal != null)
            {
                System.Collections.Generic.List<dranotra.Event>.Enumerator enumerator = typedVal.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    {
                        dranotra.Event tmp = enumerator.Current;
                        // Each element gets its own field-2 header with the length-delimited wire
                        // type. A list of three events is written as three separate field-2
                        // records, not as one packed block.
                        ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, ProtoBuf.WireType.String, dest);
                        // The token returned by StartSubItem must be handed to EndSubItem for the
                        // same element. The pair brackets the nested Write so that the element's
                        // length prefix covers exactly the bytes that the nested Write produces.
                        ProtoBuf.SubItemToken token_events = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                        Write((dranotra.Event)tmp, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token_events, dest);
                    }
                }
            }
        }
        // Extension data captured during an earlier Read is appended after all known fields, so
        // unknown fields survive a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes an event-list reply. Field 1 is the transaction id, and each run of consecutive
    /// field-2 records is decoded as Event sub-messages. Other fields go to extension data.
    /// </summary>
    private static dranotra.ARCACLIENT_EVENT_LIST_ACK_PACKET Read(dranotra.ARCACLIENT_EVENT_LIST_ACK_PACKET instance, ProtoBuf.ProtoReader source)
    {

        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            var __newinst = new dranotra.ARCACLIENT_EVENT_LIST_ACK_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        instance.transaction_id = source.ReadUInt32();
                        break;
                    }

                case 2:
                    {
                        if (instance == null)
                        {
                            var __newinst = new dranotra.ARCACLIENT_EVENT_LIST_ACK_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }

                        {
                            // Starts from the list the instance already holds, so events decoded
                            // here are appended after any entries already present. Nothing is
                            // cleared first.
                            var typedVal = instance.events;
                            if (typedVal == null)
                            {
                                typedVal = new System.Collections.Generic.List<dranotra.Event>();
                            }
                            // The current field number is captured so that the loop below can keep
                            // consuming records while the next header carries the same number.
                            int fieldNumber = source.FieldNumber;
                            // A do-while is used because the header of the first element has
                            // already been read by the outer loop. Later headers are read by
                            // TryReadFieldHeader, which only consumes a header that matches
                            // fieldNumber.
                            do
                            {
                                ProtoBuf.SubItemToken token_events = ProtoBuf.ProtoReader.StartSubItem(source);
                                // Passing null makes the Event reader build a fresh object for
                                // each element, so no element is merged into another.
                                typedVal.Add(Read((dranotra.Event)null, source));
                                ProtoBuf.ProtoReader.EndSubItem(token_events, source);
                            } while (source.TryReadFieldHeader(fieldNumber));

                        }

                        break;
                    }

                default:
                    {
                        if (instance == null)
                        {
                            var __newinst = new dranotra.ARCACLIENT_EVENT_LIST_ACK_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        if (instance == null)
        {
            var __newinst = new dranotra.ARCACLIENT_EVENT_LIST_ACK_PACKET();
            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
            instance = __newinst;
        }
        return instance;
    }

    /// <summary>
    /// A request that carries only the transaction id in field 1, plus any preserved extension
    /// data.
    /// </summary>
    private static void Write(dranotra.ARCACLIENT_EVENT_LIST_REQ_PACKET instance, ProtoBuf.ProtoWriter dest)
    {

        if ((object)((object)instance).GetType() != (object)typeof(dranotra.ARCACLIENT_EVENT_LIST_REQ_PACKET))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_EVENT_LIST_REQ_PACKET), ((object)instance).GetType());
        }
        uint valRef = instance.transaction_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(valRef, dest);

        // Unknown fields read earlier are written back here, so extra fields in a request are kept
        // even though only field 1 is understood.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the single known field, transaction_id. Every other field number is stored as
    /// extension data, and an empty stream still returns a new instance.
    /// </summary>
    private static dranotra.ARCACLIENT_EVENT_LIST_REQ_PACKET Read(dranotra.ARCACLIENT_EVENT_LIST_REQ_PACKET instance, ProtoBuf.ProtoReader source)
    {

        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            var __newinst = new dranotra.ARCACLIENT_EVENT_LIST_REQ_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        instance.transaction_id = source.ReadUInt32();
                        break;
                    }

                default:
                    {
                        if (instance == null)
                        {
                            var __newinst = new dranotra.ARCACLIENT_EVENT_LIST_REQ_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        if (instance == null)
        {
            var __newinst = new dranotra.ARCACLIENT_EVENT_LIST_REQ_PACKET();
            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
            instance = __newinst;
        }
        return instance;
    }


    /// <summary>
    /// Serialises the finish-boss-stage reply. Fields 1, 2 and 3 are always written. Fields 4 and 9
    /// are written only when their objects are non-null, and field 10 only when its Specified flag
    /// is set.
    /// </summary>
    private static void Write(dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET instance, ProtoBuf.ProtoWriter dest)
    {

        if ((object)((object)instance).GetType() != (object)typeof(dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET), ((object)instance).GetType());
        }
        uint valRef = instance.transaction_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(valRef, dest);
        // result is always written, so it must hold one of the five values listed below. An unset
        // field defaults to 0, which is not among them, and would reach the throwing default
        // branch.
        dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode valRef_result = instance.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, ProtoBuf.WireType.Variant, dest);
        // Each accepted enum value is written as the same integer. The switch exists so that any
        // value outside the accepted set is rejected instead of being written silently.
        switch (valRef_result)
        {

            case (dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode)1:
                ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
                break;

            case (dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode)128:
                ProtoBuf.ProtoWriter.WriteInt32((int)128, dest);
                break;

            case (dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode)129:
                ProtoBuf.ProtoWriter.WriteInt32((int)129, dest);
                break;

            case (dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode)130:
                ProtoBuf.ProtoWriter.WriteInt32((int)130, dest);
                break;

            case (dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode)131:
                ProtoBuf.ProtoWriter.WriteInt32((int)131, dest);
                break;

            // Any other result value, for example 2, throws here, and the write stops with an
            // exception.
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, valRef_result);
                break;
        }
        // The instance stage id is written as an unsigned 64-bit varint on every write, including
        // when it is 0.
        ulong valRef_instance_boss_stage_id = instance.instance_boss_stage_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt64(valRef_instance_boss_stage_id, dest);

        { // instance . reward
            dranotra.BossStageReward typedVal = instance.reward;
            // When reward is null, field 4 is omitted entirely. A later Read then leaves reward as
            // it was on the target instance.
            if (typedVal != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader((int)4, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_reward = ProtoBuf.ProtoWriter.StartSubItem(typedVal, dest);
                Write((dranotra.BossStageReward)typedVal, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token_reward, dest);
            }
        }

        { // instance . account_grade
            dranotra.ArcaAccountGrade typedVal = instance.account_grade;
            if (typedVal != null)
            {
                // account_grade goes out under field number 9 and is nested with the same
                // start-and-end token bracketing as reward.
                ProtoBuf.ProtoWriter.WriteFieldHeader((int)9, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_account_grade = ProtoBuf.ProtoWriter.StartSubItem(typedVal, dest);
                Write((dranotra.ArcaAccountGrade)typedVal, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token_account_grade, dest);
            }
        }
        // crystals is written only when crystalsSpecified is true, so a value of 0 with the flag
        // set is still sent, while any value with the flag clear is left out.
        if (instance.crystalsSpecified)
        {
            ulong valRef_crystals = instance.crystals;
            ProtoBuf.ProtoWriter.WriteFieldHeader((int)10, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt64(valRef_crystals, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes the finish-boss-stage reply. It validates the result code, merges the nested reward
    /// and account grade into the objects already present, and records whether crystals was
    /// present.
    /// </summary>
    private static dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET Read(dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET instance, ProtoBuf.ProtoReader source)
    {
        // Declared outside the loop so that the field-2 case can assign it. Its value is only
        // copied to the instance when field 2 is actually read.
        dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode finalValue_result = default(dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode);

        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            var __newinst = new dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        instance.transaction_id = source.ReadUInt32();
                        break;
                    }

                case 2:
                    {
                        if (instance == null)
                        {
                            var __newinst = new dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }

                        // The result arrives as a signed 32-bit varint and is mapped back to the
                        // enum only if it is one of the accepted codes.
                        int num2 = source.ReadInt32();
                        switch (num2)
                        {
                            case 1:
                                finalValue_result = (dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode)1;
                                break;

                            case 128:
                                finalValue_result = (dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode)128;
                                break;

                            case 129:
                                finalValue_result = (dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode)129;
                                break;

                            case 130:
                                finalValue_result = (dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode)130;
                                break;

                            case 131:
                                finalValue_result = (dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode)131;
                                break;

                            // An unknown code, for example 5, throws. The instance's result is not
                            // assigned in that case.
                            default:
                                source.ThrowEnumException(typeof(dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode), num2);
                                break;
                        }
                        // If field 2 occurs twice, the second accepted code replaces the first.
                        instance.result = finalValue_result;
                        break;
                    }

                case 3:
                    {
                        if (instance == null)
                        {
                            var __newinst = new dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        instance.instance_boss_stage_id = source.ReadUInt64();
                        break;
                    }

                case 4:
                    {
                        if (instance == null)
                        {
                            var __newinst = new dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }

                        {
                            // The existing reward, which may be null, is passed into the nested
                            // Read. Fields in this record are then merged into that object rather
                            // than replacing it.
                            var __oldtypedVal = instance.reward;
                            ProtoBuf.SubItemToken token_reward = ProtoBuf.ProtoReader.StartSubItem(source);
                            var __typedVal = Read((dranotra.BossStageReward)(__oldtypedVal), source);
                            ProtoBuf.ProtoReader.EndSubItem(token_reward, source);
                            // The assignment is guarded so that the existing reference is never
                            // overwritten with null.
                            if ((object)__typedVal != null)
                                instance.reward = __typedVal;
                        }

                        break;
                    }

                case 9:
                    {
                        if (instance == null)
                        {
                            var __newinst = new dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }

                        {
                            // Uses the same merge approach as reward. Any account grade already on
                            // the instance is updated in place by the nested Read.
                            var __oldtypedVal = instance.account_grade;
                            ProtoBuf.SubItemToken token_account_grade = ProtoBuf.ProtoReader.StartSubItem(source);
                            var __typedVal = Read((dranotra.ArcaAccountGrade)(__oldtypedVal), source);
                            ProtoBuf.ProtoReader.EndSubItem(token_account_grade, source);
                            if ((object)__typedVal != null)
                                instance.account_grade = __typedVal;
                        }

                        break;
                    }

                case 10:
                    {
                        if (instance == null)
                        {
                            var __newinst = new dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        // crystals and its Specified flag are set together. A packet read this way
                        // and then written again therefore emits field 10 again, even when its
                        // value is 0.
                        instance.crystals = source.ReadUInt64();
                        instance.crystalsSpecified = true;
                        break;
                    }

                default:
                    {
                        if (instance == null)
                        {
                            var __newinst = new dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        if (instance == null)
        {
            var __newinst = new dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET();
            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
            instance = __newinst;
        }
        return instance;
    }

    /// <summary>
    /// Writes a bare result code as field 1. It accepts the same five values as the result field of
    /// the reply packet and throws on any other value.
    /// </summary>
    private static void Write(dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode value, ProtoBuf.ProtoWriter dest)
    {

        ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.Variant, dest);
        switch (value)
        {

            case (dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode)1:
                ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
                break;

            case (dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode)128:
                ProtoBuf.ProtoWriter.WriteInt32((int)128, dest);
                break;

            case (dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode)129:
                ProtoBuf.ProtoWriter.WriteInt32((int)129, dest);
                break;

            case (dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode)130:
                ProtoBuf.ProtoWriter.WriteInt32((int)130, dest);
                break;

            case (dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode)131:
                ProtoBuf.ProtoWriter.WriteInt32((int)131, dest);
                break;

            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
        }
    }
    /// <summary>
    /// Reads a bare result code as a 32-bit varint from the current position, with no field-header
    /// loop. The returned value depends only on the stream, not on the value argument.
    /// </summary>
    private static dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode Read(dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode value, ProtoBuf.ProtoReader source)
    {
        dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode finalValue = default(dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode);

        // The accepted values must stay in step with the Write above. A code that one side accepts
        // and the other rejects would fail during a round trip.
        int num = source.ReadInt32();
        switch (num)
        {
            case 1:
                finalValue = (dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode)1;
                break;

            case 128:
                finalValue = (dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode)128;
                break;

            case 129:
                finalValue = (dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode)129;
                break;

            case 130:
                finalValue = (dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode)130;
                break;

            case 131:
                finalValue = (dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode)131;
                break;

            default:
                // An unknown number such as 2 throws before the return, so callers never receive
                // an unlisted code from this method.
                source.ThrowEnumException(typeof(dranotra.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode), num);
                break;
        }

        return finalValue;
    }

    /// <summary>
    /// Serialises the finish-boss-stage request. Fields 1, 2 and 3 are always written. Field 4 is
    /// written only when request_reward is non-null, and field 5 only when play_resultSpecified is
    /// true.
    /// </summary>
    private static void Write(dranotra.ARCACLIENT_FINISH_BOSS_STAGE_REQ_PACKET instance, ProtoBuf.ProtoWriter dest)
    {

        if ((object)((object)instance).GetType() != (object)typeof(dranotra.ARCACLIENT_FINISH_BOSS_STAGE_REQ_PACKET))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_FINISH_BOSS_STAGE_REQ_PACKET), ((object)instance).GetType());
        }
        uint valRef = instance.transaction_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(valRef, dest);
        ulong valRef_arca_character_id = instance.arca_character_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt64(valRef_arca_character_id, dest);
        // Fields 2 and 3 are both unsigned 64-bit values. The matching Read uses ReadUInt64 for
        // both, so changing either width here means changing it there too.
        ulong valRef_instance_boss_stage_id = instance.instance_boss_stage_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt64(valRef_instance_boss_stage_id, dest);

        { // instance . request_reward
            dranotra.RequestBossStageReward typedVal = instance.request_reward;
            if (typedVal != null)
            {
                // request_reward is nested as a length-delimited field 4 only when it is present.
                // A null value leaves field 4 out entirely.
                ProtoBuf.ProtoWriter.WriteFieldHeader((int)4, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_request_reward = ProtoBuf.ProtoWriter.StartSubItem(typedVal, dest);
                Write((dranotra.RequestBossStageReward)typedVal, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token_request_reward, dest);
            }
        }
        // play_result is optional on the wire. With the flag clear, nothing is written for field
        // 5, whatever play_result currently holds.
        if (instance.play_resultSpecified)
        {
            dranotra.eBossStagePlayResult valRef_play_result = instance.play_result;
            ProtoBuf.ProtoWriter.WriteFieldHeader((int)5, ProtoBuf.WireType.Variant, dest);
            // Seven values are accepted: 0 to 5 and 7. The value 6 is not among them and would
            // throw below.
            switch (valRef_play_result)
            {

                case (dranotra.eBossStagePlayResult)0:
                    ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
                    break;

                case (dranotra.eBossStagePlayResult)1:
                    ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
                    break;

                case (dranotra.eBossStagePlayResult)2:
                    ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
                    break;

                case (dranotra.eBossStagePlayResult)4:
                    ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
                    break;

                case (dranotra.eBossStagePlayResult)3:
                    ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
                    break;

                case (dranotra.eBossStagePlayResult)5:
                    ProtoBuf.ProtoWriter.WriteInt32((int)5, dest);
                    break;

                case (dranotra.eBossStagePlayResult)7:
                    ProtoBuf.ProtoWriter.WriteInt32((int)7, dest);
                    break;

                // Reached for any play_result outside the accepted set. The field-5 header has
                // already been written when this throws.
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, valRef_play_result);
                    break;
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes the finish-boss-stage request, merging request_reward into any existing object and
    /// marking play_result as specified whenever field 5 is present and valid.
    /// </summary>
    private static dranotra.ARCACLIENT_FINISH_BOSS_STAGE_REQ_PACKET Read(dranotra.ARCACLIENT_FINISH_BOSS_STAGE_REQ_PACKET instance, ProtoBuf.ProtoReader source)
    {
        // Holds the mapped play result for field 5. It is written to the instance only after the
        // switch accepts the number that was read.
        dranotra.eBossStagePlayResult finalValue_play_result = default(dranotra.eBossStagePlayResult);

        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            var __newinst = new dranotra.ARCACLIENT_FINISH_BOSS_STAGE_REQ_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        instance.transaction_id = source.ReadUInt32();
                        break;
                    }

                case 2:
                    {
                        if (instance == null)
                        {
                            var __newinst = new dranotra.ARCACLIENT_FINISH_BOSS_STAGE_REQ_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        instance.arca_character_id = source.ReadUInt64();
                        break;
                    }

                case 3:
                    {
                        if (instance == null)
                        {
                            var __newinst = new dranotra.ARCACLIENT_FINISH_BOSS_STAGE_REQ_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        instance.instance_boss_stage_id = source.ReadUInt64();
                        break;
                    }

                case 4:
                    {
                        if (instance == null)
                        {
                            var __newinst = new dranotra.ARCACLIENT_FINISH_BOSS_STAGE_REQ_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }

                        {
                            var __oldtypedVal = instance.request_reward;
                            ProtoBuf.SubItemToken token_request_reward = ProtoBuf.ProtoReader.StartSubItem(source);
                            // The current request_reward is handed to the nested Read, so incoming
                            // fields update an existing object instead of creating a new one.
                            var __typedVal = Read((dranotra.RequestBossStageReward)(__oldtypedVal), source);
                            ProtoBuf.ProtoReader.EndSubItem(token_request_reward, source);
                            if ((object)__typedVal != null)
                                instance.request_reward = __typedVal;
                        }

                        break;
                    }

                case 5:
                    {
                        if (instance == null)
                        {
                            var __newinst = new dranotra.ARCACLIENT_FINISH_BOSS_STAGE_REQ_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }

                        // The play result is read as a signed 32-bit varint and must map to one of
                        // the seven listed enum values.
                        int num2 = source.ReadInt32();
                        switch (num2)
                        {
                            case 0:
                                finalValue_play_result = (dranotra.eBossStagePlayResult)0;
                                break;

                            case 1:
                                finalValue_play_result = (dranotra.eBossStagePlayResult)1;
                                break;

                            case 2:
                                finalValue_play_result = (dranotra.eBossStagePlayResult)2;
                                break;

                            case 4:
                                finalValue_play_result = (dranotra.eBossStagePlayResult)4;
                                break;

                            case 3:
                                finalValue_play_result = (dranotra.eBossStagePlayResult)3;
                                break;

                            case 5:
                                finalValue_play_result = (dranotra.eBossStagePlayResult)5;
                                break;

                            case 7:
                                finalValue_play_result = (dranotra.eBossStagePlayResult)7;
                                break;

                            // A stream value of 6, or of anything else unlisted, throws here, and
                            // neither play_result nor its Specified flag is changed.
                            default:
                                source.ThrowEnumException(typeof(dranotra.eBossStagePlayResult), num2);
                                break;
                        }
                        instance.play_result = finalValue_play_result;
                        // Setting the flag after a successful read means that writing this
                        // instance again will include field 5, preserving its presence across the
                        // round trip.
                        instance.play_resultSpecified = true;
                        break;
                    }

                default:
                    {
                        if (instance == null)
                        {
                            var __newinst = new dranotra.ARCACLIENT_FINISH_BOSS_STAGE_REQ_PACKET();
                            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        // An empty request stream still returns a new instance. Its play_resultSpecified is false
        // and request_reward is left unset.
        if (instance == null)
        {
            var __newinst = new dranotra.ARCACLIENT_FINISH_BOSS_STAGE_REQ_PACKET();
            ProtoBuf.ProtoReader.NoteObject(__newinst, source);
            instance = __newinst;
        }
        return instance;
    }
}
