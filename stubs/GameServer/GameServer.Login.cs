// Stands in for the game server: the secure connection, game config, notices, keep-alive, login
// (ID and password with its captcha form, QQ token, login check and refresh), logout and device
// registration. Token rule, shared with the QQ sign-in stand-in (stubs/UnityEngine/Android.cs): the
// token for a QQ id is the UTF-8 bytes of "qq:" followed by the QQ id.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using dranotra;

public partial class GameServer
{
	/// <summary>
	/// Each handler answers one request with a reply that carries the request's transaction id, and
	/// all of them read or change the one shared Account rather than per-connection state. The
	/// exceptions are the RSA and AES handlers: the first sends the public modulus and exponent of
	/// m_Rsa and marks the connection, and the second stores a 32-byte AES key and a 16-byte IV on
	/// the Connection, refusing other sizes. Login, the QQ token login and refresh each start a new
	/// session through Account.NewSession, and logout clears the session and its secret. Login
	/// check, refresh, logout and both device requests first test the session the client sends with
	/// Account.IsSession. Login also keeps the wrong-password count and captcha key on the Account
	/// across attempts.
	/// </summary>
	[Handler(PAProtocols.ARCACLIENT_RSA_PUBLIC_KEY_REQ, PAProtocols.ARCACLIENT_RSA_PUBLIC_KEY_ACK)]
	ARCACLIENT_RSA_PUBLIC_KEY_ACK_PACKET RsaPublicKey(Connection c, ARCACLIENT_RSA_PUBLIC_KEY_REQ_PACKET req)
	{
		RSAParameters key = m_Rsa.ExportParameters(false);

		ARCACLIENT_RSA_PUBLIC_KEY_ACK_PACKET ack = new ARCACLIENT_RSA_PUBLIC_KEY_ACK_PACKET();
		ack.transaction_id = req.transaction_id;
		ack.rsa_modules = key.Modulus;
		ack.rsa_exponent = key.Exponent;

		c.RsaKeySent = true;
		return ack;
	}

	[Handler(PAProtocols.ARCACLIENT_SYN_AES_REQ, PAProtocols.ARCACLIENT_SYN_AES_ACK)]
	ARCACLIENT_SYN_AES_ACK_PACKET SynAes(Connection c, ARCACLIENT_SYN_AES_REQ_PACKET req)
	{
		ARCACLIENT_SYN_AES_ACK_PACKET ack = new ARCACLIENT_SYN_AES_ACK_PACKET();
		ack.transaction_id = req.transaction_id;

		if (req.aes_key == null || req.aes_key.Length != 32 || req.iv == null || req.iv.Length != 16)
		{
			ack.result = ARCACLIENT_SYN_AES_ACK_PACKET.eResultCode.SYN_FAIL_INVAILD_DATA;
			return ack;
		}

		c.Aes = Aes.Create();
		c.Aes.Key = req.aes_key;
		c.AesIV = req.iv;
		ack.result = ARCACLIENT_SYN_AES_ACK_PACKET.eResultCode.SYN_SUCCESS;
		return ack;
	}

	[Handler(PAProtocols.ARCACLIENT_GAME_CONFIG_REQ, PAProtocols.ARCACLIENT_GAME_CONFIG_ACK)]
	ARCACLIENT_GAME_CONFIG_ACK_PACKET GameConfig(Connection c, ARCACLIENT_GAME_CONFIG_REQ_PACKET req)
	{
		ARCACLIENT_GAME_CONFIG_ACK_PACKET ack = new ARCACLIENT_GAME_CONFIG_ACK_PACKET();
		ack.transaction_id = req.transaction_id;
		ack.hunting_config = Account.HuntingConfig;
		ack.enchantment_config = Account.EnchantmentConfig;
		ack.arca_protocol_version = ProtocolVersion;
		ack.max_inventory_size = Account.MaxInventorySize;
		ack.mana_cost_per_tam_game = Account.ManaCostPerTamGame;
		return ack;
	}

	// All notices in one reply, which ends the list.
	[Handler(PAProtocols.ARCACLIENT_NOTICE_REQ, PAProtocols.ARCACLIENT_NOTICE_ACK)]
	ARCACLIENT_NOTICE_ACK_PACKET NoticeList(Connection c, ARCACLIENT_NOTICE_REQ_PACKET req)
	{
		ARCACLIENT_NOTICE_ACK_PACKET ack = new ARCACLIENT_NOTICE_ACK_PACKET();
		ack.transaction_id = req.transaction_id;
		ack.notice_list.AddRange(Account.Notices);
		ack.packet_end = true;
		return ack;
	}

	[Handler(PAProtocols.ARCACLIENT_ALIVE_REQ, PAProtocols.ARCACLIENT_ALIVE_ACK)]
	ARCACLIENT_ALIVE_ACK_PACKET Alive(Connection c, ARCACLIENT_ALIVE_REQ_PACKET req)
	{
		ARCACLIENT_ALIVE_ACK_PACKET ack = new ARCACLIENT_ALIVE_ACK_PACKET();
		ack.transaction_id = req.transaction_id;
		return ack;
	}

	// An unknown name or a wrong password is refused; the third wrong password in a row asks for a
	// captcha, which every later attempt must answer (its text is Account.CaptchaText) until a login
	// succeeds.
	[Handler(PAProtocols.ARCACLIENT_LOGIN_REQ, PAProtocols.ARCACLIENT_LOGIN_ACK)]
	ARCACLIENT_LOGIN_ACK_PACKET Login(Connection c, ARCACLIENT_LOGIN_REQ_PACKET req)
	{
		ARCACLIENT_LOGIN_ACK_PACKET ack = new ARCACLIENT_LOGIN_ACK_PACKET();
		ack.transaction_id = req.transaction_id;
		ack.arca_protocol_version = ProtocolVersion;

		if (req.login_name != Account.LoginName)
		{
			ack.result = ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_LOGIN_ID_NOT_EXIST;
		}
		else if (Account.CaptchaKey != null && (req.captcha_key != Account.CaptchaKey || req.captcha_text != Account.CaptchaText))
		{
			ack.result = req.captcha_keySpecified ? ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_INVALID_CHATCHA_TEXT : ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_CHATCHA_REQUIRED;
			ack.captcha_key = Account.CaptchaKey;
		}
		else if (req.password_hash != Account.PasswordHash)
		{
			ack.result = ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_WRONG_PW;
			if (++Account.WrongPasswordCount >= 3)
			{
				Account.CaptchaKey = Convert.ToHexString(RandomNumberGenerator.GetBytes(8));
				Account.CaptchaText = RandomNumberGenerator.GetInt32(10000).ToString("D4");
				ack.result = ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_CHATCHA_REQUIRED;
				ack.captcha_key = Account.CaptchaKey;
			}
		}
		else
		{
			Account.WrongPasswordCount = 0;
			Account.CaptchaKey = null;
			LoggedIn(ack);
		}
		return ack;
	}

	// A login that passed: a new session and the account.
	void LoggedIn(ARCACLIENT_LOGIN_ACK_PACKET ack)
	{
		Account.NewSession();
		ack.result = ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_OK;
		ack.account_info = Account.AccountInfo();
	}

	// The token the sign-in issues for the account's QQ id logs in; any other is refused.
	[Handler(PAProtocols.ARCACLIENT_LOGIN_TOKEN_REQ, PAProtocols.ARCACLIENT_LOGIN_ACK)]
	ARCACLIENT_LOGIN_ACK_PACKET LoginToken(Connection c, ARCACLIENT_LOGIN_TOKEN_REQ_PACKET req)
	{
		ARCACLIENT_LOGIN_ACK_PACKET ack = new ARCACLIENT_LOGIN_ACK_PACKET();
		ack.transaction_id = req.transaction_id;
		ack.arca_protocol_version = ProtocolVersion;

		if (req.qqid.ToString() == Account.QQId && req.login_token.SequenceEqual(Encoding.UTF8.GetBytes("qq:" + req.qqid)))
		{
			LoggedIn(ack);
		}
		else
		{
			ack.result = ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR;
		}
		return ack;
	}

	// The stored session: unknown gives SESSION_NOT_FOUND, past its expiry SESSION_PERSISTENT_EXPIRED
	// (the client then asks for a refresh).
	[Handler(PAProtocols.ARCACLIENT_LOGIN_CHECK_REQ, PAProtocols.ARCACLIENT_LOGIN_CHECK_ACK)]
	ARCACLIENT_LOGIN_CHECK_ACK_PACKET LoginCheck(Connection c, ARCACLIENT_LOGIN_CHECK_REQ_PACKET req)
	{
		ARCACLIENT_LOGIN_CHECK_ACK_PACKET ack = new ARCACLIENT_LOGIN_CHECK_ACK_PACKET();
		ack.transaction_id = req.transaction_id;
		ack.arca_protocol_version = ProtocolVersion;

		if (!Account.IsSession(req.session))
		{
			ack.result = ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_ERROR_SESSION_NOT_FOUND;
		}
		else if (DateTime.UtcNow >= Account.ExpireAt)
		{
			ack.result = ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_SESSION_PERSISTENT_EXPIRED;
		}
		else
		{
			ack.result = ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_OK;
			ack.account_info = Account.AccountInfo();
		}
		return ack;
	}

	// The old session with its secret gets a new session.
	[Handler(PAProtocols.ARCACLIENT_LOGIN_REFRESH_REQ, PAProtocols.ARCACLIENT_LOGIN_REFRESH_ACK)]
	ARCACLIENT_LOGIN_REFRESH_ACK_PACKET LoginRefresh(Connection c, ARCACLIENT_LOGIN_REFRESH_REQ_PACKET req)
	{
		ARCACLIENT_LOGIN_REFRESH_ACK_PACKET ack = new ARCACLIENT_LOGIN_REFRESH_ACK_PACKET();
		ack.transaction_id = req.transaction_id;
		ack.arca_protocol_version = ProtocolVersion;

		if (!Account.IsSession(req.old_session) || req.old_session_secret != Account.SessionSecret)
		{
			ack.result = ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult.RP_ERROR_SESSION_INVALID;
		}
		else
		{
			Account.NewSession();
			ack.result = ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult.RP_OK;
			ack.account_info = Account.AccountInfo();
		}
		return ack;
	}

	[Handler(PAProtocols.ARCACLIENT_LOGOUT_REQ, PAProtocols.ARCACLIENT_LOGOUT_ACK)]
	ARCACLIENT_LOGOUT_ACK_PACKET Logout(Connection c, ARCACLIENT_LOGOUT_REQ_PACKET req)
	{
		ARCACLIENT_LOGOUT_ACK_PACKET ack = new ARCACLIENT_LOGOUT_ACK_PACKET();
		ack.transaction_id = req.transaction_id;

		if (!Account.IsSession(req.session))
		{
			ack.result = ARCACLIENT_LOGOUT_ACK_PACKET.eResult.RP_ERROR;
			return ack;
		}

		Account.Session = null;
		Account.SessionSecret = null;
		ack.result = ARCACLIENT_LOGOUT_ACK_PACKET.eResult.RP_OK;
		return ack;
	}

	[Handler(PAProtocols.ARCACLIENT_REGISTER_DEVICE_REQ, PAProtocols.ARCACLIENT_REGISTER_DEVICE_ACK)]
	ARCACLIENT_REGISTER_DEVICE_ACK_PACKET RegisterDevice(Connection c, ARCACLIENT_REGISTER_DEVICE_REQ_PACKET req)
	{
		ARCACLIENT_REGISTER_DEVICE_ACK_PACKET ack = new ARCACLIENT_REGISTER_DEVICE_ACK_PACKET();
		ack.transaction_id = req.transaction_id;

		if (req.user_id != Account.UserId || !Account.IsSession(req.session))
		{
			ack.result = ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult.RP_ERROR;
			return ack;
		}

		Account.DeviceToken = req.device_token;
		ack.result = ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult.RP_OK;
		return ack;
	}

	[Handler(PAProtocols.ARCACLIENT_UNREGISTER_DEVICE_REQ, PAProtocols.ARCACLIENT_UNREGISTER_DEVICE_ACK)]
	ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET UnregisterDevice(Connection c, ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET req)
	{
		ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET ack = new ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET();
		ack.transaction_id = req.transaction_id;

		if (req.user_id != Account.UserId || !Account.IsSession(req.session))
		{
			ack.result = ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.eResult.RP_ERROR;
			return ack;
		}

		Account.DeviceToken = null;
		ack.result = ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.eResult.RP_OK;
		return ack;
	}
}
