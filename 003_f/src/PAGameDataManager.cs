/*
 * Keeps the client's known accounts in one list behind a static singleton, tracks which account is
 * current, and runs a clock that follows the server's time. Login acknowledgements find or create
 * the matching account, make it current, and copy in only the fields the packet marks as
 * specified. ResetServerTime stores the offset between server time and local UTC. Each
 * CalcCurrentServerTime call then applies that offset, forwards whole elapsed seconds to every
 * account, and ticks the current account while the game scene is active. Index-based methods treat
 * negative indexes as "none" but do not check the upper bound.
 */
using System;
using System.Collections.Generic; // for List class

public class PAGameDataManager{
	public static PAGameDataManager instance = new PAGameDataManager();

	List<PAGameData_Account> m_listAccount = new List<PAGameData_Account>();

	PAGameData_Account m_CurrentAccount;

	DateTime UNIX_BASE_TIME = new DateTime(1970, 1, 1, 0, 0, 0, 0);
	TimeSpan m_ServerTimeSpan = new TimeSpan(0);
	DateTime m_CurrentServerTime = DateTime.UtcNow;
	public DateTime CurrentServerTime
	{
		get
		{
			return m_CurrentServerTime;
		}
	}
	public DateTime GET_UNIX_BASE_TIME
	{
		get{
			return UNIX_BASE_TIME;
		}
	}
	public string LastQQId
	{
		get;
		set;
	}

	public List<PAGameData_Account> GetAccountList()
	{
		return m_listAccount;
	}
	/// <summary>
	/// Searches the list by user id. With no match, a new account is appended and given that id, so
	/// the result is never null but the list can grow.
	/// </summary>
	PAGameData_Account GetAccountByUserID(string strUserID)
	{
		for (int n = 0; n < m_listAccount.Count; n++)
		{
			if (m_listAccount[n].UserId == strUserID)
			{
				return m_listAccount[n];
			}
		}
		PAGameData_Account account = MakeNewAccount();
		account.UserId = strUserID;
		return account;
	}

	/// <summary>
	/// Matches on user id, or on QQ id when qqID is non-empty, and the first matching entry wins.
	/// With no match, a new account carrying both ids is appended.
	/// </summary>
	PAGameData_Account GetAccountByID(string strUserID, string qqID)
	{
		for (int n = 0; n < m_listAccount.Count; n++)
		{
			if (m_listAccount[n].UserId == strUserID || (!string.IsNullOrEmpty(qqID) && m_listAccount[n].QQId == qqID))
			{
				return m_listAccount[n];
			}
		}
		PAGameData_Account account = MakeNewAccount();
		account.UserId = strUserID;
		account.QQId = qqID;
		return account;
	}

	public PAGameData_Account MakeNewAccount()
	{
		PAGameData_Account newAccount = new PAGameData_Account();
		m_listAccount.Add(newAccount);
		return newAccount;
	}

	/// <summary>
	/// Negative indexes are ignored, such as the -1 that GetCurrentAccountIdx returns when nothing
	/// is current. The current reference is cleared before removal so it never points at a removed
	/// account.
	/// </summary>
	public void DeleteAccountByIdx(int nIdx)
	{
		if (nIdx < 0)
		{
			return;
		}
		if (m_CurrentAccount == m_listAccount[nIdx])
		{
			m_CurrentAccount = null;
		}
		m_listAccount.RemoveAt(nIdx);
	}
	public void DeleteCurrentAccount()
	{
		DeleteAccountByIdx(GetCurrentAccountIdx());
	}
	/// <summary>
	/// Removes every account with that QQ id, not only the first, and clears the current account if
	/// it is one of them.
	/// </summary>
	public void DeleteAccountByQQID(string qqID)
	{
		if (m_CurrentAccount != null && m_CurrentAccount.QQId == qqID)
		{
			m_CurrentAccount = null;
		}
		int removeCount = m_listAccount.RemoveAll(p => p.QQId == qqID);
	}

	public PAGameData_Account GetAccountByIdx(int nIdx)
	{
		if (nIdx < 0)
		{
			return null;
		}
		return m_listAccount[nIdx];
	}

	public int GetAccountCount()
	{
		return m_listAccount.Count;
	}

	public PAGameData_Account GetCurrentAccount()
	{
		return m_CurrentAccount;
	}

	public void SetCurrentAccount(PAGameData_Account currentAccount)
	{
		m_CurrentAccount = currentAccount;
	}

	/// <summary>
	/// An existing current account is left alone; otherwise the first account becomes current, or
	/// null when the list is empty.
	/// </summary>
	public void MakeSureHaveCurrentAccount()
	{
		if (m_CurrentAccount == null)
		{
			if (GetAccountCount() > 0)
			{
				SetCurrentAccount(0);
			}
			else
			{
				SetCurrentAccount(-1);
			}
		}
	}

	/// <summary>
	/// A negative index clears the current account instead of throwing.
	/// </summary>
	public void SetCurrentAccount(int nIdx)
	{
		if (nIdx < 0)
		{
			m_CurrentAccount = null;
		}
		else
		{
			m_CurrentAccount = m_listAccount[nIdx];
		}
	}

	/// <summary>
	/// Compares by reference and returns -1 when nothing is current or the current account is no
	/// longer in the list.
	/// </summary>
	public int GetCurrentAccountIdx()
	{
		for (int n = 0; n < m_listAccount.Count; n++)
		{
			if(m_listAccount[n] == m_CurrentAccount)
			{
				return n;
			}
		}
		return -1;
	}

	public void RecvLoginAck(dranotra.ARCACLIENT_LOGIN_ACK_PACKET packet, int nServerType)
	{
		// LastQQId should be set before this ack arrives, because it is used both to find the
		// account and, in SetArcaAccountInfo, to stamp its QQ id.
		m_CurrentAccount = GetAccountByID(packet.account_info.user_id, LastQQId);

		m_CurrentAccount.ServerType = nServerType;
		SetArcaAccountInfo(packet.account_info);
	}
	public void RecvLoginCheckAck(dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET packet)
	{
		SetArcaAccountInfo(packet.account_info);
	}
	public void RecvLoginRefreshAck(dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET packet)
	{
		SetArcaAccountInfo(packet.account_info);
	}

	/// <summary>
	/// Writes into m_CurrentAccount, so the check and refresh acks need a current account to be set
	/// already. user_id is always copied; every other field is copied only when its Specified flag
	/// is true, so earlier values are kept otherwise.
	/// </summary>
	void SetArcaAccountInfo(dranotra.ArcaAccount arcaAccount)
	{
		m_CurrentAccount.UserId = arcaAccount.user_id;

		if (arcaAccount.user_centerSpecified == true)
		{
			m_CurrentAccount.UserCenter = arcaAccount.user_center;
		}
		if (arcaAccount.user_nameSpecified == true)
		{
			m_CurrentAccount.UserName = arcaAccount.user_name;
		}
		if (arcaAccount.portal_nameSpecified == true)
		{
			m_CurrentAccount.PortalName = arcaAccount.portal_name;
		}
		if (arcaAccount.statusSpecified == true)
		{
			m_CurrentAccount.Status = arcaAccount.status;
		}
		if (arcaAccount.sessionSpecified == true)
		{
			m_CurrentAccount.Session = arcaAccount.session;
		}
		if (arcaAccount.session_secretSpecified == true)
		{
			m_CurrentAccount.SessionSecret = arcaAccount.session_secret;
		}
		if (arcaAccount.expire_atSpecified == true)
		{
			m_CurrentAccount.ExpireAt = arcaAccount.expire_at;
		}

		// Only an empty string leaves QQId untouched; any other value, null included, is copied.
		if (LastQQId != "")
		{
			m_CurrentAccount.QQId = LastQQId;
		}
	}

	public void SetHuntingInfos(List<dranotra.HuntingInfo> listHuntingInfo, bool bSetDisplayHuntingPoint)
	{
		m_CurrentAccount.SetHuntingInfos(listHuntingInfo, bSetDisplayHuntingPoint);
		// The store helper refreshes after the current account's hunting data changes.
		f.StoreHelper.Instance.RefreshAll();
	}

	public DateTime UnixtimeToDatetime(long ut)
	{
		// Interprets ut as seconds after UNIX_BASE_TIME; for example, 90 gives one minute thirty
		// seconds past the base.
		return UNIX_BASE_TIME.AddSeconds(ut);
	}

	public void ResetServerTime(long nServerTime)
	{
		DateTime currentDateTime = DateTime.UtcNow;
		m_CurrentServerTime = UnixtimeToDatetime(nServerTime);
		m_prevServerTime = m_CurrentServerTime;

		Debug.Log("[서버시간 리셋] 서버 시간: " + m_CurrentServerTime.ToString());
		Debug.Log("[서버시간 리셋] 클라이언트 시간: " + currentDateTime.ToString());
		// The offset is server time minus local UTC. If the server is 1000 s ahead of the device,
		// the offset is +1000 s, and CalcCurrentServerTime adds it to DateTime.UtcNow.
		m_ServerTimeSpan = m_CurrentServerTime - currentDateTime;
	}
	/// <summary>
	/// Uses a zero offset, so server time simply tracks the device clock.
	/// </summary>
	public void ResetServerTime_TourMode()
	{
		DateTime currentDateTime = DateTime.UtcNow;
		m_CurrentServerTime = DateTime.UtcNow;
		m_prevServerTime = m_CurrentServerTime;

		Debug.Log("[서버시간 리셋 투어모드] 서버 시간: " + m_CurrentServerTime.ToString());
		Debug.Log("[서버시간 리셋 투어모드] 클라이언트 시간: " + currentDateTime.ToString());
		m_ServerTimeSpan = m_CurrentServerTime - currentDateTime;
	}

	DateTime m_prevServerTime = DateTime.UtcNow;
	public void CalcCurrentServerTime()
	{
		m_CurrentServerTime = DateTime.UtcNow + m_ServerTimeSpan;
		// Elapsed time is truncated to whole seconds, and m_prevServerTime advances by exactly
		// that amount, so the fraction carries over. For example, 2.7 s gives 2, and the 0.7 s
		// counts toward the next call. If the clock moves backward, nothing is forwarded until
		// time passes the previous mark.
		int nElapsedSeconds = (int)(m_CurrentServerTime - m_prevServerTime).TotalSeconds;
		if (nElapsedSeconds > 0)
		{
			m_prevServerTime = m_prevServerTime.AddSeconds(nElapsedSeconds);
			for(int n = 0; n< GetAccountList().Count; ++n)
			{
				GetAccountByIdx(n).ElapsedSeconds(nElapsedSeconds);
			}


			// 메인 씬이고, 현재계정이 만기된 계정이 있으면 만기된 캐릭터리스트 팝업을 출력한다.
			if (PAPersistent.Instance.CurrentSceneType == PAPersistent.eGameSceneType.v2Scene100_Game && GetCurrentAccount() != null)
			{
				if (GetCurrentAccount().HaveExpiredCharacter() && GetCurrentAccount().HaveExpiredCharacter())
				{
					if (LMHSceneGame.Instance != null)
					{
						LMHSceneGame.Instance.AccountChanged();
					}
				}
			}
		}

		// Runs on every call, not only when a whole second has passed.
		if (PAPersistent.Instance.CurrentSceneType == PAPersistent.eGameSceneType.v2Scene100_Game && GetCurrentAccount() != null)
		{
			GetCurrentAccount().MyTick();
		}
	}
	bool HaveExpiredCharacter()
	{
		for (int n = 0; n < m_listAccount.Count; ++n)
		{
			if (m_listAccount[n].HaveExpiredCharacter())
			{
				return true;
			}
		}
		return false;
	}

	public uint GetLongestManaRechargeTime()
	{
		// Takes the maximum over all accounts, and returns 0 when there are none.
		uint ulLongestTime = 0;
		uint ulAccountTime = 0;

		for (int n = 0; n < m_listAccount.Count; ++n)
		{
			ulAccountTime = m_listAccount[n].GetLongestManaRechargeTime();
			if (ulAccountTime > ulLongestTime)
			{
				ulLongestTime = ulAccountTime;
			}
		}

		return ulLongestTime;
	}
}
