public sealed partial class PASerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Builds the ACK packet from the reader's current message. Each field header picks a case, and
	/// the instance is created only when the first field arrives, so a caller can pass null or an
	/// existing packet to merge into.
	/// </summary>
	private static dranotra.ARCACLIENT_USER_SETTING_ACK_PACKET Read(dranotra.ARCACLIENT_USER_SETTING_ACK_PACKET a, ProtoBuf.ProtoReader b) { int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
		// ends the loop. Fields may come in any order, and a repeated scalar field overwrites the
		// earlier value.
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			// NoteObject registers the new packet with the reader as soon as it exists, before any
			// of its fields is set.
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_USER_SETTING_ACK_PACKET()), b); }
			a.transaction_id = b.ReadUInt32();
			continue;
		}
		case 2: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_USER_SETTING_ACK_PACKET()), b); }
			// The current user_setting is passed in, so a second field 2 on the wire is read into
			// the object built from the first instead of starting a fresh one.
			dranotra.UserSetting info = a.user_setting; object obj;
			// StartSubItem limits the reader to the length-prefixed nested message, so the inner
			// Read loop stops at its end. EndSubItem must follow to return the reader to the outer
			// message's bounds.
			ProtoBuf.SubItemToken t = ProtoBuf.ProtoReader.StartSubItem(b); obj = Read(info, b); ProtoBuf.ProtoReader.EndSubItem(t, b);
			// Only a non-null result replaces the field; otherwise the existing user_setting is
			// kept.
			if(obj!=null) a.user_setting = (dranotra.UserSetting)obj;
			continue;
		}
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_USER_SETTING_ACK_PACKET()), b); }
			// A field number with no case is kept as extension data on the packet instead of being
			// dropped. The Write methods in this class append extension data again after their
			// known fields, so unknown fields survive a read and write round trip.
			b.AppendExtensionData(a); break;
		}
		} }
		// A message with no fields at all still yields a new, registered packet, so this Read
		// never returns null.
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_USER_SETTING_ACK_PACKET()), b); }
		return a; 	}
	/// <summary>
	/// The exact-type check throws for a subclass, because only this type's fields are written.
	/// Fields the reader kept as extension data are appended after the known ones.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_USER_SETTING_REQ_PACKET a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.ARCACLIENT_USER_SETTING_REQ_PACKET)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_USER_SETTING_REQ_PACKET), a.GetType());  {
		uint s = a.transaction_id;
		// transaction_id is written even when it is 0. Example: 300 goes out as header byte 0x08
		// (field 1, varint), then 0xAC 0x02.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	/// <summary>
	/// Same shape as the ACK reader, with field 1 as the only known field; every other field goes
	/// to extension data.
	/// </summary>
	private static dranotra.ARCACLIENT_USER_SETTING_REQ_PACKET Read(dranotra.ARCACLIENT_USER_SETTING_REQ_PACKET a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_USER_SETTING_REQ_PACKET()), b); }
			a.transaction_id = b.ReadUInt32();
			continue;
		}
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_USER_SETTING_REQ_PACKET()), b); }
			b.AppendExtensionData(a); break;
		}
		} }
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_USER_SETTING_REQ_PACKET()), b); }
		return a; 	}
	/// <summary>
	/// Fields go out in number order from 1 to 4. Fields 2 and 3 may be left out; fields 1 and 4
	/// are always present.
	/// </summary>
	private static void Write(dranotra.BossCombatInfo a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.BossCombatInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.BossCombatInfo), a.GetType());  {
		ulong s = a.boss_combat_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt64(s, b);
	} { ProtoBuf.SubItemToken t;
		object obj;
		obj = a.bossinfo;
		// A null bossinfo writes nothing for field 2. Otherwise StartSubItem and EndSubItem wrap
		// the nested BossInfo in its length prefix as a length-delimited (String wire type) field.
		if(obj!=null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b); t = ProtoBuf.ProtoWriter.StartSubItem(obj, b); Write((dranotra.BossInfo)obj, b); ProtoBuf.ProtoWriter.EndSubItem(t, b); }
	} if(a.reward_levelSpecified) {
		// reward_level is written only when reward_levelSpecified is set, so a 0 with the flag set
		// still goes out, while an unflagged value is left off the wire.
		uint s = a.reward_level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} {
		// lotto_chance is always written; false goes out as a single 0 byte after the header.
		bool s = a.lotto_chance;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteBoolean(s, b);
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	private static dranotra.BossCombatInfo Read(dranotra.BossCombatInfo a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.BossCombatInfo()), b); }
			a.boss_combat_id = b.ReadUInt64();
			continue;
		}
		case 2: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.BossCombatInfo()), b); }
			// As with user_setting above, the existing bossinfo is passed in, so repeated field 2
			// records are read into the same object.
			dranotra.BossInfo info = a.bossinfo; object obj;
			ProtoBuf.SubItemToken t = ProtoBuf.ProtoReader.StartSubItem(b); obj = Read(info, b); ProtoBuf.ProtoReader.EndSubItem(t, b);
			if(obj!=null) a.bossinfo = (dranotra.BossInfo)obj;
			continue;
		}
		case 3: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.BossCombatInfo()), b); }
			a.reward_level = b.ReadUInt32();
			// Reading field 3 sets the flag as well. A reward_level of 0 received from the wire is
			// therefore written back on the next Write, which keeps its presence across a round
			// trip.
			a.reward_levelSpecified = true;
			continue;
		}
		case 4: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.BossCombatInfo()), b); }
			a.lotto_chance = b.ReadBoolean();
			continue;
		}
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.BossCombatInfo()), b); }
			b.AppendExtensionData(a); break;
		}
		} }
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.BossCombatInfo()), b); }
		return a; 	}
	/// <summary>
	/// All six BossInfo fields are written unconditionally, each as a varint. type travels here as
	/// an unsigned 64-bit number, not through the eBossType mapping below.
	/// </summary>
	private static void Write(dranotra.BossInfo a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.BossInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.BossInfo), a.GetType());  {
		uint s = a.boss_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} {
		uint s = a.boss_level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} {
		uint s = a.defense;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} {
		ulong s = a.type;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt64(s, b);
	} {
		ulong s = a.win_prize;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt64(s, b);
	} {
		ulong s = a.pocket_prize;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt64(s, b);
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	/// <summary>
	/// Each of the six cases overwrites its field. Missing fields keep whatever the passed-in
	/// instance held, or the defaults of a new one.
	/// </summary>
	private static dranotra.BossInfo Read(dranotra.BossInfo a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.BossInfo()), b); }
			a.boss_id = b.ReadUInt32();
			continue;
		}
		case 2: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.BossInfo()), b); }
			a.boss_level = b.ReadUInt32();
			continue;
		}
		case 3: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.BossInfo()), b); }
			a.defense = b.ReadUInt32();
			continue;
		}
		case 4: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.BossInfo()), b); }
			a.type = b.ReadUInt64();
			continue;
		}
		case 5: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.BossInfo()), b); }
			a.win_prize = b.ReadUInt64();
			continue;
		}
		case 6: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.BossInfo()), b); }
			a.pocket_prize = b.ReadUInt64();
			continue;
		}
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.BossInfo()), b); }
			b.AppendExtensionData(a); break;
		}
		} }
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.BossInfo()), b); }
		return a; 	}
	private static void Write(dranotra.BossInfo.eBossType a, ProtoBuf.ProtoWriter b) { 
		// This standalone form writes the enum as field 1 of its own record. The wire values are
		// 1, 2 and 4, which are not consecutive: LARGE_SIZE goes out as 2 and UNDEAD as 4.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b); switch(a) {
		case dranotra.BossInfo.eBossType.SMALL_SIZE: ProtoBuf.ProtoWriter.WriteInt32((int)0x01, b); break;
		case dranotra.BossInfo.eBossType.LARGE_SIZE: ProtoBuf.ProtoWriter.WriteInt32((int)0x02, b); break;
		case dranotra.BossInfo.eBossType.UNDEAD: ProtoBuf.ProtoWriter.WriteInt32((int)0x04, b); break;
		// A value with no case here, such as a combined or cast value, throws instead of writing a
		// number that the reader would reject.
		default: ProtoBuf.ProtoWriter.ThrowEnumException(b, a); break;
		} }
	/// <summary>
	/// Reads only the number; the field header has already been consumed by the caller.
	/// </summary>
	private static dranotra.BossInfo.eBossType Read(dranotra.BossInfo.eBossType a, ProtoBuf.ProtoReader b) { dranotra.BossInfo.eBossType t = default(dranotra.BossInfo.eBossType); { int x = b.ReadInt32();
				switch(x) {
				case (int)0x01: t = dranotra.BossInfo.eBossType.SMALL_SIZE; break;
				case (int)0x02: t = dranotra.BossInfo.eBossType.LARGE_SIZE; break;
				case (int)0x04: t = dranotra.BossInfo.eBossType.UNDEAD; break;
				// Wire value 3 has no member here, so reading it throws instead of returning the
				// default.
				default: b.ThrowEnumException(typeof(dranotra.BossInfo.eBossType), x); break;
			} }
		return t; }
	/// <summary>
	/// stage_mode is mapped inline, with the same numbers as the standalone eStageMode writer below
	/// (NONE is 0, up to hard at 3). A change to one mapping has to be repeated in the other and in
	/// both readers.
	/// </summary>
	private static void Write(dranotra.BossStageEvent a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.BossStageEvent)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.BossStageEvent), a.GetType());  {
		dranotra.BossStageEvent.eStageMode s = a.stage_mode;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		switch(s) {
		case dranotra.BossStageEvent.eStageMode.NONE: ProtoBuf.ProtoWriter.WriteInt32((int)0x00, b); break;
		case dranotra.BossStageEvent.eStageMode.normal: ProtoBuf.ProtoWriter.WriteInt32((int)0x01, b); break;
		case dranotra.BossStageEvent.eStageMode.intermediate: ProtoBuf.ProtoWriter.WriteInt32((int)0x02, b); break;
		case dranotra.BossStageEvent.eStageMode.hard: ProtoBuf.ProtoWriter.WriteInt32((int)0x03, b); break;
		default: ProtoBuf.ProtoWriter.ThrowEnumException(b, s); break;
		}
	} {
		uint s = a.bonus_percent;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} { System.Collections.Generic.List<dranotra.BossStageEvent.ExtendData> s = a.extend_data_list;
		// Each list element becomes its own field 3 record (header 0x1A, then the length-prefixed
		// ExtendData) instead of one packed block. A null or empty list writes no field 3.
		if(s != null) foreach(dranotra.BossStageEvent.ExtendData o in s) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b); ProtoBuf.SubItemToken t = ProtoBuf.ProtoWriter.StartSubItem(o, b); Write(o, b); ProtoBuf.ProtoWriter.EndSubItem(t, b); }
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	private static dranotra.BossStageEvent Read(dranotra.BossStageEvent a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			// The number read is mapped to a member with the same table as the writer; an unknown
			// number throws.
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.BossStageEvent()), b); }
			{ int x = b.ReadInt32();
				switch(x) {
				case (int)0x00: a.stage_mode = dranotra.BossStageEvent.eStageMode.NONE; break;
				case (int)0x01: a.stage_mode = dranotra.BossStageEvent.eStageMode.normal; break;
				case (int)0x02: a.stage_mode = dranotra.BossStageEvent.eStageMode.intermediate; break;
				case (int)0x03: a.stage_mode = dranotra.BossStageEvent.eStageMode.hard; break;
				default: b.ThrowEnumException(typeof(dranotra.BossStageEvent.eStageMode), x); break;
			} }
			continue;
		}
		case 2: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.BossStageEvent()), b); }
			a.bonus_percent = b.ReadUInt32();
			continue;
		}
		case 3: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.BossStageEvent()), b); }
			// An existing list is taken from the event, so field 3 entries seen in separate runs
			// add to the same list.
			System.Collections.Generic.List<dranotra.BossStageEvent.ExtendData> l = a.extend_data_list;
			if(l == null) l = new System.Collections.Generic.List<dranotra.BossStageEvent.ExtendData>();
			// f holds 3. TryReadFieldHeader consumes the next header only when it is field 3
			// again, so a run of consecutive elements is read in this inner loop, and any other
			// field is left for the outer ReadFieldHeader. Each element is read from null, so
			// every item is a new ExtendData.
			int f = b.FieldNumber; do { ProtoBuf.SubItemToken t = ProtoBuf.ProtoReader.StartSubItem(b); l.Add(Read((dranotra.BossStageEvent.ExtendData)null, b)); ProtoBuf.ProtoReader.EndSubItem(t, b); } while(b.TryReadFieldHeader(f));
			continue;
		}
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.BossStageEvent()), b); }
			b.AppendExtensionData(a); break;
		}
		} }
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.BossStageEvent()), b); }
		return a; 	}
	/// <summary>
	/// Uses the same numbers as the inline stage_mode mapping in the BossStageEvent writer.
	/// </summary>
	private static void Write(dranotra.BossStageEvent.eStageMode a, ProtoBuf.ProtoWriter b) { 
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b); switch(a) {
		case dranotra.BossStageEvent.eStageMode.NONE: ProtoBuf.ProtoWriter.WriteInt32((int)0x00, b); break;
		case dranotra.BossStageEvent.eStageMode.normal: ProtoBuf.ProtoWriter.WriteInt32((int)0x01, b); break;
		case dranotra.BossStageEvent.eStageMode.intermediate: ProtoBuf.ProtoWriter.WriteInt32((int)0x02, b); break;
		case dranotra.BossStageEvent.eStageMode.hard: ProtoBuf.ProtoWriter.WriteInt32((int)0x03, b); break;
		default: ProtoBuf.ProtoWriter.ThrowEnumException(b, a); break;
		} }
	/// <summary>
	/// Inverse of the writer above: 0 gives NONE, 3 gives hard, and 4 throws.
	/// </summary>
	private static dranotra.BossStageEvent.eStageMode Read(dranotra.BossStageEvent.eStageMode a, ProtoBuf.ProtoReader b) { dranotra.BossStageEvent.eStageMode t = default(dranotra.BossStageEvent.eStageMode); { int x = b.ReadInt32();
				switch(x) {
				case (int)0x00: t = dranotra.BossStageEvent.eStageMode.NONE; break;
				case (int)0x01: t = dranotra.BossStageEvent.eStageMode.normal; break;
				case (int)0x02: t = dranotra.BossStageEvent.eStageMode.intermediate; break;
				case (int)0x03: t = dranotra.BossStageEvent.eStageMode.hard; break;
				default: b.ThrowEnumException(typeof(dranotra.BossStageEvent.eStageMode), x); break;
			} }
		return t; }
	/// <summary>
	/// boss_stage_id and both mana values are written unconditionally, so every record carries
	/// fields 1 to 3 even when they are 0.
	/// </summary>
	private static void Write(dranotra.BossStageEvent.ExtendData a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.BossStageEvent.ExtendData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.BossStageEvent.ExtendData), a.GetType());  {
		uint s = a.boss_stage_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} {
		ulong s = a.original_mana;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt64(s, b);
	} {
		ulong s = a.event_mana;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt64(s, b);
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	/// <summary>
	/// Fields can arrive in any order; a missing one stays 0 on a new instance.
	/// </summary>
	private static dranotra.BossStageEvent.ExtendData Read(dranotra.BossStageEvent.ExtendData a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.BossStageEvent.ExtendData()), b); }
			a.boss_stage_id = b.ReadUInt32();
			continue;
		}
		case 2: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.BossStageEvent.ExtendData()), b); }
			a.original_mana = b.ReadUInt64();
			continue;
		}
		case 3: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.BossStageEvent.ExtendData()), b); }
			a.event_mana = b.ReadUInt64();
			continue;
		}
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.BossStageEvent.ExtendData()), b); }
			b.AppendExtensionData(a); break;
		}
		} }
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.BossStageEvent.ExtendData()), b); }
		return a; 	}
	/// <summary>
	/// All eight fields are written in number order, with the two enums mapped inline.
	/// </summary>
	private static void Write(dranotra.BossStageInfo a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.BossStageInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.BossStageInfo), a.GetType());  {
		uint s = a.boss_stage_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} {
		ulong s = a.required_mana_point;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt64(s, b);
	} {
		// boss_stage_level goes out as 0 to 3, from NOT_DEFINED to HARD. The header for field 3 is
		// already written when an unmapped value throws.
		dranotra.BossStageInfo.eBossStageLevel s = a.boss_stage_level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
		switch(s) {
		case dranotra.BossStageInfo.eBossStageLevel.NOT_DEFINED: ProtoBuf.ProtoWriter.WriteInt32((int)0x00, b); break;
		case dranotra.BossStageInfo.eBossStageLevel.EASY: ProtoBuf.ProtoWriter.WriteInt32((int)0x01, b); break;
		case dranotra.BossStageInfo.eBossStageLevel.NORMAL: ProtoBuf.ProtoWriter.WriteInt32((int)0x02, b); break;
		case dranotra.BossStageInfo.eBossStageLevel.HARD: ProtoBuf.ProtoWriter.WriteInt32((int)0x03, b); break;
		default: ProtoBuf.ProtoWriter.ThrowEnumException(b, s); break;
		}
	} {
		uint s = a.boss_monster_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} {
		uint s = a.boss_level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} {
		// main_rewad maps NONE through SCROLL onto 0 to 5. A value outside these six throws after
		// the field 6 header has gone out.
		dranotra.BossStageInfo.eBossStageMainReward s = a.main_rewad;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
		switch(s) {
		case dranotra.BossStageInfo.eBossStageMainReward.NONE: ProtoBuf.ProtoWriter.WriteInt32((int)0x00, b); break;
		case dranotra.BossStageInfo.eBossStageMainReward.CRYSTAL: ProtoBuf.ProtoWriter.WriteInt32((int)0x01, b); break;
		case dranotra.BossStageInfo.eBossStageMainReward.TRAINING_BOOK: ProtoBuf.ProtoWriter.WriteInt32((int)0x02, b); break;
		case dranotra.BossStageInfo.eBossStageMainReward.HUNTING_POINT: ProtoBuf.ProtoWriter.WriteInt32((int)0x03, b); break;
		case dranotra.BossStageInfo.eBossStageMainReward.WEAPON: ProtoBuf.ProtoWriter.WriteInt32((int)0x04, b); break;
		case dranotra.BossStageInfo.eBossStageMainReward.SCROLL: ProtoBuf.ProtoWriter.WriteInt32((int)0x05, b); break;
		default: ProtoBuf.ProtoWriter.ThrowEnumException(b, s); break;
		}
	} {
		// total_hunting_point is a 64-bit varint, so a large total can take up to ten bytes.
		ulong s = a.total_hunting_point;
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt64(s, b);
	} {
		// is_enable is written even when it is false.
		bool s = a.is_enable;
		ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteBoolean(s, b);
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
}
