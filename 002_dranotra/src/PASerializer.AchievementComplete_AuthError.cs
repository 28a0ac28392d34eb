public sealed partial class PASerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Reads one ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET by pulling field headers until
	/// ReadFieldHeader returns 0 at the end of the message or sub-item. Fields may arrive in any
	/// order, and a repeated scalar field overwrites the earlier value. Passing an existing
	/// instance in a merges the read into it. Passing null makes the method create one when the
	/// first field arrives.
	/// </summary>
	private static dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET Read(dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			// The packet is created lazily on the first field and handed to NoteObject before any
			// member is filled. Every case repeats this guard because any field may be the first
			// one.
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET()), b); }
			a.transaction_id = b.ReadUInt32();
			continue;
		}
		case 2: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET()), b); }
			{ int x = b.ReadInt32();
				// The wire integer is mapped to a named code by exact value. 0x01 is success and
				// 0x80 to 0x83 (128 to 131) are the four failures, so wire 0x81 gives
				// RESULT_CODE_INVALID_ACHIEVEMENT_ID. Any other number, 0 included, reaches
				// ThrowEnumException and aborts the read.
				switch(x) {
				case (int)0x01: a.result = dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode.RESULT_CODE_SUCCESS; break;
				case (int)0x80: a.result = dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode.RESULT_CODE_INVALID_CHARACTER_ID; break;
				case (int)0x81: a.result = dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode.RESULT_CODE_INVALID_ACHIEVEMENT_ID; break;
				case (int)0x82: a.result = dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode.RESULT_CODE_INVALID_ACHIEVEMENT_TYPE; break;
				case (int)0x83: a.result = dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode.RESULT_CODE_ITEM_INDEX_OVERFLOW; break;
				default: b.ThrowEnumException(typeof(dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode), x); break;
			} }
			continue;
		}
		case 3: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET()), b); }
			// This passes the current completed_achievement, which is null on the first
			// occurrence, to the Read overload chosen by the static type Achievement. A second
			// field 3 can therefore build on the value already held.
			dranotra.Achievement info = a.completed_achievement; object obj;
			// StartSubItem reads the length prefix and limits the nested Read to that many bytes.
			// EndSubItem checks that the nested read stopped exactly at that boundary and restores
			// the outer limit.
			ProtoBuf.SubItemToken t = ProtoBuf.ProtoReader.StartSubItem(b); obj = Read(info, b); ProtoBuf.ProtoReader.EndSubItem(t, b);
			// Only a non-null result is assigned, so this case never clears an earlier value.
			if(obj!=null) a.completed_achievement = (dranotra.Achievement)obj;
			continue;
		}
		case 4: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET()), b); }
			dranotra.AchievementRewardResult info = a.reward_result; object obj;
			// This uses the same pattern as field 3, applied to the AchievementRewardResult
			// sub-message.
			ProtoBuf.SubItemToken t = ProtoBuf.ProtoReader.StartSubItem(b); obj = Read(info, b); ProtoBuf.ProtoReader.EndSubItem(t, b);
			if(obj!=null) a.reward_result = (dranotra.AchievementRewardResult)obj;
			continue;
		}
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET()), b); }
			// Unknown field numbers are not dropped. AppendExtensionData copies the raw field into
			// the packet's extension object, reached through IExtensible.GetExtensionObject, and
			// break then returns to the header loop.
			b.AppendExtensionData(a); break;
		}
		} }
		// A message with no fields at all still yields a new, empty packet, so this method never
		// returns null. That packet's result stays 0, which matches none of the named codes.
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET()), b); }
		return a; 	}
	/// <summary>
	/// Writes a lone eResultCode as a varint in field 1, using the same number table as the reader
	/// above. An unnamed value, such as an uninitialised 0, goes to ThrowEnumException instead of
	/// being written.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode a, ProtoBuf.ProtoWriter b) { 
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b); switch(a) {
		case dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode.RESULT_CODE_SUCCESS: ProtoBuf.ProtoWriter.WriteInt32((int)0x01, b); break;
		case dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode.RESULT_CODE_INVALID_CHARACTER_ID: ProtoBuf.ProtoWriter.WriteInt32((int)0x80, b); break;
		case dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode.RESULT_CODE_INVALID_ACHIEVEMENT_ID: ProtoBuf.ProtoWriter.WriteInt32((int)0x81, b); break;
		case dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode.RESULT_CODE_INVALID_ACHIEVEMENT_TYPE: ProtoBuf.ProtoWriter.WriteInt32((int)0x82, b); break;
		case dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode.RESULT_CODE_ITEM_INDEX_OVERFLOW: ProtoBuf.ProtoWriter.WriteInt32((int)0x83, b); break;
		default: ProtoBuf.ProtoWriter.ThrowEnumException(b, a); break;
		} }
	/// <summary>
	/// Reads a lone eResultCode. The incoming a is ignored, and the value comes only from the wire
	/// integer, with the same table and the same exception for unlisted numbers as case 2 above.
	/// The caller must already have consumed the field header, since this method reads the value
	/// directly.
	/// </summary>
	private static dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode Read(dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode a, ProtoBuf.ProtoReader b) { dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode t = default(dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode); { int x = b.ReadInt32();
				switch(x) {
				case (int)0x01: t = dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode.RESULT_CODE_SUCCESS; break;
				case (int)0x80: t = dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode.RESULT_CODE_INVALID_CHARACTER_ID; break;
				case (int)0x81: t = dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode.RESULT_CODE_INVALID_ACHIEVEMENT_ID; break;
				case (int)0x82: t = dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode.RESULT_CODE_INVALID_ACHIEVEMENT_TYPE; break;
				case (int)0x83: t = dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode.RESULT_CODE_ITEM_INDEX_OVERFLOW; break;
				default: b.ThrowEnumException(typeof(dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET.eResultCode), x); break;
			} }
		return t; }
	/// <summary>
	/// Writes an ARCACLIENT_ACHIEVEMENT_COMPLETE_REQ_PACKET. Derived types are refused through
	/// ThrowUnexpectedSubtype, because only this type's fields would be written. a must not be
	/// null, since GetType is called on it. Both fields go out unconditionally as unsigned varints
	/// in field order, and the captured extension data is appended last so that unknown fields read
	/// earlier go back out.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_REQ_PACKET a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_REQ_PACKET)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_REQ_PACKET), a.GetType());  {
		uint s = a.transaction_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} {
		uint s = a.achievement_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	/// <summary>
	/// Reads the request with the same lazy-create loop as the ACK reader. An empty message yields
	/// a request whose transaction_id and achievement_id are both 0.
	/// </summary>
	private static dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_REQ_PACKET Read(dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_REQ_PACKET a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_REQ_PACKET()), b); }
			a.transaction_id = b.ReadUInt32();
			continue;
		}
		case 2: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_REQ_PACKET()), b); }
			a.achievement_id = b.ReadUInt32();
			continue;
		}
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_REQ_PACKET()), b); }
			b.AppendExtensionData(a); break;
		}
		} }
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_REQ_PACKET()), b); }
		return a; 	}
	/// <summary>
	/// Writes the achievement list reply: transaction_id first, then one field-2 entry per
	/// Achievement, then the extension data.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_ACHIEVEMENT_LIST_ACK_PACKET a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.ARCACLIENT_ACHIEVEMENT_LIST_ACK_PACKET)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_ACHIEVEMENT_LIST_ACK_PACKET), a.GetType());  {
		uint s = a.transaction_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} { System.Collections.Generic.List<dranotra.Achievement> s = a.achievements;
		// Each entry uses wire type String, meaning length-delimited. StartSubItem opens the
		// entry, Write fills the body and EndSubItem settles the length prefix. A null list is
		// skipped and an empty one writes nothing, so a reader cannot tell the two apart.
		if(s != null) foreach(dranotra.Achievement o in s) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b); ProtoBuf.SubItemToken t = ProtoBuf.ProtoWriter.StartSubItem(o, b); Write(o, b); ProtoBuf.ProtoWriter.EndSubItem(t, b); }
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	/// <summary>
	/// Reads the list reply. transaction_id and the achievements may arrive in any order, and the
	/// achievements may even arrive in separate runs.
	/// </summary>
	private static dranotra.ARCACLIENT_ACHIEVEMENT_LIST_ACK_PACKET Read(dranotra.ARCACLIENT_ACHIEVEMENT_LIST_ACK_PACKET a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_ACHIEVEMENT_LIST_ACK_PACKET()), b); }
			a.transaction_id = b.ReadUInt32();
			continue;
		}
		case 2: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_ACHIEVEMENT_LIST_ACK_PACKET()), b); }
			System.Collections.Generic.List<dranotra.Achievement> l = a.achievements;
			if(l == null) l = new System.Collections.Generic.List<dranotra.Achievement>();
			// Each achievement is its own field-2 entry. The do-while reads one entry, then
			// TryReadFieldHeader consumes the next header only if it is field 2 again. For
			// example, headers 2, 2, 1 read two achievements here and leave field 1 to the outer
			// loop. Passing (Achievement)null selects the Achievement overload and merges into no
			// earlier object.
			int f = b.FieldNumber; do { ProtoBuf.SubItemToken t = ProtoBuf.ProtoReader.StartSubItem(b); l.Add(Read((dranotra.Achievement)null, b)); ProtoBuf.ProtoReader.EndSubItem(t, b); } while(b.TryReadFieldHeader(f));
			continue;
		}
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_ACHIEVEMENT_LIST_ACK_PACKET()), b); }
			b.AppendExtensionData(a); break;
		}
		} }
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_ACHIEVEMENT_LIST_ACK_PACKET()), b); }
		return a; 	}
	/// <summary>
	/// Writes the list request. Its only field is transaction_id, followed by any extension data.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_ACHIEVEMENT_LIST_REQ_PACKET a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.ARCACLIENT_ACHIEVEMENT_LIST_REQ_PACKET)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_ACHIEVEMENT_LIST_REQ_PACKET), a.GetType());  {
		uint s = a.transaction_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	private static dranotra.ARCACLIENT_ACHIEVEMENT_LIST_REQ_PACKET Read(dranotra.ARCACLIENT_ACHIEVEMENT_LIST_REQ_PACKET a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_ACHIEVEMENT_LIST_REQ_PACKET()), b); }
			a.transaction_id = b.ReadUInt32();
			continue;
		}
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_ACHIEVEMENT_LIST_REQ_PACKET()), b); }
			b.AppendExtensionData(a); break;
		}
		} }
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_ACHIEVEMENT_LIST_REQ_PACKET()), b); }
		return a; 	}
	/// <summary>
	/// Writes the keep-alive reply. Unlike the other packets here, its transaction_id is a signed
	/// int, so a negative id is sign-extended into a ten-byte varint: -1 costs ten bytes after the
	/// header, while 1 costs one.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_ALIVE_ACK_PACKET a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.ARCACLIENT_ALIVE_ACK_PACKET)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_ALIVE_ACK_PACKET), a.GetType());  {
		int s = a.transaction_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(s, b);
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	/// <summary>
	/// Reads the keep-alive reply with ReadInt32, the counterpart of the signed write, so a -1
	/// written is read back as -1.
	/// </summary>
	private static dranotra.ARCACLIENT_ALIVE_ACK_PACKET Read(dranotra.ARCACLIENT_ALIVE_ACK_PACKET a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_ALIVE_ACK_PACKET()), b); }
			a.transaction_id = b.ReadInt32();
			continue;
		}
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_ALIVE_ACK_PACKET()), b); }
			b.AppendExtensionData(a); break;
		}
		} }
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_ALIVE_ACK_PACKET()), b); }
		return a; 	}
	/// <summary>
	/// Writes the keep-alive request, using the same signed transaction_id encoding as the reply.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_ALIVE_REQ_PACKET a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.ARCACLIENT_ALIVE_REQ_PACKET)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_ALIVE_REQ_PACKET), a.GetType());  {
		int s = a.transaction_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(s, b);
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	private static dranotra.ARCACLIENT_ALIVE_REQ_PACKET Read(dranotra.ARCACLIENT_ALIVE_REQ_PACKET a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_ALIVE_REQ_PACKET()), b); }
			a.transaction_id = b.ReadInt32();
			continue;
		}
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_ALIVE_REQ_PACKET()), b); }
			b.AppendExtensionData(a); break;
		}
		} }
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_ALIVE_REQ_PACKET()), b); }
		return a; 	}
	/// <summary>
	/// Writes an ARCACLIENT_AUTH_ERROR_PACKET: transaction_id, then the result as its wire number,
	/// then the two optional strings, then the extension data.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_AUTH_ERROR_PACKET a, ProtoBuf.ProtoWriter b) { if(a.GetType()!=typeof(dranotra.ARCACLIENT_AUTH_ERROR_PACKET)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_AUTH_ERROR_PACKET), a.GetType());  {
		uint s = a.transaction_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteUInt32(s, b);
	} {
		dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult s = a.result;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
		// The wire numbers are fixed here: 0 for RP_OK, 0x3E8 = 1000, 0xC1C to 0xC1E = 3100 to
		// 3102, 0xCFD = 3325 and 0x270F = 9999. Any other value throws rather than writing a
		// number the reader would reject.
		switch(s) {
		case dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_OK: ProtoBuf.ProtoWriter.WriteInt32((int)0x00, b); break;
		case dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT: ProtoBuf.ProtoWriter.WriteInt32((int)0x3E8, b); break;
		case dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_ERROR_SESSION_TIMEOUT: ProtoBuf.ProtoWriter.WriteInt32((int)0xC1C, b); break;
		case dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_ERROR_SESSION_INVALID: ProtoBuf.ProtoWriter.WriteInt32((int)0xC1D, b); break;
		case dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_ERROR_SESSION_NOT_FOUND: ProtoBuf.ProtoWriter.WriteInt32((int)0xC1E, b); break;
		case dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_SESSION_PERSISTENT_EXPIRED: ProtoBuf.ProtoWriter.WriteInt32((int)0xCFD, b); break;
		case dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_ERROR_UNKNOWN: ProtoBuf.ProtoWriter.WriteInt32((int)0x270F, b); break;
		default: ProtoBuf.ProtoWriter.ThrowEnumException(b, s); break;
		}
	} if(a.error_noSpecified) { string s = a.error_no;
		if(s != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(s, b); }
	} if(a.error_textSpecified) { string s = a.error_text;
		if(s != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(s, b); }
	}  ProtoBuf.ProtoWriter.AppendExtensionData(a, b); }
	/// <summary>
	/// Reads the auth error packet. Field 2 uses the same number table as the writer, so a result
	/// written above reads back to the same name.
	/// </summary>
	private static dranotra.ARCACLIENT_AUTH_ERROR_PACKET Read(dranotra.ARCACLIENT_AUTH_ERROR_PACKET a, ProtoBuf.ProtoReader b) { int fieldNumber;
		while((fieldNumber = b.ReadFieldHeader())>0) { switch(fieldNumber) {
		case 1: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_AUTH_ERROR_PACKET()), b); }
			a.transaction_id = b.ReadUInt32();
			continue;
		}
		case 2: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_AUTH_ERROR_PACKET()), b); }
			{ int x = b.ReadInt32();
				switch(x) {
				case (int)0x00: a.result = dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_OK; break;
				case (int)0x3E8: a.result = dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT; break;
				case (int)0xC1C: a.result = dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_ERROR_SESSION_TIMEOUT; break;
				case (int)0xC1D: a.result = dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_ERROR_SESSION_INVALID; break;
				case (int)0xC1E: a.result = dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_ERROR_SESSION_NOT_FOUND; break;
				case (int)0xCFD: a.result = dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_SESSION_PERSISTENT_EXPIRED; break;
				case (int)0x270F: a.result = dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_ERROR_UNKNOWN; break;
				default: b.ThrowEnumException(typeof(dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult), x); break;
			} }
			continue;
		}
		case 3: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_AUTH_ERROR_PACKET()), b); }
			string t = b.ReadString();
			// A non-null string replaces error_no. In either case the next line sets
			// error_noSpecified, which the writer above checks before sending field 3.
			if(!ReferenceEquals(t, null)) a.error_no = t;
			a.error_noSpecified = true;
			continue;
		}
		case 4: { 
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_AUTH_ERROR_PACKET()), b); }
			// This is the same handling as field 3, applied to error_text and field 4.
			string t = b.ReadString();
			if(!ReferenceEquals(t, null)) a.error_text = t;
			a.error_textSpecified = true;
			continue;
		}
		default: {
			if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_AUTH_ERROR_PACKET()), b); }
			b.AppendExtensionData(a); break;
		}
		} }
		if(a==null) { ProtoBuf.ProtoReader.NoteObject((a = new dranotra.ARCACLIENT_AUTH_ERROR_PACKET()), b); }
		return a; 	}
	/// <summary>
	/// Writes a lone eResult as field 1, using the same number table as the packet writer.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult a, ProtoBuf.ProtoWriter b) { 
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b); switch(a) {
		case dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_OK: ProtoBuf.ProtoWriter.WriteInt32((int)0x00, b); break;
		case dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT: ProtoBuf.ProtoWriter.WriteInt32((int)0x3E8, b); break;
		case dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_ERROR_SESSION_TIMEOUT: ProtoBuf.ProtoWriter.WriteInt32((int)0xC1C, b); break;
		case dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_ERROR_SESSION_INVALID: ProtoBuf.ProtoWriter.WriteInt32((int)0xC1D, b); break;
		case dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_ERROR_SESSION_NOT_FOUND: ProtoBuf.ProtoWriter.WriteInt32((int)0xC1E, b); break;
		case dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_SESSION_PERSISTENT_EXPIRED: ProtoBuf.ProtoWriter.WriteInt32((int)0xCFD, b); break;
		case dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_ERROR_UNKNOWN: ProtoBuf.ProtoWriter.WriteInt32((int)0x270F, b); break;
		default: ProtoBuf.ProtoWriter.ThrowEnumException(b, a); break;
		} }
	/// <summary>
	/// Reads a lone eResult value and ignores a. An unlisted number such as 1 throws, since only 0,
	/// 1000, 3100 to 3102, 3325 and 9999 are known.
	/// </summary>
	private static dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult Read(dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult a, ProtoBuf.ProtoReader b) { dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult t = default(dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult); { int x = b.ReadInt32();
				switch(x) {
				case (int)0x00: t = dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_OK; break;
				case (int)0x3E8: t = dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT; break;
				case (int)0xC1C: t = dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_ERROR_SESSION_TIMEOUT; break;
				case (int)0xC1D: t = dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_ERROR_SESSION_INVALID; break;
				case (int)0xC1E: t = dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_ERROR_SESSION_NOT_FOUND; break;
				case (int)0xCFD: t = dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_SESSION_PERSISTENT_EXPIRED; break;
				case (int)0x270F: t = dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult.RP_ERROR_UNKNOWN; break;
				default: b.ThrowEnumException(typeof(dranotra.ARCACLIENT_AUTH_ERROR_PACKET.eResult), x); break;
			} }
		return t; }
}
