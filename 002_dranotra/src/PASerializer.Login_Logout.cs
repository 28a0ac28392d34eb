/*
 * Serializes five login and logout packet classes and the logout result enum with protobuf-net,
 * using one Write and one Read method per type and a fixed field number for each member. Write
 * emits fields in ascending number order. It skips null strings and any optional field whose
 * Specified flag is false, then appends unknown fields kept from an earlier read. Read loops over
 * field headers until none remain and creates the packet lazily, so it never returns null. It also
 * sets each optional field's Specified flag when that field arrives, and stores unrecognized field
 * numbers as extension data so they survive a later Write.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

public sealed partial class PASerializer : TypeModel
	{
		/// <summary>
		/// Serializes a refresh request: field 1 is always written, fields 2 to 4 only when
		/// non-null, and field 5 only when client_versionSpecified is true and client_version is
		/// non-null.
		/// </summary>
		private static void Write(dranotra.ARCACLIENT_LOGIN_REFRESH_REQ_PACKET obj, ProtoWriter writer)
		{
			Type type = obj.GetType();
			// Exact type check: only the fields listed below are written, so a subclass would lose
			// its own members; any derived instance is therefore rejected with an exception.
			bool flag = type != typeof(dranotra.ARCACLIENT_LOGIN_REFRESH_REQ_PACKET);
			if (flag)
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_LOGIN_REFRESH_REQ_PACKET), type);
			}
			// transaction_id is written unconditionally as a varint, so a value of 0 still costs
			// two bytes: the header (1 << 3 | 0 = 8) followed by 0.
			uint transaction_id = obj.transaction_id;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(transaction_id, writer);
			// Null strings are skipped entirely, while an empty string is still written as field 2
			// with a length of 0.
			bool flag2 = obj.old_session != null;
			if (flag2)
			{
				string old_session = obj.old_session;
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(old_session, writer);
			}
			bool flag3 = obj.old_session_secret != null;
			if (flag3)
			{
				string old_session_secret = obj.old_session_secret;
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(old_session_secret, writer);
			}
			bool flag4 = obj.expire_at != null;
			if (flag4)
			{
				string expire_at = obj.expire_at;
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(expire_at, writer);
			}
			// Both conditions must hold: a set flag with a null client_version writes nothing, and
			// a non-null client_version with the flag clear is dropped as well.
			bool client_versionSpecified = obj.client_versionSpecified;
			if (client_versionSpecified)
			{
				bool flag5 = obj.client_version != null;
				if (flag5)
				{
					string client_version = obj.client_version;
					ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
					ProtoWriter.WriteString(client_version, writer);
				}
			}
			// Unknown fields captured by a previous Read are emitted after the known ones, so
			// fields this code does not name survive a read followed by a write.
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Merges fields from the reader into obj, which may be null on entry; each field number
		/// selects one member, and a repeated field number overwrites the earlier value.
		/// </summary>
		private static dranotra.ARCACLIENT_LOGIN_REFRESH_REQ_PACKET Read(dranotra.ARCACLIENT_LOGIN_REFRESH_REQ_PACKET obj, ProtoReader reader)
		{
			int num;
			// ReadFieldHeader returns 0 once the current message has no more fields, which ends
			// the loop; a message with no fields skips the loop entirely.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					// Every case creates the packet on demand so callers can pass null; NoteObject
					// registers the new instance with the reader before any member is assigned.
					bool flag11 = obj == null;
					if (flag11)
					{
						object value7 = (obj = new dranotra.ARCACLIENT_LOGIN_REFRESH_REQ_PACKET());
						ProtoReader.NoteObject(value7, reader);
					}
					obj.transaction_id = reader.ReadUInt32();
					break;
				case 2:
					bool flag9 = obj == null;
					if (flag9)
					{
						object value6 = (obj = new dranotra.ARCACLIENT_LOGIN_REFRESH_REQ_PACKET());
						ProtoReader.NoteObject(value6, reader);
					}
					// Only a non-null result replaces the current old_session; otherwise the value
					// already on obj is kept.
					string old_session = reader.ReadString();
					bool flag10 = old_session != null;
					if (flag10)
					{
						obj.old_session = old_session;
					}
					break;
				case 3:
					bool flag7 = obj == null;
					if (flag7)
					{
						object value5 = (obj = new dranotra.ARCACLIENT_LOGIN_REFRESH_REQ_PACKET());
						ProtoReader.NoteObject(value5, reader);
					}
					string old_session_secret = reader.ReadString();
					bool flag8 = old_session_secret != null;
					if (flag8)
					{
						obj.old_session_secret = old_session_secret;
					}
					break;
				case 4:
					bool flag5 = obj == null;
					if (flag5)
					{
						object value4 = (obj = new dranotra.ARCACLIENT_LOGIN_REFRESH_REQ_PACKET());
						ProtoReader.NoteObject(value4, reader);
					}
					string expire_at = reader.ReadString();
					bool flag6 = expire_at != null;
					if (flag6)
					{
						obj.expire_at = expire_at;
					}
					break;
				case 5:
					bool flag3 = obj == null;
					if (flag3)
					{
						object value3 = (obj = new dranotra.ARCACLIENT_LOGIN_REFRESH_REQ_PACKET());
						ProtoReader.NoteObject(value3, reader);
					}
					string client_version = reader.ReadString();
					bool flag4 = client_version != null;
					if (flag4)
					{
						obj.client_version = client_version;
					}
					// The flag is set whenever field 5 is present, even if client_version itself
					// was left unchanged, so the field's presence decides whether Write emits
					// field 5 again.
					obj.client_versionSpecified = true;
					break;
				// An unrecognized field number, for example 9, is kept on obj as extension data
				// instead of failing the read.
				default:
					bool flag2 = obj == null;
					if (flag2)
					{
						object value2 = (obj = new dranotra.ARCACLIENT_LOGIN_REFRESH_REQ_PACKET());
						ProtoReader.NoteObject(value2, reader);
					}
					reader.AppendExtensionData(obj);
					break;
				}
			}
			// Reached when the input held no fields at all, so an empty payload still yields a
			// default packet rather than null.
			bool flag = obj == null;
			if (flag)
			{
				object value = (obj = new dranotra.ARCACLIENT_LOGIN_REFRESH_REQ_PACKET());
				ProtoReader.NoteObject(value, reader);
			}
			return obj;
		}

		/// <summary>
		/// Serializes a login request in field order 1 to 8. transaction_id and is_persistent are
		/// always written, login_name and password_hash whenever they are non-null, and fields 5 to
		/// 8 only when their Specified flag is set and the string is non-null.
		/// </summary>
		private static void Write(dranotra.ARCACLIENT_LOGIN_REQ_PACKET obj, ProtoWriter writer)
		{
			Type type = obj.GetType();
			bool flag = type != typeof(dranotra.ARCACLIENT_LOGIN_REQ_PACKET);
			if (flag)
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_LOGIN_REQ_PACKET), type);
			}
			uint transaction_id = obj.transaction_id;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(transaction_id, writer);
			bool flag2 = obj.login_name != null;
			if (flag2)
			{
				string login_name = obj.login_name;
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(login_name, writer);
			}
			// password_hash follows the plain null rule with no Specified flag, unlike the
			// optional fields from 5 onward.
			bool flag3 = obj.password_hash != null;
			if (flag3)
			{
				string password_hash = obj.password_hash;
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(password_hash, writer);
			}
			// is_persistent is written even when false, as a varint 0, so field 4 is always
			// present on the wire.
			bool is_persistent = obj.is_persistent;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(is_persistent, writer);
			bool access_tokenSpecified = obj.access_tokenSpecified;
			if (access_tokenSpecified)
			{
				bool flag4 = obj.access_token != null;
				if (flag4)
				{
					string access_token = obj.access_token;
					ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
					ProtoWriter.WriteString(access_token, writer);
				}
			}
			// captcha_key and captcha_text are gated independently, so either one can be sent
			// without the other.
			bool captcha_keySpecified = obj.captcha_keySpecified;
			if (captcha_keySpecified)
			{
				bool flag5 = obj.captcha_key != null;
				if (flag5)
				{
					string captcha_key = obj.captcha_key;
					ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
					ProtoWriter.WriteString(captcha_key, writer);
				}
			}
			bool captcha_textSpecified = obj.captcha_textSpecified;
			if (captcha_textSpecified)
			{
				bool flag6 = obj.captcha_text != null;
				if (flag6)
				{
					string captcha_text = obj.captcha_text;
					ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
					ProtoWriter.WriteString(captcha_text, writer);
				}
			}
			bool client_versionSpecified = obj.client_versionSpecified;
			if (client_versionSpecified)
			{
				bool flag7 = obj.client_version != null;
				if (flag7)
				{
					string client_version = obj.client_version;
					ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
					ProtoWriter.WriteString(client_version, writer);
				}
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Uses the same lazy-create merge as the refresh request, across eight field numbers; only
		/// fields 5 to 8 carry a Specified flag, and Read sets that flag to true whenever the field
		/// appears.
		/// </summary>
		private static dranotra.ARCACLIENT_LOGIN_REQ_PACKET Read(dranotra.ARCACLIENT_LOGIN_REQ_PACKET obj, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					bool flag16 = obj == null;
					if (flag16)
					{
						object value10 = (obj = new dranotra.ARCACLIENT_LOGIN_REQ_PACKET());
						ProtoReader.NoteObject(value10, reader);
					}
					obj.transaction_id = reader.ReadUInt32();
					break;
				case 2:
					bool flag14 = obj == null;
					if (flag14)
					{
						object value9 = (obj = new dranotra.ARCACLIENT_LOGIN_REQ_PACKET());
						ProtoReader.NoteObject(value9, reader);
					}
					string login_name = reader.ReadString();
					bool flag15 = login_name != null;
					if (flag15)
					{
						obj.login_name = login_name;
					}
					break;
				case 3:
					bool flag12 = obj == null;
					if (flag12)
					{
						object value8 = (obj = new dranotra.ARCACLIENT_LOGIN_REQ_PACKET());
						ProtoReader.NoteObject(value8, reader);
					}
					string password_hash = reader.ReadString();
					bool flag13 = password_hash != null;
					if (flag13)
					{
						obj.password_hash = password_hash;
					}
					break;
				case 4:
					bool flag11 = obj == null;
					if (flag11)
					{
						object value7 = (obj = new dranotra.ARCACLIENT_LOGIN_REQ_PACKET());
						ProtoReader.NoteObject(value7, reader);
					}
					// ReadBoolean decodes the varint that WriteBoolean produced for field 4.
					obj.is_persistent = reader.ReadBoolean();
					break;
				case 5:
					bool flag9 = obj == null;
					if (flag9)
					{
						object value6 = (obj = new dranotra.ARCACLIENT_LOGIN_REQ_PACKET());
						ProtoReader.NoteObject(value6, reader);
					}
					string access_token = reader.ReadString();
					bool flag10 = access_token != null;
					if (flag10)
					{
						obj.access_token = access_token;
					}
					// Setting access_tokenSpecified here means a packet read from the wire writes
					// field 5 back out on its next Write.
					obj.access_tokenSpecified = true;
					break;
				case 6:
					bool flag7 = obj == null;
					if (flag7)
					{
						object value5 = (obj = new dranotra.ARCACLIENT_LOGIN_REQ_PACKET());
						ProtoReader.NoteObject(value5, reader);
					}
					string captcha_key = reader.ReadString();
					bool flag8 = captcha_key != null;
					if (flag8)
					{
						obj.captcha_key = captcha_key;
					}
					obj.captcha_keySpecified = true;
					break;
				case 7:
					bool flag5 = obj == null;
					if (flag5)
					{
						object value4 = (obj = new dranotra.ARCACLIENT_LOGIN_REQ_PACKET());
						ProtoReader.NoteObject(value4, reader);
					}
					string captcha_text = reader.ReadString();
					bool flag6 = captcha_text != null;
					if (flag6)
					{
						obj.captcha_text = captcha_text;
					}
					obj.captcha_textSpecified = true;
					break;
				case 8:
					bool flag3 = obj == null;
					if (flag3)
					{
						object value3 = (obj = new dranotra.ARCACLIENT_LOGIN_REQ_PACKET());
						ProtoReader.NoteObject(value3, reader);
					}
					string client_version = reader.ReadString();
					bool flag4 = client_version != null;
					if (flag4)
					{
						obj.client_version = client_version;
					}
					obj.client_versionSpecified = true;
					break;
				// Field numbers above 8, or any number not listed, land in extension data rather
				// than raising an error.
				default:
					bool flag2 = obj == null;
					if (flag2)
					{
						object value2 = (obj = new dranotra.ARCACLIENT_LOGIN_REQ_PACKET());
						ProtoReader.NoteObject(value2, reader);
					}
					reader.AppendExtensionData(obj);
					break;
				}
			}
			bool flag = obj == null;
			if (flag)
			{
				object value = (obj = new dranotra.ARCACLIENT_LOGIN_REQ_PACKET());
				ProtoReader.NoteObject(value, reader);
			}
			return obj;
		}

		/// <summary>
		/// login_token is raw bytes written as a length-delimited field. qqid and app_id are
		/// unsigned numeric optionals gated only by their Specified flags, with no null check.
		/// </summary>
		private static void Write(dranotra.ARCACLIENT_LOGIN_TOKEN_REQ_PACKET obj, ProtoWriter writer)
		{
			Type type = obj.GetType();
			bool flag = type != typeof(dranotra.ARCACLIENT_LOGIN_TOKEN_REQ_PACKET);
			if (flag)
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_LOGIN_TOKEN_REQ_PACKET), type);
			}
			uint transaction_id = obj.transaction_id;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(transaction_id, writer);
			bool flag2 = obj.login_token != null;
			if (flag2)
			{
				byte[] login_token = obj.login_token;
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteBytes(login_token, writer);
			}
			// qqid is sent only when qqidSpecified is true, so a qqid of 0 with the flag set is
			// still written, while a nonzero qqid with the flag clear is dropped.
			bool qqidSpecified = obj.qqidSpecified;
			if (qqidSpecified)
			{
				uint qqid = obj.qqid;
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(qqid, writer);
			}
			bool app_idSpecified = obj.app_idSpecified;
			if (app_idSpecified)
			{
				uint app_id = obj.app_id;
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(app_id, writer);
			}
			bool client_versionSpecified = obj.client_versionSpecified;
			if (client_versionSpecified)
			{
				bool flag3 = obj.client_version != null;
				if (flag3)
				{
					string client_version = obj.client_version;
					ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
					ProtoWriter.WriteString(client_version, writer);
				}
			}
			// The brivolio fields follow the same rule as client_version: the flag must be set and
			// the string non-null for fields 6 and 7 to appear.
			bool brivolio_game_accountSpecified = obj.brivolio_game_accountSpecified;
			if (brivolio_game_accountSpecified)
			{
				bool flag4 = obj.brivolio_game_account != null;
				if (flag4)
				{
					string brivolio_game_account = obj.brivolio_game_account;
					ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
					ProtoWriter.WriteString(brivolio_game_account, writer);
				}
			}
			bool brivolio_login_tokenSpecified = obj.brivolio_login_tokenSpecified;
			if (brivolio_login_tokenSpecified)
			{
				bool flag5 = obj.brivolio_login_token != null;
				if (flag5)
				{
					string brivolio_login_token = obj.brivolio_login_token;
					ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
					ProtoWriter.WriteString(brivolio_login_token, writer);
				}
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		private static dranotra.ARCACLIENT_LOGIN_TOKEN_REQ_PACKET Read(dranotra.ARCACLIENT_LOGIN_TOKEN_REQ_PACKET obj, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					bool flag13 = obj == null;
					if (flag13)
					{
						object value9 = (obj = new dranotra.ARCACLIENT_LOGIN_TOKEN_REQ_PACKET());
						ProtoReader.NoteObject(value9, reader);
					}
					obj.transaction_id = reader.ReadUInt32();
					break;
				case 2:
					bool flag11 = obj == null;
					if (flag11)
					{
						object value8 = (obj = new dranotra.ARCACLIENT_LOGIN_TOKEN_REQ_PACKET());
						ProtoReader.NoteObject(value8, reader);
					}
					// AppendBytes combines the incoming bytes with the array already on obj. If
					// the caller passes an object whose login_token is set, or field 2 repeats,
					// the result is the concatenation rather than a replacement.
					byte[] login_token = ProtoReader.AppendBytes(obj.login_token, reader);
					bool flag12 = login_token != null;
					if (flag12)
					{
						obj.login_token = login_token;
					}
					break;
				case 3:
					bool flag10 = obj == null;
					if (flag10)
					{
						object value7 = (obj = new dranotra.ARCACLIENT_LOGIN_TOKEN_REQ_PACKET());
						ProtoReader.NoteObject(value7, reader);
					}
					// Numeric optionals set their Specified flag together with the value,
					// mirroring the gate in Write so the value is re-emitted.
					obj.qqid = reader.ReadUInt32();
					obj.qqidSpecified = true;
					break;
				case 4:
					bool flag9 = obj == null;
					if (flag9)
					{
						object value6 = (obj = new dranotra.ARCACLIENT_LOGIN_TOKEN_REQ_PACKET());
						ProtoReader.NoteObject(value6, reader);
					}
					obj.app_id = reader.ReadUInt32();
					obj.app_idSpecified = true;
					break;
				case 5:
					bool flag7 = obj == null;
					if (flag7)
					{
						object value5 = (obj = new dranotra.ARCACLIENT_LOGIN_TOKEN_REQ_PACKET());
						ProtoReader.NoteObject(value5, reader);
					}
					string client_version = reader.ReadString();
					bool flag8 = client_version != null;
					if (flag8)
					{
						obj.client_version = client_version;
					}
					obj.client_versionSpecified = true;
					break;
				case 6:
					bool flag5 = obj == null;
					if (flag5)
					{
						object value4 = (obj = new dranotra.ARCACLIENT_LOGIN_TOKEN_REQ_PACKET());
						ProtoReader.NoteObject(value4, reader);
					}
					string brivolio_game_account = reader.ReadString();
					bool flag6 = brivolio_game_account != null;
					if (flag6)
					{
						obj.brivolio_game_account = brivolio_game_account;
					}
					obj.brivolio_game_accountSpecified = true;
					break;
				case 7:
					bool flag3 = obj == null;
					if (flag3)
					{
						object value3 = (obj = new dranotra.ARCACLIENT_LOGIN_TOKEN_REQ_PACKET());
						ProtoReader.NoteObject(value3, reader);
					}
					string brivolio_login_token = reader.ReadString();
					bool flag4 = brivolio_login_token != null;
					if (flag4)
					{
						obj.brivolio_login_token = brivolio_login_token;
					}
					obj.brivolio_login_tokenSpecified = true;
					break;
				default:
					bool flag2 = obj == null;
					if (flag2)
					{
						object value2 = (obj = new dranotra.ARCACLIENT_LOGIN_TOKEN_REQ_PACKET());
						ProtoReader.NoteObject(value2, reader);
					}
					reader.AppendExtensionData(obj);
					break;
				}
			}
			bool flag = obj == null;
			if (flag)
			{
				object value = (obj = new dranotra.ARCACLIENT_LOGIN_TOKEN_REQ_PACKET());
				ProtoReader.NoteObject(value, reader);
			}
			return obj;
		}

		/// <summary>
		/// Serializes a logout acknowledgement. result is always written as field 2, translated
		/// through an explicit table of wire numbers, and the two error strings are optional.
		/// </summary>
		private static void Write(dranotra.ARCACLIENT_LOGOUT_ACK_PACKET obj, ProtoWriter writer)
		{
			Type type = obj.GetType();
			bool flag = type != typeof(dranotra.ARCACLIENT_LOGOUT_ACK_PACKET);
			if (flag)
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_LOGOUT_ACK_PACKET), type);
			}
			uint transaction_id = obj.transaction_id;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(transaction_id, writer);
			dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult result = obj.result;
			// The header is written before the switch, so an unmapped result throws only after
			// field 2's header is already in the writer.
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			switch (result)
			{
			case dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult.RP_OK:
				ProtoWriter.WriteInt32(0, writer);
				break;
			case dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult.RP_ERROR:
				ProtoWriter.WriteInt32(1, writer);
				break;
			// For example, RP_ERROR_SOCKET_TIMEOUT goes out as varint 1000 and both Read methods
			// map 1000 back to the same member, so all three tables in this file must stay in
			// sync.
			case dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT:
				ProtoWriter.WriteInt32(1000, writer);
				break;
			case dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult.RP_ERROR_UNKNOWN:
				ProtoWriter.WriteInt32(9999, writer);
				break;
			// Any result value outside the four listed members is passed to ThrowEnumException,
			// which raises an exception.
			default:
				ProtoWriter.ThrowEnumException(writer, result);
				break;
			}
			bool error_noSpecified = obj.error_noSpecified;
			if (error_noSpecified)
			{
				bool flag2 = obj.error_no != null;
				if (flag2)
				{
					string error_no = obj.error_no;
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					ProtoWriter.WriteString(error_no, writer);
				}
			}
			bool error_textSpecified = obj.error_textSpecified;
			if (error_textSpecified)
			{
				bool flag3 = obj.error_text != null;
				if (flag3)
				{
					string error_text = obj.error_text;
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					ProtoWriter.WriteString(error_text, writer);
				}
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// eResult lives in a local declared outside the loop; each occurrence of field 2
		/// overwrites it and then copies it to obj.result.
		/// </summary>
		private static dranotra.ARCACLIENT_LOGOUT_ACK_PACKET Read(dranotra.ARCACLIENT_LOGOUT_ACK_PACKET obj, ProtoReader reader)
		{
			dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult eResult = default(dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult);
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					bool flag8 = obj == null;
					if (flag8)
					{
						object value6 = (obj = new dranotra.ARCACLIENT_LOGOUT_ACK_PACKET());
						ProtoReader.NoteObject(value6, reader);
					}
					obj.transaction_id = reader.ReadUInt32();
					break;
				case 2:
					bool flag7 = obj == null;
					if (flag7)
					{
						object value5 = (obj = new dranotra.ARCACLIENT_LOGOUT_ACK_PACKET());
						ProtoReader.NoteObject(value5, reader);
					}
					// The wire number is read as a signed 32-bit int and mapped back; an unlisted
					// number such as 2 sends the read into ThrowEnumException.
					int num3 = reader.ReadInt32();
					switch (num3)
					{
					case 0:
						eResult = dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult.RP_OK;
						break;
					case 1:
						eResult = dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult.RP_ERROR;
						break;
					case 1000:
						eResult = dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT;
						break;
					case 9999:
						eResult = dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult.RP_ERROR_UNKNOWN;
						break;
					default:
						reader.ThrowEnumException(typeof(dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult), num3);
						break;
					}
					obj.result = eResult;
					break;
				case 3:
					bool flag5 = obj == null;
					if (flag5)
					{
						object value4 = (obj = new dranotra.ARCACLIENT_LOGOUT_ACK_PACKET());
						ProtoReader.NoteObject(value4, reader);
					}
					string error_no = reader.ReadString();
					bool flag6 = error_no != null;
					if (flag6)
					{
						obj.error_no = error_no;
					}
					// error_noSpecified is raised even when the string read was null, matching the
					// presence-based gating in Write.
					obj.error_noSpecified = true;
					break;
				case 4:
					bool flag3 = obj == null;
					if (flag3)
					{
						object value3 = (obj = new dranotra.ARCACLIENT_LOGOUT_ACK_PACKET());
						ProtoReader.NoteObject(value3, reader);
					}
					string error_text = reader.ReadString();
					bool flag4 = error_text != null;
					if (flag4)
					{
						obj.error_text = error_text;
					}
					obj.error_textSpecified = true;
					break;
				default:
					bool flag2 = obj == null;
					if (flag2)
					{
						object value2 = (obj = new dranotra.ARCACLIENT_LOGOUT_ACK_PACKET());
						ProtoReader.NoteObject(value2, reader);
					}
					reader.AppendExtensionData(obj);
					break;
				}
			}
			bool flag = obj == null;
			if (flag)
			{
				object value = (obj = new dranotra.ARCACLIENT_LOGOUT_ACK_PACKET());
				ProtoReader.NoteObject(value, reader);
			}
			return obj;
		}

		/// <summary>
		/// Writes a standalone result as field 1, using the same number table as the packet's field
		/// 2; members outside the table fall through to ThrowEnumException.
		/// </summary>
		private static void Write(dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult obj, ProtoWriter writer)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			switch (obj)
			{
			case dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult.RP_OK:
				ProtoWriter.WriteInt32(0, writer);
				return;
			case dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult.RP_ERROR:
				ProtoWriter.WriteInt32(1, writer);
				return;
			case dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT:
				ProtoWriter.WriteInt32(1000, writer);
				return;
			case dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult.RP_ERROR_UNKNOWN:
				ProtoWriter.WriteInt32(9999, writer);
				return;
			}
			ProtoWriter.ThrowEnumException(writer, obj);
		}

		private static dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult Read(dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult obj, ProtoReader reader)
		{
			dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult result = default(dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult);
			// Reads one signed int directly, with no field-header loop, and maps 0, 1, 1000 and
			// 9999 to members; any other number goes to ThrowEnumException.
			int num = reader.ReadInt32();
			switch (num)
			{
			case 0:
				result = dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult.RP_OK;
				break;
			case 1:
				result = dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult.RP_ERROR;
				break;
			case 1000:
				result = dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT;
				break;
			case 9999:
				result = dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult.RP_ERROR_UNKNOWN;
				break;
			default:
				reader.ThrowEnumException(typeof(dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult), num);
				break;
			}
			return result;
		}

		/// <summary>
		/// Serializes a logout request with two known fields: transaction_id is always written,
		/// session only when non-null, followed by any saved unknown fields.
		/// </summary>
		private static void Write(dranotra.ARCACLIENT_LOGOUT_REQ_PACKET obj, ProtoWriter writer)
		{
			Type type = obj.GetType();
			bool flag = type != typeof(dranotra.ARCACLIENT_LOGOUT_REQ_PACKET);
			if (flag)
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_LOGOUT_REQ_PACKET), type);
			}
			uint transaction_id = obj.transaction_id;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(transaction_id, writer);
			// A null session produces no field 2 at all, so the reader keeps whatever session
			// value its target object already holds.
			bool flag2 = obj.session != null;
			if (flag2)
			{
				string session = obj.session;
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(session, writer);
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Merges transaction_id and session into obj, creating it on demand. Numbers other than 1
		/// and 2 go to extension data, and an empty input still returns a new packet.
		/// </summary>
		private static dranotra.ARCACLIENT_LOGOUT_REQ_PACKET Read(dranotra.ARCACLIENT_LOGOUT_REQ_PACKET obj, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					bool flag5 = obj == null;
					if (flag5)
					{
						object value4 = (obj = new dranotra.ARCACLIENT_LOGOUT_REQ_PACKET());
						ProtoReader.NoteObject(value4, reader);
					}
					obj.transaction_id = reader.ReadUInt32();
					break;
				case 2:
					bool flag3 = obj == null;
					if (flag3)
					{
						object value3 = (obj = new dranotra.ARCACLIENT_LOGOUT_REQ_PACKET());
						ProtoReader.NoteObject(value3, reader);
					}
					string session = reader.ReadString();
					bool flag4 = session != null;
					if (flag4)
					{
						obj.session = session;
					}
					break;
				default:
					bool flag2 = obj == null;
					if (flag2)
					{
						object value2 = (obj = new dranotra.ARCACLIENT_LOGOUT_REQ_PACKET());
						ProtoReader.NoteObject(value2, reader);
					}
					reader.AppendExtensionData(obj);
					break;
				}
			}
			bool flag = obj == null;
			if (flag)
			{
				object value = (obj = new dranotra.ARCACLIENT_LOGOUT_REQ_PACKET());
				ProtoReader.NoteObject(value, reader);
			}
			return obj;
		}
	}
