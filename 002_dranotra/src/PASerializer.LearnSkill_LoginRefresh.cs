public sealed partial class PASerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Writes one learn-skill ack to the writer as protobuf fields. The GetType comparison rejects
	/// any derived instance through ThrowUnexpectedSubtype, because this writer handles only the
	/// declared fields of this exact type. Fields are emitted in ascending number order: 1 and 2
	/// always, 3 and 4 only when non-null, and 6 only when its Specified flag is set. After them,
	/// AppendExtensionData writes back any unknown fields that an earlier Read stored on the
	/// instance.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET), a.GetType());  {
		// transaction_id has no presence flag, so it is written even when it is zero. The
		// Specified-guarded fields further down behave differently.
		uint s = a.transaction_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} {
		dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode s = a.result;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
		// Each result member is mapped by hand to a fixed wire integer instead of being cast, so
		// the wire numbers do not depend on the enum's own values. For example,
		// LEARN_FAIL_ALREADY_LEARNED is written as header (2, varint) followed by 0x84. The Read
		// below and the standalone enum Write and Read must keep the same table.
		switch(s) {
		case dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_SUCCESS: ProtoBuf.ProtoWriter.WriteInt32((int)0x01, b); break;
		case dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL: ProtoBuf.ProtoWriter.WriteInt32((int)0x80, b); break;
		case dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_INVALID_SKILL_ID: ProtoBuf.ProtoWriter.WriteInt32((int)0x81, b); break;
		case dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_NOT_ENOUGH_MONEY: ProtoBuf.ProtoWriter.WriteInt32((int)0x82, b); break;
		case dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_NOT_ENOUGH_ACCOUNT_GRADE: ProtoBuf.ProtoWriter.WriteInt32((int)0x83, b); break;
		case dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_ALREADY_LEARNED: ProtoBuf.ProtoWriter.WriteInt32((int)0x84, b); break;
		case dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_NEED_PREV_SKILL: ProtoBuf.ProtoWriter.WriteInt32((int)0x85, b); break;
		// A value outside the listed members, such as an arbitrary int cast to the enum, throws
		// here. By this point the field-2 header has already been written, so the writer's output
		// is left incomplete.
		default: ProtoBuf.ProtoWriter.ThrowEnumException(b, s); break;
		}
	} { ProtoBuf.SubItemToken t;
		object obj;
		// skill_info is a nested message and is written length-delimited (WireType.String) as
		// field 3. A null skill_info emits nothing at all, so a reader merging into an existing
		// packet keeps the skill_info it already had.
		obj = a.skill_info;
		// StartSubItem returns a token that EndSubItem needs to finish the nested payload's length
		// framing. The two calls must pair around the nested Write, or the framing of the
		// enclosing message is corrupted.
		if(obj!=null) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b); t = ProtoBuf.ProtoWriter.StartSubItem(obj, b); Write((dranotra.SkillInfo)obj, b); ProtoBuf.ProtoWriter.EndSubItem(t, b); }
	} { ProtoBuf.SubItemToken t;
		object obj;
		obj = a.used_item;
		// Same nested pattern for used_item as field 4. The cast selects the ItemInfo overload of
		// Write.
		if(obj!=null) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b); t = ProtoBuf.ProtoWriter.StartSubItem(obj, b); Write((dranotra.ItemInfo)obj, b); ProtoBuf.ProtoWriter.EndSubItem(t, b); }
	} if(a.crystalsSpecified) {
		// crystals is written only when crystalsSpecified is true, so a zero value has to have the
		// flag set to reach the peer. The field number is 6, directly after 4. This type's Write
		// and Read never use number 5, and both sides must agree on these numbers.
		ulong s = a.crystals;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
		// The ulong is written as a varint, so small values take few bytes. The full 64-bit range
		// round-trips through ReadUInt64 in the Read below.
		ProtoBuf.ProtoWriter.WriteUInt64(s, b);
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	/// <summary>
	/// Reads a learn-skill ack, either into a fresh instance or by merging into a. When a is null,
	/// the instance is created on the first field seen. When a is given, incoming scalars overwrite
	/// its values and nested messages are merged into the existing objects. Passing a pre-filled
	/// packet therefore yields a merge, not a clean copy.
	/// </summary>
	private static dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET Read(dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET a, ProtoBuf.ProtoReader b) { int fieldNumber;
		// ReadFieldHeader returns a positive field number until the current message or sub-item
		// ends, and then returns 0, which stops the loop. Fields may arrive in any order and may
		// repeat; for scalars the last occurrence wins.
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			// Every case repeats this null check because any field can be the first one seen.
			// NoteObject registers the new instance with the reader as soon as it exists, before
			// its fields are filled.
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET()), b); }
			a.transaction_id = b.ReadUInt32();
			continue;
		}
		case 2: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET()), b); }
			{ int x = b.ReadInt32();
				// Maps the wire integer back through the writer's table; for example, 0x82 becomes
				// LEARN_FAIL_NOT_ENOUGH_MONEY. Any unlisted number throws instead of storing an
				// unknown enum value, and this aborts the whole read.
				switch(x) {
				case (int)0x01: a.result = dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_SUCCESS; break;
				case (int)0x80: a.result = dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL; break;
				case (int)0x81: a.result = dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_INVALID_SKILL_ID; break;
				case (int)0x82: a.result = dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_NOT_ENOUGH_MONEY; break;
				case (int)0x83: a.result = dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_NOT_ENOUGH_ACCOUNT_GRADE; break;
				case (int)0x84: a.result = dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_ALREADY_LEARNED; break;
				case (int)0x85: a.result = dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_NEED_PREV_SKILL; break;
				default: b.ThrowEnumException(typeof(dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode), x); break;
			} }
			continue;
		}
		case 3: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET()), b); }
			// The current skill_info is passed into Read so that a repeated or merged field 3
			// updates the existing object instead of replacing it. The returned object is stored
			// only when it is non-null.
			dranotra.SkillInfo info = a.skill_info; object obj;
			// StartSubItem limits the reader to the nested message's length-prefixed payload, so
			// the nested Read's header loop stops at its end. EndSubItem then restores the outer
			// limit, and it must run even when the payload is empty.
			ProtoBuf.SubItemToken t = ProtoBuf.ProtoReader.StartSubItem(b); obj = Read(info, b); ProtoBuf.ProtoReader.EndSubItem(t, b);
			if(obj!=null) a.skill_info = (dranotra.SkillInfo)obj;
			continue;
		}
		case 4: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET()), b); }
			// Same merge pattern for used_item, using the ItemInfo overload of Read.
			dranotra.ItemInfo info = a.used_item; object obj;
			ProtoBuf.SubItemToken t = ProtoBuf.ProtoReader.StartSubItem(b); obj = Read(info, b); ProtoBuf.ProtoReader.EndSubItem(t, b);
			if(obj!=null) a.used_item = (dranotra.ItemInfo)obj;
			continue;
		}
		case 6: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET()), b); }
			// Reading the value and then setting crystalsSpecified marks it as present, so a later
			// Write emits field 6 again. A message without field 6 leaves both the value and the
			// flag as they already were on a.
			a.crystals = b.ReadUInt64();
			a.crystalsSpecified = true;
			continue;
		}
		// Unknown field numbers, including 5 for this type, are kept rather than discarded.
		// AppendExtensionData stores them on a, and the matching call in Write puts them back out,
		// so fields this code does not understand survive a round trip. The break leaves only the
		// switch; the while loop goes on to the next header.
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET()), b); }
			b.AppendExtensionData(a); break;
		}
		} }
		// An empty payload never enters the loop body, so the instance is created here instead.
		// Read therefore never returns null: an empty message yields an object with every field at
		// its constructor value.
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET()), b); }
		return a; 	}
	/// <summary>
	/// Writes a result value by itself as field 1, using the same table as the packet Write above.
	/// If the two tables drift apart, the same enum value would be encoded differently depending on
	/// the path taken.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode a, ProtoBuf.ProtoWriter b) { 
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b); switch(a) {
		case dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_SUCCESS: ProtoBuf.ProtoWriter.WriteInt32((int)0x01, b); break;
		case dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL: ProtoBuf.ProtoWriter.WriteInt32((int)0x80, b); break;
		case dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_INVALID_SKILL_ID: ProtoBuf.ProtoWriter.WriteInt32((int)0x81, b); break;
		case dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_NOT_ENOUGH_MONEY: ProtoBuf.ProtoWriter.WriteInt32((int)0x82, b); break;
		case dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_NOT_ENOUGH_ACCOUNT_GRADE: ProtoBuf.ProtoWriter.WriteInt32((int)0x83, b); break;
		case dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_ALREADY_LEARNED: ProtoBuf.ProtoWriter.WriteInt32((int)0x84, b); break;
		case dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_NEED_PREV_SKILL: ProtoBuf.ProtoWriter.WriteInt32((int)0x85, b); break;
		default: ProtoBuf.ProtoWriter.ThrowEnumException(b, a); break;
		} }
	/// <summary>
	/// Reads a bare result value. The incoming a is ignored, and t starts at the enum's default.
	/// Unlike the packet Read, no field header is read here, so the reader must already be
	/// positioned on the value. For example, 0x01 yields LEARN_SUCCESS, while 0x02 is not listed
	/// and throws.
	/// </summary>
	private static dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode Read(dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode a, ProtoBuf.ProtoReader b) { dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode t = default(dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode); { int x = b.ReadInt32();
				switch(x) {
				case (int)0x01: t = dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_SUCCESS; break;
				case (int)0x80: t = dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL; break;
				case (int)0x81: t = dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_INVALID_SKILL_ID; break;
				case (int)0x82: t = dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_NOT_ENOUGH_MONEY; break;
				case (int)0x83: t = dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_NOT_ENOUGH_ACCOUNT_GRADE; break;
				case (int)0x84: t = dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_ALREADY_LEARNED; break;
				case (int)0x85: t = dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_NEED_PREV_SKILL; break;
				default: b.ThrowEnumException(typeof(dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode), x); break;
			} }
		return t; }
	/// <summary>
	/// Writes a learn-skill request with three always-present fields: transaction_id, skill_id and
	/// currency_type. None of them has a presence flag, so zeros are still emitted. Unknown fields
	/// kept from an earlier Read are appended last.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET), a.GetType());  {
		uint s = a.transaction_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} {
		uint s = a.skill_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} {
		dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType s = a.currency_type;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
		// Only CURRENCY_TYPE_SKILL_BOOK (0x01) and CURRENCY_TYPE_CRYSTAL (0x02) can be written.
		// Any other value throws after the field-3 header is already written.
		switch(s) {
		case dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType.CURRENCY_TYPE_SKILL_BOOK: ProtoBuf.ProtoWriter.WriteInt32((int)0x01, b); break;
		case dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType.CURRENCY_TYPE_CRYSTAL: ProtoBuf.ProtoWriter.WriteInt32((int)0x02, b); break;
		default: ProtoBuf.ProtoWriter.ThrowEnumException(b, s); break;
		}
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	/// <summary>
	/// Reads or merges a learn-skill request using the same loop and lazy creation as the ack Read.
	/// A message without field 3 leaves currency_type at the value it already had; this method does
	/// not check it against the two listed members.
	/// </summary>
	private static dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET Read(dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET()), b); }
			a.transaction_id = b.ReadUInt32();
			continue;
		}
		case 2: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET()), b); }
			a.skill_id = b.ReadUInt32();
			continue;
		}
		case 3: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET()), b); }
			{ int x = b.ReadInt32();
				// Accepts only 0x01 and 0x02. For example, 0 or 3 reaches the default branch and
				// throws.
				switch(x) {
				case (int)0x01: a.currency_type = dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType.CURRENCY_TYPE_SKILL_BOOK; break;
				case (int)0x02: a.currency_type = dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType.CURRENCY_TYPE_CRYSTAL; break;
				default: b.ThrowEnumException(typeof(dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType), x); break;
			} }
			continue;
		}
		// Unknown fields are stored as extension data, so Write can emit them again.
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET()), b); }
			b.AppendExtensionData(a); break;
		}
		} }
		// Guarantees a non-null request even when the payload holds no fields.
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET()), b); }
		return a; 	}
	/// <summary>
	/// Writes a currency type by itself as field 1, with the same two-entry table as the request
	/// Write.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType a, ProtoBuf.ProtoWriter b) { 
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b); switch(a) {
		case dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType.CURRENCY_TYPE_SKILL_BOOK: ProtoBuf.ProtoWriter.WriteInt32((int)0x01, b); break;
		case dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType.CURRENCY_TYPE_CRYSTAL: ProtoBuf.ProtoWriter.WriteInt32((int)0x02, b); break;
		default: ProtoBuf.ProtoWriter.ThrowEnumException(b, a); break;
		} }
	/// <summary>
	/// Reads a bare currency value. The parameter a is not used, and no field header is consumed
	/// here.
	/// </summary>
	private static dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType Read(dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType a, ProtoBuf.ProtoReader b) { dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType t = default(dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType); { int x = b.ReadInt32();
				switch(x) {
				case (int)0x01: t = dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType.CURRENCY_TYPE_SKILL_BOOK; break;
				case (int)0x02: t = dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType.CURRENCY_TYPE_CRYSTAL; break;
				default: b.ThrowEnumException(typeof(dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType), x); break;
			} }
		return t; }
	/// <summary>
	/// Writes a login ack. transaction_id and result are always written. error_no, error_text and
	/// captcha_key are written only when their flag is set and the string is non-null, so a set
	/// flag with a null string still emits nothing. account_info is written as nested field 5 when
	/// it is non-null, and arca_protocol_version is written as field 7 only when flagged.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_LOGIN_ACK_PACKET a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.ARCACLIENT_LOGIN_ACK_PACKET)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_LOGIN_ACK_PACKET), a.GetType());  {
		uint s = a.transaction_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} {
		dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult s = a.result;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
		// The result table has ten members with explicit wire numbers; for example,
		// RP_ERROR_WRONG_PW is 0x04 and RP_ERROR_UNKNOWN is 0x270F. The other ack types below use
		// the same numbers for members they share, but each type has its own enum and its own
		// table.
		switch(s) {
		case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_OK: ProtoBuf.ProtoWriter.WriteInt32((int)0x00, b); break;
		case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR: ProtoBuf.ProtoWriter.WriteInt32((int)0x01, b); break;
		case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_LOGIN_ID_NOT_EXIST: ProtoBuf.ProtoWriter.WriteInt32((int)0x02, b); break;
		case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_INVALID_PW_FORMAT: ProtoBuf.ProtoWriter.WriteInt32((int)0x03, b); break;
		case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_WRONG_PW: ProtoBuf.ProtoWriter.WriteInt32((int)0x04, b); break;
		case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_RESTRICTED_ACCOUNT: ProtoBuf.ProtoWriter.WriteInt32((int)0x05, b); break;
		case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_CHATCHA_REQUIRED: ProtoBuf.ProtoWriter.WriteInt32((int)0x06, b); break;
		case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_INVALID_CHATCHA_TEXT: ProtoBuf.ProtoWriter.WriteInt32((int)0x07, b); break;
		case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT: ProtoBuf.ProtoWriter.WriteInt32((int)0x3E8, b); break;
		case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_UNKNOWN: ProtoBuf.ProtoWriter.WriteInt32((int)0x270F, b); break;
		default: ProtoBuf.ProtoWriter.ThrowEnumException(b, s); break;
		}
	} if(a.error_noSpecified) { string s = a.error_no;
		// Protobuf strings are written length-prefixed as UTF-8. An empty error_no with its flag
		// set is still written, as a zero-length field.
		if(s != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(s, b); }
	} if(a.error_textSpecified) { string s = a.error_text;
		// Same flag-and-null rule for error_text, as field 4.
		if(s != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(s, b); }
	} { ProtoBuf.SubItemToken t;
		object obj;
		// account_info is an ArcaAccount written as a nested field-5 message, using the same
		// StartSubItem and EndSubItem pairing as the other nested fields.
		obj = a.account_info;
		if(obj!=null) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b); t = ProtoBuf.ProtoWriter.StartSubItem(obj, b); Write((dranotra.ArcaAccount)obj, b); ProtoBuf.ProtoWriter.EndSubItem(t, b); }
	} if(a.captcha_keySpecified) { string s = a.captcha_key;
		// captcha_key follows the flag-and-null rule as field 6 in this type.
		if(s != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(s, b); }
	} if(a.arca_protocol_versionSpecified) {
		// arca_protocol_version is field 7 here but field 6 in the login-check and refresh acks.
		// These numbers cannot be copied from one packet type to another.
		uint s = a.arca_protocol_version;
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	/// <summary>
	/// Reads or merges a login ack. Each optional field found sets its Specified flag, and each
	/// unknown field is kept as extension data.
	/// </summary>
	private static dranotra.ARCACLIENT_LOGIN_ACK_PACKET Read(dranotra.ARCACLIENT_LOGIN_ACK_PACKET a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_ACK_PACKET()), b); }
			a.transaction_id = b.ReadUInt32();
			continue;
		}
		case 2: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_ACK_PACKET()), b); }
			{ int x = b.ReadInt32();
				// Decodes with the writer's table; for example, 0x3E8 becomes
				// RP_ERROR_SOCKET_TIMEOUT. Any unlisted number, such as 0x08, throws.
				switch(x) {
				case (int)0x00: a.result = dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_OK; break;
				case (int)0x01: a.result = dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR; break;
				case (int)0x02: a.result = dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_LOGIN_ID_NOT_EXIST; break;
				case (int)0x03: a.result = dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_INVALID_PW_FORMAT; break;
				case (int)0x04: a.result = dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_WRONG_PW; break;
				case (int)0x05: a.result = dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_RESTRICTED_ACCOUNT; break;
				case (int)0x06: a.result = dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_CHATCHA_REQUIRED; break;
				case (int)0x07: a.result = dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_INVALID_CHATCHA_TEXT; break;
				case (int)0x3E8: a.result = dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT; break;
				case (int)0x270F: a.result = dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_UNKNOWN; break;
				default: b.ThrowEnumException(typeof(dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult), x); break;
			} }
			continue;
		}
		case 3: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_ACK_PACKET()), b); }
			// The flag is set whenever field 3 is present, so a read followed by a write re-emits
			// it, even when the text is empty. A later occurrence of field 3 replaces an earlier
			// one.
			string t = b.ReadString();
			if(!ReferenceEquals(t, null)) a.error_no = t;
			a.error_noSpecified = true;
			continue;
		}
		case 4: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_ACK_PACKET()), b); }
			string t = b.ReadString();
			if(!ReferenceEquals(t, null)) a.error_text = t;
			a.error_textSpecified = true;
			continue;
		}
		case 5: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_ACK_PACKET()), b); }
			// Merges into the existing account_info when there is one; otherwise the nested Read
			// creates the object, and it is stored here.
			dranotra.ArcaAccount info = a.account_info; object obj;
			ProtoBuf.SubItemToken t = ProtoBuf.ProtoReader.StartSubItem(b); obj = Read(info, b); ProtoBuf.ProtoReader.EndSubItem(t, b);
			if(obj!=null) a.account_info = (dranotra.ArcaAccount)obj;
			continue;
		}
		case 6: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_ACK_PACKET()), b); }
			// In this type, field 6 is the captcha key. The same number means the protocol version
			// in the other two ack types.
			string t = b.ReadString();
			if(!ReferenceEquals(t, null)) a.captcha_key = t;
			a.captcha_keySpecified = true;
			continue;
		}
		case 7: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_ACK_PACKET()), b); }
			// Reads the protocol version from field 7 and marks it as present.
			a.arca_protocol_version = b.ReadUInt32();
			a.arca_protocol_versionSpecified = true;
			continue;
		}
		default: {
			// Any other field number is stored as extension data on the packet.
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_ACK_PACKET()), b); }
			b.AppendExtensionData(a); break;
		}
		} }
		// An empty message still produces a login ack whose fields are at their constructor
		// values.
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_ACK_PACKET()), b); }
		return a; 	}
	/// <summary>
	/// Writes a bare login result as field 1, with the same ten-entry table as the packet Write.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult a, ProtoBuf.ProtoWriter b) { 
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b); switch(a) {
		case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_OK: ProtoBuf.ProtoWriter.WriteInt32((int)0x00, b); break;
		case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR: ProtoBuf.ProtoWriter.WriteInt32((int)0x01, b); break;
		case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_LOGIN_ID_NOT_EXIST: ProtoBuf.ProtoWriter.WriteInt32((int)0x02, b); break;
		case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_INVALID_PW_FORMAT: ProtoBuf.ProtoWriter.WriteInt32((int)0x03, b); break;
		case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_WRONG_PW: ProtoBuf.ProtoWriter.WriteInt32((int)0x04, b); break;
		case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_RESTRICTED_ACCOUNT: ProtoBuf.ProtoWriter.WriteInt32((int)0x05, b); break;
		case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_CHATCHA_REQUIRED: ProtoBuf.ProtoWriter.WriteInt32((int)0x06, b); break;
		case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_INVALID_CHATCHA_TEXT: ProtoBuf.ProtoWriter.WriteInt32((int)0x07, b); break;
		case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT: ProtoBuf.ProtoWriter.WriteInt32((int)0x3E8, b); break;
		case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_UNKNOWN: ProtoBuf.ProtoWriter.WriteInt32((int)0x270F, b); break;
		default: ProtoBuf.ProtoWriter.ThrowEnumException(b, a); break;
		} }
	/// <summary>
	/// Reads a bare login result without consuming a header. The input a is ignored, and t starts
	/// at the default.
	/// </summary>
	private static dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult Read(dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult a, ProtoBuf.ProtoReader b) { dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult t = default(dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult); { int x = b.ReadInt32();
				switch(x) {
				case (int)0x00: t = dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_OK; break;
				case (int)0x01: t = dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR; break;
				case (int)0x02: t = dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_LOGIN_ID_NOT_EXIST; break;
				case (int)0x03: t = dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_INVALID_PW_FORMAT; break;
				case (int)0x04: t = dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_WRONG_PW; break;
				case (int)0x05: t = dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_RESTRICTED_ACCOUNT; break;
				case (int)0x06: t = dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_CHATCHA_REQUIRED; break;
				case (int)0x07: t = dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_INVALID_CHATCHA_TEXT; break;
				case (int)0x3E8: t = dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT; break;
				case (int)0x270F: t = dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_UNKNOWN; break;
				default: b.ThrowEnumException(typeof(dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult), x); break;
			} }
		return t; }
	/// <summary>
	/// Writes a login-check ack. It has the same layout as the login ack, except that there is no
	/// captcha key and arca_protocol_version is field 6. Its result enum has seven members,
	/// including the session codes.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET), a.GetType());  {
		uint s = a.transaction_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} {
		dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult s = a.result;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
		// Session results are encoded in a separate range: RP_ERROR_SESSION_TIMEOUT is 0xC1C,
		// RP_ERROR_SESSION_INVALID is 0xC1D, RP_ERROR_SESSION_NOT_FOUND is 0xC1E, and
		// RP_SESSION_PERSISTENT_EXPIRED is 0xCFD.
		switch(s) {
		case dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_OK: ProtoBuf.ProtoWriter.WriteInt32((int)0x00, b); break;
		case dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT: ProtoBuf.ProtoWriter.WriteInt32((int)0x3E8, b); break;
		case dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_ERROR_SESSION_TIMEOUT: ProtoBuf.ProtoWriter.WriteInt32((int)0xC1C, b); break;
		case dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_ERROR_SESSION_INVALID: ProtoBuf.ProtoWriter.WriteInt32((int)0xC1D, b); break;
		case dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_ERROR_SESSION_NOT_FOUND: ProtoBuf.ProtoWriter.WriteInt32((int)0xC1E, b); break;
		case dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_SESSION_PERSISTENT_EXPIRED: ProtoBuf.ProtoWriter.WriteInt32((int)0xCFD, b); break;
		case dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_ERROR_UNKNOWN: ProtoBuf.ProtoWriter.WriteInt32((int)0x270F, b); break;
		default: ProtoBuf.ProtoWriter.ThrowEnumException(b, s); break;
		}
	} if(a.error_noSpecified) { string s = a.error_no;
		// Written only when error_noSpecified is true and error_no is non-null.
		if(s != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(s, b); }
	} if(a.error_textSpecified) { string s = a.error_text;
		if(s != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(s, b); }
	} { ProtoBuf.SubItemToken t;
		object obj;
		obj = a.account_info;
		// The nested ArcaAccount is written as field 5 only when it is non-null.
		if(obj!=null) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b); t = ProtoBuf.ProtoWriter.StartSubItem(obj, b); Write((dranotra.ArcaAccount)obj, b); ProtoBuf.ProtoWriter.EndSubItem(t, b); }
	} if(a.arca_protocol_versionSpecified) {
		// In this type, the protocol version is field 6, guarded by its flag.
		uint s = a.arca_protocol_version;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	/// <summary>
	/// Reads or merges a login-check ack with the shared loop, lazy creation and extension-data
	/// handling.
	/// </summary>
	private static dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET Read(dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET()), b); }
			a.transaction_id = b.ReadUInt32();
			continue;
		}
		case 2: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET()), b); }
			{ int x = b.ReadInt32();
				// For example, 0xC1D becomes RP_ERROR_SESSION_INVALID, while 0xC1F is not listed
				// and throws.
				switch(x) {
				case (int)0x00: a.result = dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_OK; break;
				case (int)0x3E8: a.result = dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT; break;
				case (int)0xC1C: a.result = dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_ERROR_SESSION_TIMEOUT; break;
				case (int)0xC1D: a.result = dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_ERROR_SESSION_INVALID; break;
				case (int)0xC1E: a.result = dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_ERROR_SESSION_NOT_FOUND; break;
				case (int)0xCFD: a.result = dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_SESSION_PERSISTENT_EXPIRED; break;
				case (int)0x270F: a.result = dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_ERROR_UNKNOWN; break;
				default: b.ThrowEnumException(typeof(dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult), x); break;
			} }
			continue;
		}
		case 3: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET()), b); }
			// The flag is set whenever field 3 arrives. An earlier error_no is kept only if
			// ReadString returns null.
			string t = b.ReadString();
			if(!ReferenceEquals(t, null)) a.error_no = t;
			a.error_noSpecified = true;
			continue;
		}
		case 4: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET()), b); }
			string t = b.ReadString();
			if(!ReferenceEquals(t, null)) a.error_text = t;
			a.error_textSpecified = true;
			continue;
		}
		case 5: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET()), b); }
			// A repeated field 5 merges into the account already read, instead of replacing it.
			dranotra.ArcaAccount info = a.account_info; object obj;
			ProtoBuf.SubItemToken t = ProtoBuf.ProtoReader.StartSubItem(b); obj = Read(info, b); ProtoBuf.ProtoReader.EndSubItem(t, b);
			if(obj!=null) a.account_info = (dranotra.ArcaAccount)obj;
			continue;
		}
		case 6: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET()), b); }
			// Field 6 holds the protocol version in this type.
			a.arca_protocol_version = b.ReadUInt32();
			a.arca_protocol_versionSpecified = true;
			continue;
		}
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET()), b); }
			b.AppendExtensionData(a); break;
		}
		} }
		// Guarantees a non-null result for an empty payload.
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET()), b); }
		return a; 	}
	/// <summary>
	/// Writes a bare login-check result using the seven-entry table.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult a, ProtoBuf.ProtoWriter b) { 
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b); switch(a) {
		case dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_OK: ProtoBuf.ProtoWriter.WriteInt32((int)0x00, b); break;
		case dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT: ProtoBuf.ProtoWriter.WriteInt32((int)0x3E8, b); break;
		case dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_ERROR_SESSION_TIMEOUT: ProtoBuf.ProtoWriter.WriteInt32((int)0xC1C, b); break;
		case dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_ERROR_SESSION_INVALID: ProtoBuf.ProtoWriter.WriteInt32((int)0xC1D, b); break;
		case dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_ERROR_SESSION_NOT_FOUND: ProtoBuf.ProtoWriter.WriteInt32((int)0xC1E, b); break;
		case dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_SESSION_PERSISTENT_EXPIRED: ProtoBuf.ProtoWriter.WriteInt32((int)0xCFD, b); break;
		case dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_ERROR_UNKNOWN: ProtoBuf.ProtoWriter.WriteInt32((int)0x270F, b); break;
		default: ProtoBuf.ProtoWriter.ThrowEnumException(b, a); break;
		} }
	/// <summary>
	/// Reads a bare login-check result; any unlisted integer throws.
	/// </summary>
	private static dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult Read(dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult a, ProtoBuf.ProtoReader b) { dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult t = default(dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult); { int x = b.ReadInt32();
				switch(x) {
				case (int)0x00: t = dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_OK; break;
				case (int)0x3E8: t = dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT; break;
				case (int)0xC1C: t = dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_ERROR_SESSION_TIMEOUT; break;
				case (int)0xC1D: t = dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_ERROR_SESSION_INVALID; break;
				case (int)0xC1E: t = dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_ERROR_SESSION_NOT_FOUND; break;
				case (int)0xCFD: t = dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_SESSION_PERSISTENT_EXPIRED; break;
				case (int)0x270F: t = dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_ERROR_UNKNOWN; break;
				default: b.ThrowEnumException(typeof(dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult), x); break;
			} }
		return t; }
	/// <summary>
	/// Writes a login-check request. session and expire_at have no presence flag, so each is
	/// written whenever it is non-null and skipped when it is null. expire_at is passed through as
	/// text and is not parsed here. client_version additionally requires its flag.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_LOGIN_CHECK_REQ_PACKET a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.ARCACLIENT_LOGIN_CHECK_REQ_PACKET)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_LOGIN_CHECK_REQ_PACKET), a.GetType());  {
		uint s = a.transaction_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} { string s = a.session;
		// A null session writes nothing, and a reader merging into an existing request then keeps
		// its old session.
		if(s != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(s, b); }
	} { string s = a.expire_at;
		if(s != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(s, b); }
	} if(a.client_versionSpecified) { string s = a.client_version;
		// client_version is written only when its flag is set and the string is non-null.
		if(s != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(s, b); }
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	/// <summary>
	/// Reads or merges a login-check request. session and expire_at have no flags, so their
	/// presence can be seen only from whether they are non-null.
	/// </summary>
	private static dranotra.ARCACLIENT_LOGIN_CHECK_REQ_PACKET Read(dranotra.ARCACLIENT_LOGIN_CHECK_REQ_PACKET a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_CHECK_REQ_PACKET()), b); }
			a.transaction_id = b.ReadUInt32();
			continue;
		}
		case 2: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_CHECK_REQ_PACKET()), b); }
			string t = b.ReadString();
			// A repeated field 2 replaces the session read earlier, because the last occurrence
			// wins.
			if(!ReferenceEquals(t, null)) a.session = t;
			continue;
		}
		case 3: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_CHECK_REQ_PACKET()), b); }
			string t = b.ReadString();
			// expire_at is stored as received, with no date conversion.
			if(!ReferenceEquals(t, null)) a.expire_at = t;
			continue;
		}
		case 4: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_CHECK_REQ_PACKET()), b); }
			string t = b.ReadString();
			if(!ReferenceEquals(t, null)) a.client_version = t;
			// Marks client_version as present so that Write emits it again.
			a.client_versionSpecified = true;
			continue;
		}
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_CHECK_REQ_PACKET()), b); }
			// Unknown fields are stored as extension data.
			b.AppendExtensionData(a); break;
		}
		} }
		// An empty payload yields a request whose session and expire_at keep their constructor
		// values.
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_CHECK_REQ_PACKET()), b); }
		return a; 	}
	/// <summary>
	/// Writes a login-refresh ack with the same field numbers as the login-check ack: result is 2,
	/// the errors are 3 and 4, the account is 5 and the version is 6. Its result table is smaller,
	/// with five members.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET), a.GetType());  {
		uint s = a.transaction_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} {
		dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult s = a.result;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
		// Only RP_OK (0x00), RP_ERROR (0x01), RP_ERROR_SOCKET_TIMEOUT (0x3E8),
		// RP_ERROR_SESSION_INVALID (0xC1D) and RP_ERROR_UNKNOWN (0x270F) can be written. Any other
		// value throws after the header.
		switch(s) {
		case dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult.RP_OK: ProtoBuf.ProtoWriter.WriteInt32((int)0x00, b); break;
		case dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult.RP_ERROR: ProtoBuf.ProtoWriter.WriteInt32((int)0x01, b); break;
		case dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT: ProtoBuf.ProtoWriter.WriteInt32((int)0x3E8, b); break;
		case dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult.RP_ERROR_SESSION_INVALID: ProtoBuf.ProtoWriter.WriteInt32((int)0xC1D, b); break;
		case dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult.RP_ERROR_UNKNOWN: ProtoBuf.ProtoWriter.WriteInt32((int)0x270F, b); break;
		default: ProtoBuf.ProtoWriter.ThrowEnumException(b, s); break;
		}
	} if(a.error_noSpecified) { string s = a.error_no;
		// Written only when error_noSpecified is set and the text is non-null.
		if(s != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(s, b); }
	} if(a.error_textSpecified) { string s = a.error_text;
		if(s != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(s, b); }
	} { ProtoBuf.SubItemToken t;
		object obj;
		obj = a.account_info;
		// The nested ArcaAccount is written as field 5 when present.
		if(obj!=null) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b); t = ProtoBuf.ProtoWriter.StartSubItem(obj, b); Write((dranotra.ArcaAccount)obj, b); ProtoBuf.ProtoWriter.EndSubItem(t, b); }
	} if(a.arca_protocol_versionSpecified) {
		// The protocol version is field 6 in this type.
		uint s = a.arca_protocol_version;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	/// <summary>
	/// Reads or merges a login-refresh ack. The result field rejects any code outside its
	/// five-entry table.
	/// </summary>
	private static dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET Read(dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET()), b); }
			a.transaction_id = b.ReadUInt32();
			continue;
		}
		case 2: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET()), b); }
			{ int x = b.ReadInt32();
				// For example, 0xC1C is valid for the login-check ack but is not listed here, so
				// it throws for this type.
				switch(x) {
				case (int)0x00: a.result = dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult.RP_OK; break;
				case (int)0x01: a.result = dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult.RP_ERROR; break;
				case (int)0x3E8: a.result = dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT; break;
				case (int)0xC1D: a.result = dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult.RP_ERROR_SESSION_INVALID; break;
				case (int)0x270F: a.result = dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult.RP_ERROR_UNKNOWN; break;
				default: b.ThrowEnumException(typeof(dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult), x); break;
			} }
			continue;
		}
		case 3: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET()), b); }
			// The flag is set on every occurrence of field 3.
			string t = b.ReadString();
			if(!ReferenceEquals(t, null)) a.error_no = t;
			a.error_noSpecified = true;
			continue;
		}
		case 4: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET()), b); }
			string t = b.ReadString();
			if(!ReferenceEquals(t, null)) a.error_text = t;
			a.error_textSpecified = true;
			continue;
		}
		case 5: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET()), b); }
			// A repeated field 5 merges into the existing account.
			dranotra.ArcaAccount info = a.account_info; object obj;
			ProtoBuf.SubItemToken t = ProtoBuf.ProtoReader.StartSubItem(b); obj = Read(info, b); ProtoBuf.ProtoReader.EndSubItem(t, b);
			if(obj!=null) a.account_info = (dranotra.ArcaAccount)obj;
			continue;
		}
		case 6: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET()), b); }
			// Reads the version from field 6 and marks it present.
			a.arca_protocol_version = b.ReadUInt32();
			a.arca_protocol_versionSpecified = true;
			continue;
		}
		default: {
			// Unknown fields are stored as extension data for a later Write.
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET()), b); }
			b.AppendExtensionData(a); break;
		}
		} }
		// An empty message still returns a non-null ack.
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET()), b); }
		return a; 	}
	/// <summary>
	/// Writes a bare refresh result as field 1, with the five-entry table.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult a, ProtoBuf.ProtoWriter b) { 
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b); switch(a) {
		case dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult.RP_OK: ProtoBuf.ProtoWriter.WriteInt32((int)0x00, b); break;
		case dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult.RP_ERROR: ProtoBuf.ProtoWriter.WriteInt32((int)0x01, b); break;
		case dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT: ProtoBuf.ProtoWriter.WriteInt32((int)0x3E8, b); break;
		case dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult.RP_ERROR_SESSION_INVALID: ProtoBuf.ProtoWriter.WriteInt32((int)0xC1D, b); break;
		case dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult.RP_ERROR_UNKNOWN: ProtoBuf.ProtoWriter.WriteInt32((int)0x270F, b); break;
		default: ProtoBuf.ProtoWriter.ThrowEnumException(b, a); break;
		} }
	/// <summary>
	/// Reads a bare refresh result without a header. For example, 0x01 yields RP_ERROR, while 0x02
	/// throws.
	/// </summary>
	private static dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult Read(dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult a, ProtoBuf.ProtoReader b) { dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult t = default(dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult); { int x = b.ReadInt32();
				switch(x) {
				case (int)0x00: t = dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult.RP_OK; break;
				case (int)0x01: t = dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult.RP_ERROR; break;
				case (int)0x3E8: t = dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT; break;
				case (int)0xC1D: t = dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult.RP_ERROR_SESSION_INVALID; break;
				case (int)0x270F: t = dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult.RP_ERROR_UNKNOWN; break;
				default: b.ThrowEnumException(typeof(dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult), x); break;
			} }
		return t; }
}
