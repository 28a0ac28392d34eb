public sealed partial class PASerializer : ProtoBuf.Meta.TypeModel {
	private static readonly global::System.Collections.Generic.Dictionary<global::System.Type, int> knownTypes;
	/// <summary>
	/// Serializes an Achievement by first rejecting any runtime subclass through an exact type
	/// check, then writing fields 1 to 8 in ascending order as varints. No field here has a
	/// presence flag, so zero values are written too; an Achievement with every value at zero still
	/// produces all eight fields. Unknown fields kept from an earlier read are appended after field
	/// 8.
	/// </summary>
	private static void Write(dranotra.Achievement a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.Achievement)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.Achievement), a.GetType());  {
		uint s = a.achievement_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} {
		// The enum is not cast to an int. Each named member is mapped to an explicit wire number,
		// so changing the enum's numeric values in C# does not change the bytes sent. For example,
		// ENCHANT_WEAPON is written as 1.
		dranotra.Achievement.eAchievementType s = a.achievement_type;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
		switch(s) {
		case dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_NOT_DEFINED: ProtoBuf.ProtoWriter.WriteInt32((int)0x00, b); break;
		case dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_ENCHANT_WEAPON: ProtoBuf.ProtoWriter.WriteInt32((int)0x01, b); break;
		case dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_GET_TAM_POINT: ProtoBuf.ProtoWriter.WriteInt32((int)0x02, b); break;
		case dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_WIN_BOSS_WITHOUT_DEATH: ProtoBuf.ProtoWriter.WriteInt32((int)0x03, b); break;
		case dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_REACH_ACCOUNT_GRADE: ProtoBuf.ProtoWriter.WriteInt32((int)0x04, b); break;
		case dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_HIGH_SCORE_IN_TAM_GAME: ProtoBuf.ProtoWriter.WriteInt32((int)0x05, b); break;
		case dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_CLEAR_TOWER_OF_MAGE: ProtoBuf.ProtoWriter.WriteInt32((int)0x06, b); break;
		// Any value outside the seven named members, such as a cast integer, throws instead of
		// writing an unknown number that the Read method below would reject anyway.
		default: ProtoBuf.ProtoWriter.ThrowEnumException(b, s); break;
		}
	} {
		uint s = a.asset_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} {
		// quantity and requirement_quantity are unsigned 64-bit varints. Under the protobuf
		// encoding, small counts take one byte and values near ulong.MaxValue take ten.
		ulong s = a.quantity;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt64(s, b);
	} {
		ulong s = a.requirement_quantity;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt64(s, b);
	} {
		// The level fields are signed but use plain Int32 varints rather than zigzag. Under the
		// protobuf encoding, a negative level such as -1 therefore takes ten bytes on the wire.
		int s = a.criteria_level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(s, b);
	} {
		int s = a.max_criteria_level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(s, b);
	} {
		dranotra.Achievement.eAchievementDisplayType s = a.display_type;
		ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, b);
		// Unlike achievement_type, this mapping has no wire value 0. Only SINGLE (1) and DIVISION
		// (2) can be written, and any other enum value throws at this point.
		switch(s) {
		case dranotra.Achievement.eAchievementDisplayType.ACHIEVEMENT_DISPLAY_TYPE_SINGLE: ProtoBuf.ProtoWriter.WriteInt32((int)0x01, b); break;
		case dranotra.Achievement.eAchievementDisplayType.ACHIEVEMENT_DISPLAY_TYPE_DIVISION: ProtoBuf.ProtoWriter.WriteInt32((int)0x02, b); break;
		default: ProtoBuf.ProtoWriter.ThrowEnumException(b, s); break;
		}
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	/// <summary>
	/// Rebuilds an Achievement by looping over field headers until ReadFieldHeader returns 0, which
	/// marks the end of the message or sub-message. Fields may arrive in any order. A repeated
	/// field number overwrites the earlier value, so the last one wins. Fields absent from the
	/// input keep whatever value the object already had.
	/// </summary>
	private static dranotra.Achievement Read(dranotra.Achievement a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			// The target is created lazily on the first field and registered with the reader
			// through NoteObject. Every case, and the code after the loop, repeats this guard, so
			// a caller may pass null or an existing instance to merge into.
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.Achievement()), b); }
			a.achievement_id = b.ReadUInt32();
			continue;
		}
		case 2: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.Achievement()), b); }
			{ int x = b.ReadInt32();
				switch(x) {
				case (int)0x00: a.achievement_type = dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_NOT_DEFINED; break;
				case (int)0x01: a.achievement_type = dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_ENCHANT_WEAPON; break;
				case (int)0x02: a.achievement_type = dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_GET_TAM_POINT; break;
				case (int)0x03: a.achievement_type = dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_WIN_BOSS_WITHOUT_DEATH; break;
				case (int)0x04: a.achievement_type = dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_REACH_ACCOUNT_GRADE; break;
				case (int)0x05: a.achievement_type = dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_HIGH_SCORE_IN_TAM_GAME; break;
				case (int)0x06: a.achievement_type = dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_CLEAR_TOWER_OF_MAGE; break;
				default: b.ThrowEnumException(typeof(dranotra.Achievement.eAchievementType), x); break;
			} }
			continue;
		}
		case 3: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.Achievement()), b); }
			a.asset_id = b.ReadUInt32();
			continue;
		}
		case 4: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.Achievement()), b); }
			a.quantity = b.ReadUInt64();
			continue;
		}
		case 5: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.Achievement()), b); }
			a.requirement_quantity = b.ReadUInt64();
			continue;
		}
		case 6: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.Achievement()), b); }
			a.criteria_level = b.ReadInt32();
			continue;
		}
		case 7: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.Achievement()), b); }
			a.max_criteria_level = b.ReadInt32();
			continue;
		}
		case 8: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.Achievement()), b); }
			{ int x = b.ReadInt32();
				switch(x) {
				case (int)0x01: a.display_type = dranotra.Achievement.eAchievementDisplayType.ACHIEVEMENT_DISPLAY_TYPE_SINGLE; break;
				case (int)0x02: a.display_type = dranotra.Achievement.eAchievementDisplayType.ACHIEVEMENT_DISPLAY_TYPE_DIVISION; break;
				default: b.ThrowEnumException(typeof(dranotra.Achievement.eAchievementDisplayType), x); break;
			} }
			continue;
		}
		// An unrecognised field number is not skipped and lost. It is stored on the object as
		// extension data, and the Write method appends it again, so the field survives a
		// read-then-write round trip. This break leaves only the switch, and the while loop goes
		// on to the next header.
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.Achievement()), b); }
			b.AppendExtensionData(a); break;
		}
		} }
		// An empty message never enters the loop. This line still produces a new Achievement
		// holding default values, so the method never returns null.
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.Achievement()), b); }
		return a; 	}
	/// <summary>
	/// Writes a bare display-type value as field 1 of its own message, with the same 1/2 mapping
	/// used inside Achievement. Values outside those two throw.
	/// </summary>
	private static void Write(dranotra.Achievement.eAchievementDisplayType a, ProtoBuf.ProtoWriter b) { 
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b); switch(a) {
		case dranotra.Achievement.eAchievementDisplayType.ACHIEVEMENT_DISPLAY_TYPE_SINGLE: ProtoBuf.ProtoWriter.WriteInt32((int)0x01, b); break;
		case dranotra.Achievement.eAchievementDisplayType.ACHIEVEMENT_DISPLAY_TYPE_DIVISION: ProtoBuf.ProtoWriter.WriteInt32((int)0x02, b); break;
		default: ProtoBuf.ProtoWriter.ThrowEnumException(b, a); break;
		} }
	/// <summary>
	/// Reads the enum as a bare varint without consuming a field header. t starts at the enum's
	/// default, but every path that does not throw overwrites it, so the default is never returned
	/// for a recognised value.
	/// </summary>
	private static dranotra.Achievement.eAchievementDisplayType Read(dranotra.Achievement.eAchievementDisplayType a, ProtoBuf.ProtoReader b) { dranotra.Achievement.eAchievementDisplayType t = default(dranotra.Achievement.eAchievementDisplayType); { int x = b.ReadInt32();
				switch(x) {
				case (int)0x01: t = dranotra.Achievement.eAchievementDisplayType.ACHIEVEMENT_DISPLAY_TYPE_SINGLE; break;
				case (int)0x02: t = dranotra.Achievement.eAchievementDisplayType.ACHIEVEMENT_DISPLAY_TYPE_DIVISION; break;
				default: b.ThrowEnumException(typeof(dranotra.Achievement.eAchievementDisplayType), x); break;
			} }
		return t; }
	/// <summary>
	/// Standalone writer for the achievement type, emitted as field 1 with the 0 to 6 mapping
	/// shared with Achievement's field 2.
	/// </summary>
	private static void Write(dranotra.Achievement.eAchievementType a, ProtoBuf.ProtoWriter b) { 
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b); switch(a) {
		case dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_NOT_DEFINED: ProtoBuf.ProtoWriter.WriteInt32((int)0x00, b); break;
		case dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_ENCHANT_WEAPON: ProtoBuf.ProtoWriter.WriteInt32((int)0x01, b); break;
		case dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_GET_TAM_POINT: ProtoBuf.ProtoWriter.WriteInt32((int)0x02, b); break;
		case dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_WIN_BOSS_WITHOUT_DEATH: ProtoBuf.ProtoWriter.WriteInt32((int)0x03, b); break;
		case dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_REACH_ACCOUNT_GRADE: ProtoBuf.ProtoWriter.WriteInt32((int)0x04, b); break;
		case dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_HIGH_SCORE_IN_TAM_GAME: ProtoBuf.ProtoWriter.WriteInt32((int)0x05, b); break;
		case dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_CLEAR_TOWER_OF_MAGE: ProtoBuf.ProtoWriter.WriteInt32((int)0x06, b); break;
		default: ProtoBuf.ProtoWriter.ThrowEnumException(b, a); break;
		} }
	/// <summary>
	/// Standalone reader for the achievement type. Wire numbers 0 to 6 map to members, and anything
	/// else, for example -1, throws.
	/// </summary>
	private static dranotra.Achievement.eAchievementType Read(dranotra.Achievement.eAchievementType a, ProtoBuf.ProtoReader b) { dranotra.Achievement.eAchievementType t = default(dranotra.Achievement.eAchievementType); { int x = b.ReadInt32();
				switch(x) {
				case (int)0x00: t = dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_NOT_DEFINED; break;
				case (int)0x01: t = dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_ENCHANT_WEAPON; break;
				case (int)0x02: t = dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_GET_TAM_POINT; break;
				case (int)0x03: t = dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_WIN_BOSS_WITHOUT_DEATH; break;
				case (int)0x04: t = dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_REACH_ACCOUNT_GRADE; break;
				case (int)0x05: t = dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_HIGH_SCORE_IN_TAM_GAME; break;
				case (int)0x06: t = dranotra.Achievement.eAchievementType.ACHIEVEMENT_TYPE_CLEAR_TOWER_OF_MAGE; break;
				default: b.ThrowEnumException(typeof(dranotra.Achievement.eAchievementType), x); break;
			} }
		return t; }
	/// <summary>
	/// Serializes an AchievementReward. reward_type is always written. model_id and amount are
	/// written only when their Specified flags are true, so the flags decide presence rather than
	/// the values: an amount of 0 with the flag set is still sent, and a nonzero amount with the
	/// flag clear is left out.
	/// </summary>
	private static void Write(dranotra.AchievementReward a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.AchievementReward)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.AchievementReward), a.GetType());  {
		dranotra.AchievementReward.eAchievementRewardType s = a.reward_type;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		switch(s) {
		case dranotra.AchievementReward.eAchievementRewardType.ACHIEVEMENT_REWARD_TYPE_NONE: ProtoBuf.ProtoWriter.WriteInt32((int)0x00, b); break;
		case dranotra.AchievementReward.eAchievementRewardType.ACHIEVEMENT_REWARD_TYPE_ARCA_TAM_POINT: ProtoBuf.ProtoWriter.WriteInt32((int)0x01, b); break;
		case dranotra.AchievementReward.eAchievementRewardType.ACHIEVEMENT_REWARD_TYPE_ARCA_ITEM: ProtoBuf.ProtoWriter.WriteInt32((int)0x02, b); break;
		case dranotra.AchievementReward.eAchievementRewardType.ACHIEVEMENT_REWARD_TYPE_ARCA_CRYSTAL: ProtoBuf.ProtoWriter.WriteInt32((int)0x03, b); break;
		case dranotra.AchievementReward.eAchievementRewardType.ACHIEVEMENT_REWARD_TYPE_ARCA_RAID_TICKET: ProtoBuf.ProtoWriter.WriteInt32((int)0x04, b); break;
		case dranotra.AchievementReward.eAchievementRewardType.ACHIEVEMENT_REWARD_TYPE_ARCA_ITEM_BOX: ProtoBuf.ProtoWriter.WriteInt32((int)0x05, b); break;
		// Only the six named reward types can be written, and anything else throws.
		default: ProtoBuf.ProtoWriter.ThrowEnumException(b, s); break;
		}
	} if(a.model_idSpecified) {
		uint s = a.model_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} if(a.amountSpecified) {
		ulong s = a.amount;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt64(s, b);
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	/// <summary>
	/// Reads an AchievementReward with the same header loop and lazy creation as Achievement. Each
	/// optional field also sets its Specified flag, so presence seen on the wire carries through to
	/// the next Write.
	/// </summary>
	private static dranotra.AchievementReward Read(dranotra.AchievementReward a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.AchievementReward()), b); }
			{ int x = b.ReadInt32();
				switch(x) {
				case (int)0x00: a.reward_type = dranotra.AchievementReward.eAchievementRewardType.ACHIEVEMENT_REWARD_TYPE_NONE; break;
				case (int)0x01: a.reward_type = dranotra.AchievementReward.eAchievementRewardType.ACHIEVEMENT_REWARD_TYPE_ARCA_TAM_POINT; break;
				case (int)0x02: a.reward_type = dranotra.AchievementReward.eAchievementRewardType.ACHIEVEMENT_REWARD_TYPE_ARCA_ITEM; break;
				case (int)0x03: a.reward_type = dranotra.AchievementReward.eAchievementRewardType.ACHIEVEMENT_REWARD_TYPE_ARCA_CRYSTAL; break;
				case (int)0x04: a.reward_type = dranotra.AchievementReward.eAchievementRewardType.ACHIEVEMENT_REWARD_TYPE_ARCA_RAID_TICKET; break;
				case (int)0x05: a.reward_type = dranotra.AchievementReward.eAchievementRewardType.ACHIEVEMENT_REWARD_TYPE_ARCA_ITEM_BOX; break;
				default: b.ThrowEnumException(typeof(dranotra.AchievementReward.eAchievementRewardType), x); break;
			} }
			continue;
		}
		case 2: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.AchievementReward()), b); }
			// The flag is raised only after the value is stored, and it is raised even when the
			// wire value is 0. This keeps an explicitly sent zero distinct from an absent field.
			a.model_id = b.ReadUInt32();
			a.model_idSpecified = true;
			continue;
		}
		case 3: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.AchievementReward()), b); }
			a.amount = b.ReadUInt64();
			a.amountSpecified = true;
			continue;
		}
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.AchievementReward()), b); }
			// Unknown fields are preserved as extension data, so they can be written back out
			// later.
			b.AppendExtensionData(a); break;
		}
		} }
		// An empty reward message yields a new instance with reward_type at its default and both
		// flags still false.
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.AchievementReward()), b); }
		return a; 	}
	/// <summary>
	/// Bare writer for the reward-type enum, written as field 1 with wire values 0 to 5.
	/// </summary>
	private static void Write(dranotra.AchievementReward.eAchievementRewardType a, ProtoBuf.ProtoWriter b) { 
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b); switch(a) {
		case dranotra.AchievementReward.eAchievementRewardType.ACHIEVEMENT_REWARD_TYPE_NONE: ProtoBuf.ProtoWriter.WriteInt32((int)0x00, b); break;
		case dranotra.AchievementReward.eAchievementRewardType.ACHIEVEMENT_REWARD_TYPE_ARCA_TAM_POINT: ProtoBuf.ProtoWriter.WriteInt32((int)0x01, b); break;
		case dranotra.AchievementReward.eAchievementRewardType.ACHIEVEMENT_REWARD_TYPE_ARCA_ITEM: ProtoBuf.ProtoWriter.WriteInt32((int)0x02, b); break;
		case dranotra.AchievementReward.eAchievementRewardType.ACHIEVEMENT_REWARD_TYPE_ARCA_CRYSTAL: ProtoBuf.ProtoWriter.WriteInt32((int)0x03, b); break;
		case dranotra.AchievementReward.eAchievementRewardType.ACHIEVEMENT_REWARD_TYPE_ARCA_RAID_TICKET: ProtoBuf.ProtoWriter.WriteInt32((int)0x04, b); break;
		case dranotra.AchievementReward.eAchievementRewardType.ACHIEVEMENT_REWARD_TYPE_ARCA_ITEM_BOX: ProtoBuf.ProtoWriter.WriteInt32((int)0x05, b); break;
		default: ProtoBuf.ProtoWriter.ThrowEnumException(b, a); break;
		} }
	/// <summary>
	/// Bare reader for the reward-type enum. It consumes no header, maps 0 to 5 to members, and
	/// throws on any other number.
	/// </summary>
	private static dranotra.AchievementReward.eAchievementRewardType Read(dranotra.AchievementReward.eAchievementRewardType a, ProtoBuf.ProtoReader b) { dranotra.AchievementReward.eAchievementRewardType t = default(dranotra.AchievementReward.eAchievementRewardType); { int x = b.ReadInt32();
				switch(x) {
				case (int)0x00: t = dranotra.AchievementReward.eAchievementRewardType.ACHIEVEMENT_REWARD_TYPE_NONE; break;
				case (int)0x01: t = dranotra.AchievementReward.eAchievementRewardType.ACHIEVEMENT_REWARD_TYPE_ARCA_TAM_POINT; break;
				case (int)0x02: t = dranotra.AchievementReward.eAchievementRewardType.ACHIEVEMENT_REWARD_TYPE_ARCA_ITEM; break;
				case (int)0x03: t = dranotra.AchievementReward.eAchievementRewardType.ACHIEVEMENT_REWARD_TYPE_ARCA_CRYSTAL; break;
				case (int)0x04: t = dranotra.AchievementReward.eAchievementRewardType.ACHIEVEMENT_REWARD_TYPE_ARCA_RAID_TICKET; break;
				case (int)0x05: t = dranotra.AchievementReward.eAchievementRewardType.ACHIEVEMENT_REWARD_TYPE_ARCA_ITEM_BOX; break;
				default: b.ThrowEnumException(typeof(dranotra.AchievementReward.eAchievementRewardType), x); break;
			} }
		return t; }
	/// <summary>
	/// Serializes an AchievementRewardResult. Field 1 is a nested ItemInfo message, while fields 2
	/// to 4 are unsigned varints, each guarded by its Specified flag. A result with no item and all
	/// flags clear writes nothing except any preserved extension data.
	/// </summary>
	private static void Write(dranotra.AchievementRewardResult a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.AchievementRewardResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.AchievementRewardResult), a.GetType());  { ProtoBuf.SubItemToken t;
		object obj;
		obj = a.reward_item_info;
		// The steps must happen in this order: the header with the length-delimited wire type,
		// then StartSubItem, then the ItemInfo body, then EndSubItem with the same token. The
		// token pairs the end with its start so the sub-message's length prefix can be filled in.
		// A null item is skipped entirely rather than written as an empty sub-message.
		if(obj!=null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b); t = ProtoBuf.ProtoWriter.StartSubItem(obj, b); Write((dranotra.ItemInfo)obj, b); ProtoBuf.ProtoWriter.EndSubItem(t, b); }
	} if(a.crystalsSpecified) {
		ulong s = a.crystals;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt64(s, b);
	} if(a.account_expSpecified) {
		ulong s = a.account_exp;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt64(s, b);
	} if(a.tampointsSpecified) {
		ulong s = a.tampoints;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt64(s, b);
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	private static dranotra.AchievementRewardResult Read(dranotra.AchievementRewardResult a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.AchievementRewardResult()), b); }
			// The existing reward_item_info is passed into the ItemInfo reader, so a second field
			// 1 merges into the same object instead of replacing it. The sub-message is read
			// between StartSubItem and EndSubItem, which limits that nested Read to the item's own
			// bytes.
			dranotra.ItemInfo info = a.reward_item_info; object obj;
			ProtoBuf.SubItemToken t = ProtoBuf.ProtoReader.StartSubItem(b); obj = Read(info, b); ProtoBuf.ProtoReader.EndSubItem(t, b);
			// The result is assigned back only when it is non-null, so a failed or empty nested
			// read cannot clear an item that is already there.
			if(obj!=null) a.reward_item_info = (dranotra.ItemInfo)obj;
			continue;
		}
		case 2: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.AchievementRewardResult()), b); }
			// Each counter's Specified flag is set as soon as the field is seen, which mirrors the
			// flag check in Write.
			a.crystals = b.ReadUInt64();
			a.crystalsSpecified = true;
			continue;
		}
		case 3: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.AchievementRewardResult()), b); }
			a.account_exp = b.ReadUInt64();
			a.account_expSpecified = true;
			continue;
		}
		case 4: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.AchievementRewardResult()), b); }
			a.tampoints = b.ReadUInt64();
			a.tampointsSpecified = true;
			continue;
		}
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.AchievementRewardResult()), b); }
			b.AppendExtensionData(a); break;
		}
		} }
		// With no fields at all, the result is a fresh instance with no item and every flag false.
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.AchievementRewardResult()), b); }
		return a; 	}
	/// <summary>
	/// Serializes an ArcaAccount. Strings go out as length-delimited fields and user_center as a
	/// varint. user_id is written whenever it is non-null, but every other string needs both its
	/// Specified flag and a non-null value. A null string with its flag set is therefore silently
	/// left out.
	/// </summary>
	private static void Write(dranotra.ArcaAccount a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.ArcaAccount)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ArcaAccount), a.GetType());  { string s = a.user_id;
		if(s != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(s, b); }
	} if(a.user_centerSpecified) {
		// user_center is written only when its flag is set, and as a plain Int32 varint, so a
		// negative value would take ten bytes.
		int s = a.user_center;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(s, b);
	} if(a.user_nameSpecified) { string s = a.user_name;
		if(s != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(s, b); }
	} if(a.portal_nameSpecified) { string s = a.portal_name;
		if(s != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(s, b); }
	} if(a.statusSpecified) { string s = a.status;
		if(s != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(s, b); }
	} if(a.sessionSpecified) { string s = a.session;
		if(s != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(s, b); }
	} if(a.session_secretSpecified) { string s = a.session_secret;
		if(s != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(s, b); }
	} if(a.expire_atSpecified) { string s = a.expire_at;
		if(s != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(s, b); }
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	/// <summary>
	/// Reads an ArcaAccount. For string fields, a null result from ReadString leaves the existing
	/// value in place. For every field except user_id, the matching Specified flag is still set to
	/// true, because the flag assignment is not inside that null check.
	/// </summary>
	private static dranotra.ArcaAccount Read(dranotra.ArcaAccount a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ArcaAccount()), b); }
			string t = b.ReadString();
			// user_id has no presence flag, so it counts as present whenever it is non-null. This
			// matches the null-only check in Write.
			if(!ReferenceEquals(t, null)) a.user_id = t;
			continue;
		}
		case 2: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ArcaAccount()), b); }
			// A user_center read from the wire sets its flag even when the value is 0, so a zero
			// sent on the wire is written back out.
			a.user_center = b.ReadInt32();
			a.user_centerSpecified = true;
			continue;
		}
		case 3: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ArcaAccount()), b); }
			string t = b.ReadString();
			if(!ReferenceEquals(t, null)) a.user_name = t;
			a.user_nameSpecified = true;
			continue;
		}
		case 4: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ArcaAccount()), b); }
			string t = b.ReadString();
			if(!ReferenceEquals(t, null)) a.portal_name = t;
			a.portal_nameSpecified = true;
			continue;
		}
		case 5: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ArcaAccount()), b); }
			string t = b.ReadString();
			if(!ReferenceEquals(t, null)) a.status = t;
			a.statusSpecified = true;
			continue;
		}
		case 6: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ArcaAccount()), b); }
			string t = b.ReadString();
			if(!ReferenceEquals(t, null)) a.session = t;
			a.sessionSpecified = true;
			continue;
		}
		case 7: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ArcaAccount()), b); }
			string t = b.ReadString();
			if(!ReferenceEquals(t, null)) a.session_secret = t;
			a.session_secretSpecified = true;
			continue;
		}
		case 8: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ArcaAccount()), b); }
			string t = b.ReadString();
			if(!ReferenceEquals(t, null)) a.expire_at = t;
			a.expire_atSpecified = true;
			continue;
		}
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ArcaAccount()), b); }
			// Unknown fields are preserved as extension data, and Write appends them after field
			// 8.
			b.AppendExtensionData(a); break;
		}
		} }
		// An empty message produces an account whose strings and flags are all at their defaults.
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ArcaAccount()), b); }
		return a; 	}
	/// <summary>
	/// Serializes an ArcaAccountGrade using field numbers 1, 3, 4 and 5; this method never writes
	/// field number 2. grade, exp and exp_for_next_grade are always written, even when they are
	/// zero. For example, grade 3 with exp 0 still emits field 1 = 3 and field 3 = 0.
	/// </summary>
	private static void Write(dranotra.ArcaAccountGrade a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.ArcaAccountGrade)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ArcaAccountGrade), a.GetType());  {
		uint s = a.grade;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} {
		ulong s = a.exp;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt64(s, b);
	} {
		ulong s = a.exp_for_next_grade;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt64(s, b);
	} if(a.max_mana_pointSpecified) {
		// max_mana_point is the only optional field here. It is written only when
		// max_mana_pointSpecified is true, which lets a zero be sent explicitly.
		uint s = a.max_mana_point;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
}
