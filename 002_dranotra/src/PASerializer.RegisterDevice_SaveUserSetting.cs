public sealed partial class PASerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Builds a register-device acknowledgement from the reader's current message. Fields may
	/// arrive in any order, and a field seen twice overwrites the earlier value. The loop ends when
	/// ReadFieldHeader returns zero at the end of the message. The instance is created lazily: it
	/// is made on the first field when the caller passes null, and NoteObject registers it with the
	/// reader as soon as it exists.
	/// </summary>
	private static dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET Read(dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET a, ProtoBuf.ProtoReader b) { int fieldNumber;
		// Each known case ends with continue and the default case ends with break. Both leave only
		// the switch, so the while loop reads the next header either way.
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			// This creation guard is repeated in every case, so whichever field arrives first
			// builds the object before anything is assigned to it.
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET()), b); }
			a.transaction_id = b.ReadUInt32();
			continue;
		}
		case 2: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET()), b); }
			{ int x = b.ReadInt32();
				// The wire integer is mapped to eResult through the fixed table below. For
				// example, 0x3E8 (1000) becomes RP_ERROR_SOCKET_TIMEOUT. The same table is used by
				// the standalone eResult Read and Write further down, so the three must be changed
				// together.
				switch(x) {
				case (int)0x00: a.result = dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult.RP_OK; break;
				case (int)0x01: a.result = dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult.RP_ERROR; break;
				case (int)0x3E8: a.result = dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT; break;
				case (int)0x270F: a.result = dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult.RP_ERROR_UNKNOWN; break;
				// Any integer outside the four listed values, such as 2, makes the reader throw,
				// so no unlisted enum value is stored.
				default: b.ThrowEnumException(typeof(dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult), x); break;
			} }
			continue;
		}
		case 3: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET()), b); }
			string t = b.ReadString();
			// A null read leaves the field's existing value in place, but the Specified flag below
			// is set whenever field 3 appears in the stream.
			if(!ReferenceEquals(t, null)) a.error_no = t;
			// error_noSpecified records that field 3 was present, which lets a caller tell a sent
			// value apart from the field's default.
			a.error_noSpecified = true;
			continue;
		}
		case 4: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET()), b); }
			string t = b.ReadString();
			if(!ReferenceEquals(t, null)) a.error_text = t;
			a.error_textSpecified = true;
			continue;
		}
		// Field numbers with no case are kept as extension data on the object instead of being
		// dropped, so the matching Write can emit them again.
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET()), b); }
			b.AppendExtensionData(a); break;
		}
		} }
		// An empty message (no fields at all) still yields a new registered instance, so when
		// called with null the method never returns null.
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET()), b); }
		return a; 	}
	/// <summary>
	/// Writes an eResult on its own as field 1, using the same value table as the packet reader
	/// above. Unlisted values throw rather than being written.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult a, ProtoBuf.ProtoWriter b) { 
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b); switch(a) {
		case dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult.RP_OK: ProtoBuf.ProtoWriter.WriteInt32((int)0x00, b); break;
		case dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult.RP_ERROR: ProtoBuf.ProtoWriter.WriteInt32((int)0x01, b); break;
		case dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT: ProtoBuf.ProtoWriter.WriteInt32((int)0x3E8, b); break;
		case dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult.RP_ERROR_UNKNOWN: ProtoBuf.ProtoWriter.WriteInt32((int)0x270F, b); break;
		default: ProtoBuf.ProtoWriter.ThrowEnumException(b, a); break;
		} }
	/// <summary>
	/// Reads one raw int32 and maps it to eResult. The value starts at the enum default and is
	/// returned only if the switch does not throw. Unknown numbers throw exactly as in the packet
	/// reader.
	/// </summary>
	private static dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult Read(dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult a, ProtoBuf.ProtoReader b) { dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult t = default(dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult); { int x = b.ReadInt32();
				switch(x) {
				case (int)0x00: t = dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult.RP_OK; break;
				case (int)0x01: t = dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult.RP_ERROR; break;
				case (int)0x3E8: t = dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT; break;
				case (int)0x270F: t = dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult.RP_ERROR_UNKNOWN; break;
				default: b.ThrowEnumException(typeof(dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult), x); break;
			} }
		return t; }
	/// <summary>
	/// Serializes a register-device request. The exact-type check rejects subclasses, because this
	/// writer knows only this type's five fields. Unknown fields kept from an earlier read are
	/// appended after the known ones.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_REGISTER_DEVICE_REQ_PACKET a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.ARCACLIENT_REGISTER_DEVICE_REQ_PACKET)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_REGISTER_DEVICE_REQ_PACKET), a.GetType());  {
		// transaction_id is a value type, so it is written on every call, even when it is zero.
		uint s = a.transaction_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} { string s = a.user_id;
		// Each string field is skipped only when null. An empty string is non-null, so it is still
		// written, with a zero length.
		if(s != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(s, b); }
	} { string s = a.session;
		if(s != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(s, b); }
	} { string s = a.provider;
		if(s != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(s, b); }
	} { string s = a.device_token;
		if(s != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(s, b); }
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	/// <summary>
	/// Mirror of the request Write: fields 1 to 5 fill the matching members, and any other field
	/// number goes to extension data. A string field read as null keeps whatever value the member
	/// already had.
	/// </summary>
	private static dranotra.ARCACLIENT_REGISTER_DEVICE_REQ_PACKET Read(dranotra.ARCACLIENT_REGISTER_DEVICE_REQ_PACKET a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_REGISTER_DEVICE_REQ_PACKET()), b); }
			a.transaction_id = b.ReadUInt32();
			continue;
		}
		case 2: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_REGISTER_DEVICE_REQ_PACKET()), b); }
			string t = b.ReadString();
			if(!ReferenceEquals(t, null)) a.user_id = t;
			continue;
		}
		case 3: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_REGISTER_DEVICE_REQ_PACKET()), b); }
			string t = b.ReadString();
			if(!ReferenceEquals(t, null)) a.session = t;
			continue;
		}
		case 4: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_REGISTER_DEVICE_REQ_PACKET()), b); }
			string t = b.ReadString();
			if(!ReferenceEquals(t, null)) a.provider = t;
			continue;
		}
		case 5: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_REGISTER_DEVICE_REQ_PACKET()), b); }
			string t = b.ReadString();
			if(!ReferenceEquals(t, null)) a.device_token = t;
			continue;
		}
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_REGISTER_DEVICE_REQ_PACKET()), b); }
			b.AppendExtensionData(a); break;
		}
		} }
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_REGISTER_DEVICE_REQ_PACKET()), b); }
		return a; 	}
	/// <summary>
	/// Writes the reset-skill acknowledgement. Its only known field is transaction_id, followed by
	/// any stored extension data.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_RESET_SKILL_ACK_PACKET a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.ARCACLIENT_RESET_SKILL_ACK_PACKET)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_RESET_SKILL_ACK_PACKET), a.GetType());  {
		uint s = a.transaction_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	/// <summary>
	/// Reads a reset-skill acknowledgement. Only field 1 is recognised, and any other field is kept
	/// as extension data. An empty message still returns a fresh registered instance.
	/// </summary>
	private static dranotra.ARCACLIENT_RESET_SKILL_ACK_PACKET Read(dranotra.ARCACLIENT_RESET_SKILL_ACK_PACKET a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_RESET_SKILL_ACK_PACKET()), b); }
			a.transaction_id = b.ReadUInt32();
			continue;
		}
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_RESET_SKILL_ACK_PACKET()), b); }
			b.AppendExtensionData(a); break;
		}
		} }
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_RESET_SKILL_ACK_PACKET()), b); }
		return a; 	}
	/// <summary>
	/// Same single-field layout as the reset-skill acknowledgement, with its own exact-type check.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_RESET_SKILL_REQ_PACKET a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.ARCACLIENT_RESET_SKILL_REQ_PACKET)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_RESET_SKILL_REQ_PACKET), a.GetType());  {
		uint s = a.transaction_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	/// <summary>
	/// Reads the request using the same lazy-create loop. The last transaction_id seen wins.
	/// </summary>
	private static dranotra.ARCACLIENT_RESET_SKILL_REQ_PACKET Read(dranotra.ARCACLIENT_RESET_SKILL_REQ_PACKET a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_RESET_SKILL_REQ_PACKET()), b); }
			a.transaction_id = b.ReadUInt32();
			continue;
		}
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_RESET_SKILL_REQ_PACKET()), b); }
			b.AppendExtensionData(a); break;
		}
		} }
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_RESET_SKILL_REQ_PACKET()), b); }
		return a; 	}
	/// <summary>
	/// Writes the public-key acknowledgement. The two byte-array fields are written
	/// length-delimited and are skipped when null. A zero-length array is still written.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_RSA_PUBLIC_KEY_ACK_PACKET a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.ARCACLIENT_RSA_PUBLIC_KEY_ACK_PACKET)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_RSA_PUBLIC_KEY_ACK_PACKET), a.GetType());  {
		uint s = a.transaction_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} { byte[] s = a.rsa_modules;
		if(s != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteBytes(s, b); }
	} { byte[] s = a.rsa_exponent;
		if(s != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteBytes(s, b); }
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	/// <summary>
	/// Reads the public-key acknowledgement. Unlike the string fields elsewhere, fields 2 and 3
	/// pass their current value into AppendBytes.
	/// </summary>
	private static dranotra.ARCACLIENT_RSA_PUBLIC_KEY_ACK_PACKET Read(dranotra.ARCACLIENT_RSA_PUBLIC_KEY_ACK_PACKET a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_RSA_PUBLIC_KEY_ACK_PACKET()), b); }
			a.transaction_id = b.ReadUInt32();
			continue;
		}
		case 2: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_RSA_PUBLIC_KEY_ACK_PACKET()), b); }
			// AppendBytes adds the incoming bytes to the existing array, so if field 2 occurs
			// twice the member holds both chunks joined, instead of only the last one.
			byte[] t = ProtoBuf.ProtoReader.AppendBytes(a.rsa_modules, b);
			if(!ReferenceEquals(t, null)) a.rsa_modules = t;
			continue;
		}
		case 3: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_RSA_PUBLIC_KEY_ACK_PACKET()), b); }
			byte[] t = ProtoBuf.ProtoReader.AppendBytes(a.rsa_exponent, b);
			if(!ReferenceEquals(t, null)) a.rsa_exponent = t;
			continue;
		}
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_RSA_PUBLIC_KEY_ACK_PACKET()), b); }
			b.AppendExtensionData(a); break;
		}
		} }
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_RSA_PUBLIC_KEY_ACK_PACKET()), b); }
		return a; 	}
	/// <summary>
	/// Writes the public-key request, which carries only transaction_id plus extension data.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_RSA_PUBLIC_KEY_REQ_PACKET a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.ARCACLIENT_RSA_PUBLIC_KEY_REQ_PACKET)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_RSA_PUBLIC_KEY_REQ_PACKET), a.GetType());  {
		uint s = a.transaction_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	/// <summary>
	/// Reads the public-key request. Only field 1 is recognised.
	/// </summary>
	private static dranotra.ARCACLIENT_RSA_PUBLIC_KEY_REQ_PACKET Read(dranotra.ARCACLIENT_RSA_PUBLIC_KEY_REQ_PACKET a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_RSA_PUBLIC_KEY_REQ_PACKET()), b); }
			a.transaction_id = b.ReadUInt32();
			continue;
		}
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_RSA_PUBLIC_KEY_REQ_PACKET()), b); }
			b.AppendExtensionData(a); break;
		}
		} }
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_RSA_PUBLIC_KEY_REQ_PACKET()), b); }
		return a; 	}
	/// <summary>
	/// Writes the save-setting acknowledgement: transaction_id, then any extension data.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_SAVE_USER_SETTING_ACK_PACKET a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.ARCACLIENT_SAVE_USER_SETTING_ACK_PACKET)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_SAVE_USER_SETTING_ACK_PACKET), a.GetType());  {
		uint s = a.transaction_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	/// <summary>
	/// Reads the save-setting acknowledgement using the same loop and lazy creation as the other
	/// single-field packets.
	/// </summary>
	private static dranotra.ARCACLIENT_SAVE_USER_SETTING_ACK_PACKET Read(dranotra.ARCACLIENT_SAVE_USER_SETTING_ACK_PACKET a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_SAVE_USER_SETTING_ACK_PACKET()), b); }
			a.transaction_id = b.ReadUInt32();
			continue;
		}
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_SAVE_USER_SETTING_ACK_PACKET()), b); }
			b.AppendExtensionData(a); break;
		}
		} }
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_SAVE_USER_SETTING_ACK_PACKET()), b); }
		return a; 	}
	/// <summary>
	/// Writes the save-setting request. user_setting is nested as a length-delimited sub-message.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET), a.GetType());  {
		uint s = a.transaction_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} { ProtoBuf.SubItemToken t;
		object obj;
		obj = a.user_setting;
		// StartSubItem and EndSubItem must bracket the nested Write call in this order, because
		// the token returned by StartSubItem lets EndSubItem finish the length prefix of field 2.
		// A null user_setting omits field 2 entirely.
		if(obj!=null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b); t = ProtoBuf.ProtoWriter.StartSubItem(obj, b); Write((dranotra.UserSetting)obj, b); ProtoBuf.ProtoWriter.EndSubItem(t, b); }
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	/// <summary>
	/// Reads the save-setting request. Field 2 is read as a nested message bounded by the sub-item
	/// token, so the inner reader stops at the end of that sub-message and not at the end of the
	/// outer packet.
	/// </summary>
	private static dranotra.ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET Read(dranotra.ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET()), b); }
			a.transaction_id = b.ReadUInt32();
			continue;
		}
		case 2: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET()), b); }
			// The current user_setting is passed to the UserSetting overload of Read. The result
			// replaces the member only when it is not null.
			dranotra.UserSetting info = a.user_setting; object obj;
			// EndSubItem has to follow the inner Read so that the outer loop continues from the
			// byte just after the nested message.
			ProtoBuf.SubItemToken t = ProtoBuf.ProtoReader.StartSubItem(b); obj = Read(info, b); ProtoBuf.ProtoReader.EndSubItem(t, b);
			if(obj!=null) a.user_setting = (dranotra.UserSetting)obj;
			continue;
		}
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET()), b); }
			b.AppendExtensionData(a); break;
		}
		} }
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET()), b); }
		return a; 	}
	/// <summary>
	/// Writes the shop-buy acknowledgement: transaction_id, the result code, an optional nested
	/// item, an optional crystals count, then extension data.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET), a.GetType());  {
		uint s = a.transaction_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} {
		// result is always written as field 2. Each enum member has a fixed wire number, for
		// example NOT_ENOUGH_CRYSTALS is sent as 0x80 (128).
		dranotra.eShopTradeResult s = a.result;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
		switch(s) {
		case dranotra.eShopTradeResult.TRADE_OK: ProtoBuf.ProtoWriter.WriteInt32((int)0x01, b); break;
		case dranotra.eShopTradeResult.NOT_ENOUGH_CRYSTALS: ProtoBuf.ProtoWriter.WriteInt32((int)0x80, b); break;
		case dranotra.eShopTradeResult.SHOP_CLOSED: ProtoBuf.ProtoWriter.WriteInt32((int)0x81, b); break;
		case dranotra.eShopTradeResult.HAVE_NOTPROPER_ITEM_CANTREPAIR: ProtoBuf.ProtoWriter.WriteInt32((int)0x82, b); break;
		case dranotra.eShopTradeResult.CANT_USE_STORAGE_TO_REPAIR_ITEM: ProtoBuf.ProtoWriter.WriteInt32((int)0x83, b); break;
		// A result value outside the five listed members throws here, so no unmapped number
		// reaches the stream.
		default: ProtoBuf.ProtoWriter.ThrowEnumException(b, s); break;
		}
	} { ProtoBuf.SubItemToken t;
		object obj;
		obj = a.bought_item;
		// bought_item is written as a nested sub-message under field 3 through the ItemInfo
		// overload of Write, and it is left out when null.
		if(obj!=null) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b); t = ProtoBuf.ProtoWriter.StartSubItem(obj, b); Write((dranotra.ItemInfo)obj, b); ProtoBuf.ProtoWriter.EndSubItem(t, b); }
	} if(a.crystalsSpecified) {
		// Reached only when crystalsSpecified is true. Otherwise field 4 is omitted, even if
		// crystals holds a non-zero value.
		ulong s = a.crystals;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt64(s, b);
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
}
