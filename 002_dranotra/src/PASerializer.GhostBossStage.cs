/*
 * Converts the boss-stage enter and finish request and acknowledgement packets to and from the
 * protobuf wire format through protobuf-net's ProtoReader and ProtoWriter. Message readers loop
 * over field headers, create their target on the first field if none was passed in, dispatch on
 * field number, and keep unrecognised fields as extension data. Writers check for the exact type,
 * emit known fields in ascending field-number order, and append extension data last. Result and
 * play-result enums map explicitly between members and wire integers, and an unmapped value raises
 * an enum exception. Nested messages sit between StartSubItem and EndSubItem and go to the Read or
 * Write overload for their own type.
 */
using ProtoBuf.Meta;

public sealed partial class PASerializer : TypeModel {
	/// <summary>
	/// Merges an enter acknowledgement into instance, or builds a new one if instance is null. The
	/// local value holds the last decoded result code and is copied into the packet only after a
	/// wire integer has been mapped.
	/// </summary>
	private static dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET Read(dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET instance, global::ProtoBuf.ProtoReader source) {
		dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode value = default(dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode);
		int num;
		// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
		// Fields may arrive in any order, and a field number that repeats overwrites the value
		// stored for it earlier.
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1:
				// Every case creates the object lazily and registers it with NoteObject, so an
				// instance exists as soon as any field is seen and the reader can track it. A
				// stream with no fields reaches the fallback after the loop instead.
				if (instance == null) {
					object created;
					instance = (dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET)(created = new dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET());
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
				}
				instance.transaction_id = source.ReadUInt32();
				break;
				case 2:
				if (instance == null) {
					object created;
					instance = (dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET)(created = new dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET());
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
				}
				// The packet reference is captured before the read so that the decoded code is
				// assigned to the same object the loop is building.
				dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET resultTarget = instance;
				int num2 = source.ReadInt32();
				// Wire 1 maps to ENTER_SUCCESS and 128 to ENTER_FAIL, and 129 to 135 map to the
				// specific failures in order. For example, 132 becomes
				// ENTER_FAIL_NOT_ENOUGH_BOSS_KEY. Any other integer, such as 0 or 136, falls
				// through to the enum exception and leaves result unchanged.
				if (num2 != 1) {
					if (num2 != 128) {
						if (num2 != 129) {
							if (num2 != 130) {
								if (num2 != 131) {
									if (num2 != 132) {
										if (num2 != 133) {
											if (num2 != 134) {
												if (num2 != 135) {
													source.ThrowEnumException(typeof(dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode), num2);
												} else {
													value = dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVAILD_SKILL_ID;
												}
											} else {
												value = dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVENTORY_IS_FULL;
											}
										} else {
											value = dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVALID_EQUIP_WEAPON;
										}
									} else {
										value = dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_NOT_ENOUGH_BOSS_KEY;
									}
								} else {
									value = dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_NOT_ENOUGH_ACCOUNT_GRADE;
								}
							} else {
								value = dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_NOT_ENOUGH_CHANCE;
							}
						} else {
							value = dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVALID_BOSS_STAGE_ID;
						}
					} else {
						value = dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL;
					}
				} else {
					value = dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_SUCCESS;
				}
				// Only runs when the integer matched one of the nine codes, because the exception
				// path above does not return here normally.
				resultTarget.result = value;
				break;
				case 3:
				if (instance == null) {
					object created;
					instance = (dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET)(created = new dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET());
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
				}
				dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET stageTarget = instance;
				// The existing stage is passed to the nested Read so a second field 3 merges into
				// the same InstanceBossStage rather than discarding it. A new stage is created
				// only when none exists.
				dranotra.InstanceBossStage currentStage = instance.stage;
				// StartSubItem limits the nested read to the length-prefixed block of field 3, and
				// EndSubItem returns the reader to the outer message. Both must be called in pairs
				// around the nested Read.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				dranotra.InstanceBossStage readStage = Read(currentStage, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				// The null check keeps a stage that is already present when the nested Read yields
				// nothing.
				if (readStage != null) {
					stageTarget.stage = readStage;
				}
				break;
				case 4:
				if (instance == null) {
					object created;
					instance = (dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET)(created = new dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET());
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
				}
				// The Specified flag records that field 4 was present on the wire, so a writer can
				// tell a real zero apart from an absent field.
				instance.remain_chances = source.ReadUInt32();
				instance.remain_chancesSpecified = true;
				break;
				case 5:
				if (instance == null) {
					object created;
					instance = (dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET)(created = new dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET());
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
				}
				// server_time is a signed 64-bit varint. Its Specified flag is set for the same
				// presence reason as remain_chances.
				instance.server_time = source.ReadInt64();
				instance.server_timeSpecified = true;
				break;
				default:
				if (instance == null) {
					object created;
					instance = (dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET)(created = new dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET());
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
				}
				// Field numbers not handled above are stored on the instance. This lets them be
				// written back unchanged when the packet is serialized again.
				source.AppendExtensionData(instance);
				break;
			}
		}
		// An empty message still returns a non-null packet with default field values.
		if (instance == null) {
			object created;
			instance = (dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET)(created = new dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET());
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
		}
		return instance;
	}

	/// <summary>
	/// Writes a standalone enter result code as field 1. ENTER_SUCCESS goes out as 1 and ENTER_FAIL
	/// as 128. The remaining codes are matched by their underlying integer, 129 to 135, and written
	/// as that same number. For example, a value whose underlying integer is 133 writes 133.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode value, global::ProtoBuf.ProtoWriter dest) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		if (value != dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_SUCCESS) {
			if (value == dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL) {
				global::ProtoBuf.ProtoWriter.WriteInt32(128, dest);
			} else if ((int)value == 129) {
				global::ProtoBuf.ProtoWriter.WriteInt32(129, dest);
			} else if ((int)value == 130) {
				global::ProtoBuf.ProtoWriter.WriteInt32(130, dest);
			} else if ((int)value == 131) {
				global::ProtoBuf.ProtoWriter.WriteInt32(131, dest);
			} else if ((int)value == 132) {
				global::ProtoBuf.ProtoWriter.WriteInt32(132, dest);
			} else if ((int)value == 133) {
				global::ProtoBuf.ProtoWriter.WriteInt32(133, dest);
			} else if ((int)value == 134) {
				global::ProtoBuf.ProtoWriter.WriteInt32(134, dest);
			} else if ((int)value == 135) {
				global::ProtoBuf.ProtoWriter.WriteInt32(135, dest);
			} else {
				// Any underlying value outside the mapped set, named or not, raises an exception
				// instead of writing an arbitrary integer.
				global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
			}
		} else {
			global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
		}
	}

	/// <summary>
	/// Decodes one enter result code from the current varint with the same table as the packet
	/// reader: 1 success, 128 generic failure, 129 to 135 specific failures.
	/// </summary>
	private static dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode Read(dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode value, global::ProtoBuf.ProtoReader source) {
		dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode result;
		int num;
		switch (num = source.ReadInt32()) {
			case 1:
			result = dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_SUCCESS;
			break;
			case 128:
			result = dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL;
			break;
			case 129:
			result = dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVALID_BOSS_STAGE_ID;
			break;
			case 130:
			result = dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_NOT_ENOUGH_CHANCE;
			break;
			case 131:
			result = dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_NOT_ENOUGH_ACCOUNT_GRADE;
			break;
			case 132:
			result = dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_NOT_ENOUGH_BOSS_KEY;
			break;
			case 133:
			result = dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVALID_EQUIP_WEAPON;
			break;
			case 134:
			result = dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVENTORY_IS_FULL;
			break;
			case 135:
			result = dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode.ENTER_FAIL_INVAILD_SKILL_ID;
			break;
			default:
			source.ThrowEnumException(typeof(dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode), num);
			// Gives result a value on the exception path, since C# requires it to be assigned on
			// every path before the return.
			result = default(dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode);
			break;
		}
		return result;
	}

	/// <summary>
	/// Writes an enter request. The exact-type check rejects subclasses, because only the six
	/// declared fields would be written. All six fields are written even when zero, so a round trip
	/// through Read gives back identical values.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET instance, global::ProtoBuf.ProtoWriter dest) {
		if (instance.GetType() != typeof(dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET), instance.GetType());
		}
		uint transaction_id = instance.transaction_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt32(transaction_id, dest);
		uint boss_stage_id = instance.boss_stage_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt32(boss_stage_id, dest);
		// equip_weapon is the only 64-bit field in the request. It is written as an unsigned
		// varint, so large values take up to ten bytes.
		ulong equip_weapon = instance.equip_weapon;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt64(equip_weapon, dest);
		uint skill_id_1 = instance.skill_id_1;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt32(skill_id_1, dest);
		uint skill_id_2 = instance.skill_id_2;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt32(skill_id_2, dest);
		uint skill_id_3 = instance.skill_id_3;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt32(skill_id_3, dest);
		// Unknown fields kept by an earlier Read are appended after the known fields, preserving
		// them through a read–write cycle.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads an enter request with the same lazy-creation and merge rules as the acknowledgement
	/// reader. Fields 1 to 6 are plain unsigned varints, and any other number goes to extension
	/// data.
	/// </summary>
	private static dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET Read(dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET instance, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1:
				if (instance == null) {
					object created;
					instance = (dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET)(created = new dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET());
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
				}
				instance.transaction_id = source.ReadUInt32();
				break;
				case 2:
				if (instance == null) {
					object created;
					instance = (dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET)(created = new dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET());
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
				}
				instance.boss_stage_id = source.ReadUInt32();
				break;
				case 3:
				if (instance == null) {
					object created;
					instance = (dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET)(created = new dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET());
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
				}
				instance.equip_weapon = source.ReadUInt64();
				break;
				case 4:
				if (instance == null) {
					object created;
					instance = (dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET)(created = new dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET());
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
				}
				instance.skill_id_1 = source.ReadUInt32();
				break;
				case 5:
				if (instance == null) {
					object created;
					instance = (dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET)(created = new dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET());
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
				}
				instance.skill_id_2 = source.ReadUInt32();
				break;
				case 6:
				if (instance == null) {
					object created;
					instance = (dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET)(created = new dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET());
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
				}
				instance.skill_id_3 = source.ReadUInt32();
				break;
				default:
				if (instance == null) {
					object created;
					instance = (dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET)(created = new dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET());
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
				}
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null) {
			object created;
			instance = (dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET)(created = new dranotra.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET());
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
		}
		return instance;
	}
	
	/// <summary>
	/// Writes a finish acknowledgement. Fields 1 to 3 are always written. Fields 4 and 6 are
	/// written only when their nested object is non-null, and field 7 only when crystalsSpecified
	/// is set. This writer emits no field 5.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET instance, global::ProtoBuf.ProtoWriter dest) {
		if (instance.GetType() != typeof(dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET), instance.GetType());
		}
		uint transaction_id = instance.transaction_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt32(transaction_id, dest);
		dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode result = instance.result;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode eResultCode = result;
		// FINISH_SUCCESS writes 1 and FINISH_FAIL writes 128. The three named failures write 129,
		// 130 and 131 in that order.
		if (eResultCode != dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode.FINISH_SUCCESS) {
			if (eResultCode == dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode.FINISH_FAIL) {
				global::ProtoBuf.ProtoWriter.WriteInt32(128, dest);
			} else if (eResultCode == dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode.FINISH_FAIL_INVALID_INSTNACE_BOSS_STAGE_ID) {
				global::ProtoBuf.ProtoWriter.WriteInt32(129, dest);
			} else if (eResultCode == dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode.FINISH_FAIL_ALREADY_GET_REWARD) {
				global::ProtoBuf.ProtoWriter.WriteInt32(130, dest);
			} else if (eResultCode == dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode.FINISH_FAIL_WORONG_ACCOUNT_ID) {
				global::ProtoBuf.ProtoWriter.WriteInt32(131, dest);
			} else {
				// A result outside the five mapped members raises an exception, and the message is
				// not finished.
				global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, result);
			}
		} else {
			global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
		}
		ulong instance_boss_stage_id = instance.instance_boss_stage_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt64(instance_boss_stage_id, dest);
		// Field 4 uses the length-delimited wire type. StartSubItem opens space for the nested
		// block, the BossStageReward writer fills it, and EndSubItem completes the length prefix.
		if (instance.reward != null) {
			dranotra.BossStageReward reward = instance.reward;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(instance.reward, dest);
			Write(reward, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		// account_grade is field 6 and follows the same length-delimited pattern as reward.
		if (instance.account_grade != null) {
			dranotra.ArcaAccountGrade account_grade = instance.account_grade;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(instance.account_grade, dest);
			Write(account_grade, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
		}
		// crystals is omitted entirely when not flagged as specified, so an unset value never
		// appears on the wire as 0.
		if (instance.crystalsSpecified) {
			ulong crystals = instance.crystals;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt64(crystals, dest);
		}
		// Any extension data held by the instance is written after field 7.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads a finish acknowledgement. It has no case for field 5, so a field 5 in the stream goes
	/// through the default case into extension data.
	/// </summary>
	private static dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET Read(dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET instance, global::ProtoBuf.ProtoReader source) {
		dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode value = default(dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode);
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1:
				if (instance == null) {
					object created;
					instance = (dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET)(created = new dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET());
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
				}
				instance.transaction_id = source.ReadUInt32();
				break;
				case 2:
				if (instance == null) {
					object created;
					instance = (dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET)(created = new dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET());
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
				}
				dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET resultTarget = instance;
				int num2 = source.ReadInt32();
				// Wire 1 maps to FINISH_SUCCESS, 128 to FINISH_FAIL, and 129, 130 and 131 to the
				// three specific failures. For example, 130 becomes
				// FINISH_FAIL_ALREADY_GET_REWARD. Other integers raise the enum exception.
				if (num2 != 1) {
					if (num2 != 128) {
						if (num2 != 129) {
							if (num2 != 130) {
								if (num2 != 131) {
									source.ThrowEnumException(typeof(dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode), num2);
								} else {
									value = dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode.FINISH_FAIL_WORONG_ACCOUNT_ID;
								}
							} else {
								value = dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode.FINISH_FAIL_ALREADY_GET_REWARD;
							}
						} else {
							value = dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode.FINISH_FAIL_INVALID_INSTNACE_BOSS_STAGE_ID;
						}
					} else {
						value = dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode.FINISH_FAIL;
					}
				} else {
					value = dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode.FINISH_SUCCESS;
				}
				resultTarget.result = value;
				break;
				case 3:
				if (instance == null) {
					object created;
					instance = (dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET)(created = new dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET());
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
				}
				instance.instance_boss_stage_id = source.ReadUInt64();
				break;
				case 4:
				if (instance == null) {
					object created;
					instance = (dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET)(created = new dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET());
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
				}
				dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET rewardTarget = instance;
				// The current reward is handed to the nested Read so a repeated field 4 merges
				// into it. The reference is replaced only when a non-null result comes back.
				dranotra.BossStageReward currentReward = instance.reward;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				dranotra.BossStageReward readReward = Read(currentReward, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				if (readReward != null) {
					rewardTarget.reward = readReward;
				}
				break;
				case 6:
				if (instance == null) {
					object created;
					instance = (dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET)(created = new dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET());
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
				}
				dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET gradeTarget = instance;
				// The same merge-into-existing pattern applies to the account grade held in field
				// 6.
				dranotra.ArcaAccountGrade currentGrade = instance.account_grade;
				global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				dranotra.ArcaAccountGrade readGrade = Read(currentGrade, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
				if (readGrade != null) {
					gradeTarget.account_grade = readGrade;
				}
				break;
				case 7:
				if (instance == null) {
					object created;
					instance = (dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET)(created = new dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET());
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
				}
				// Setting crystalsSpecified alongside the value lets the writer emit field 7 again
				// on re-serialization.
				instance.crystals = source.ReadUInt64();
				instance.crystalsSpecified = true;
				break;
				default:
				if (instance == null) {
					object created;
					instance = (dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET)(created = new dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET());
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
				}
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null) {
			object created;
			instance = (dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET)(created = new dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET());
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
		}
		return instance;
	}

	/// <summary>
	/// Writes a standalone finish result code as field 1. The three specific failures are matched
	/// by underlying integers 129 to 131 and written unchanged, and any other value raises an
	/// exception.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode value, global::ProtoBuf.ProtoWriter dest) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		if (value != dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode.FINISH_SUCCESS) {
			if (value == dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode.FINISH_FAIL) {
				global::ProtoBuf.ProtoWriter.WriteInt32(128, dest);
			} else if ((int)value == 129) {
				global::ProtoBuf.ProtoWriter.WriteInt32(129, dest);
			} else if ((int)value == 130) {
				global::ProtoBuf.ProtoWriter.WriteInt32(130, dest);
			} else if ((int)value == 131) {
				global::ProtoBuf.ProtoWriter.WriteInt32(131, dest);
			} else {
				global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
			}
		} else {
			global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
		}
	}

	/// <summary>
	/// Decodes one finish result code with the same 1, 128 and 129 to 131 table as the packet
	/// reader. Other integers raise the enum exception.
	/// </summary>
	private static dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode Read(dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode value, global::ProtoBuf.ProtoReader source) {
		dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode result;
		int num;
		switch (num = source.ReadInt32()) {
			case 1:
			result = dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode.FINISH_SUCCESS;
			break;
			case 128:
			result = dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode.FINISH_FAIL;
			break;
			case 129:
			result = dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode.FINISH_FAIL_INVALID_INSTNACE_BOSS_STAGE_ID;
			break;
			case 130:
			result = dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode.FINISH_FAIL_ALREADY_GET_REWARD;
			break;
			case 131:
			result = dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode.FINISH_FAIL_WORONG_ACCOUNT_ID;
			break;
			default:
			source.ThrowEnumException(typeof(dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode), num);
			result = default(dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET.eResultCode);
			break;
		}
		return result;
	}

	/// <summary>
	/// Writes a finish request. Fields 1 and 2 are always written. Field 3 is written only when
	/// request_reward is non-null, and field 4 only when play_resultSpecified is set.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET instance, global::ProtoBuf.ProtoWriter dest) {
		if (instance.GetType() != typeof(dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET), instance.GetType());
		}
		uint transaction_id = instance.transaction_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt32(transaction_id, dest);
		ulong instance_boss_stage_id = instance.instance_boss_stage_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt64(instance_boss_stage_id, dest);
		if (instance.request_reward != null) {
			dranotra.RequestBossStageReward request_reward = instance.request_reward;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(instance.request_reward, dest);
			Write(request_reward, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		if (instance.play_resultSpecified) {
			dranotra.eBossStagePlayResult play_result = instance.play_result;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			dranotra.eBossStagePlayResult eBossStagePlayResult = play_result;
			// The play result is mapped member by member: LOSE 0, WIN 1, STOP 2, FAIL 3,
			// END_TIME_EXPIRED 4, RETIRE 5, LATE_CHECK 7. The checks do not follow wire order; for
			// example, END_TIME_EXPIRED is tested before FAIL but writes the larger 4. LOSE is
			// written as an explicit 0 whenever the flag is set.
			if (eBossStagePlayResult != dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_LOSE) {
				if (eBossStagePlayResult != dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_WIN) {
					if (eBossStagePlayResult != dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_STOP) {
						if (eBossStagePlayResult != dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_END_TIME_EXPIRED) {
							if (eBossStagePlayResult != dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_FAIL) {
								if (eBossStagePlayResult != dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_RETIRE) {
									if (eBossStagePlayResult != dranotra.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_LATE_CHECK) {
										// Reached only when play_result matches none of the seven
										// members, which raises an exception after the field
										// header has already been written.
										global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, play_result);
									} else {
										global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
									}
								} else {
									global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
								}
							} else {
								global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
							}
						} else {
							global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
						}
					} else {
						global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
					}
				} else {
					global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				}
			} else {
				global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
			}
		}
		// Any extension data is appended after the optional play-result field, matching the other
		// writers in this class.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
}
