/*
 * Holds one account's client-side state: identity and session fields filled from login packets, a
 * character list, a displayed Tam value that animates toward its target, and an inventory and
 * skill set it delegates to. InitCharacters or SetHuntingInfos must fill the character list before
 * index-based accessors are used, and both insert a tour character when the list would otherwise
 * be empty. Time arrives from the manager through ElapsedSeconds and MyTick, which pass it on to
 * every character. Skill learning sends a request, and onLearnSkillComplete updates skills before
 * invoking the caller's delegate once.
 */
using System;
using System.Collections.Generic; // for List class

public class PAGameData_Account
{
	public string			Session{ get; set; }
	public string			SessionSecret{ get; set; }
	public string			ExpireAt{ get; set; }

	public string			UserId{ get; set; }
	public int				UserCenter{ get; set; }
	public string			UserName{ get; set; }
	public string			PortalName{ get; set; }
	public string			Status{ get; set; }
	public int				ServerType{ get; set; }
	public string			QQId{ get; set; }
	/// <summary>
	/// 등록되어 있나?
	/// </summary>
	public bool				GcmRegistered{ get; private set; }
	/// <summary>
	/// 등록되어 있는 디바이스토큰
	/// </summary>
	public string			GcmRegisteredDeviceToken{ get; private set; }

	/// <summary>
	/// 계정등급
	/// </summary>
	public dranotra.ArcaAccountGrade	AccountGrade{ get; private set; }

	/// <summary>
	/// 계정크리스탈
	/// </summary>
	public ulong			AccountCrystal{ get; private set; }

	/// <summary>
	/// Set only by InitCharacters; until then GetLongestManaRechargeTime reports 0.
	/// </summary>
	bool					m_bCharacterLoaded = false;
	List<PAGameData_Character> m_listCharacters = new List<PAGameData_Character>();
	/// <summary>
	/// Stores the selection as a character id rather than an index, so it survives a rebuilt list;
	/// 0 means unset.
	/// </summary>
	ulong					m_ulLasSelectedCharacterID = 0;

	/// <summary>
	/// Account가 가지고 있는 Tam
	/// </summary>
	ulong					m_uiTam;
	/// <summary>
	/// Holds the value last shown. While it is 0, the next GetTam shows the total immediately
	/// instead of animating toward it.
	/// </summary>
	ulong					m_uiDisplayTam = 0;
	// 계정 추가 Tam
	ulong					m_uiAdditionalTam = 0;
	// Tam 보간과 관련된 변수
	bool					m_bInterp_Tam = false;
	float					m_fInterpTime_Tam = 0.0f;
	ulong					m_uiInterp_Start_Tam;
	ulong					m_uiInterp_End_Tam;

	/// <summary>
	/// 계정에 속해 있는 인벤토리
	/// </summary>
	PAGameData_Inventory			m_AccountInventory = new PAGameData_Inventory();

	/// <summary>
	/// 계정에 속해 있는 스킬
	/// </summary>
	LMHGameData_Skill				m_AccountSkill = new LMHGameData_Skill();

	/// <summary>
	/// Set by LearnSkill and cleared once the reply has been handled.
	/// </summary>
	PANetwork_2_Skill.OnLearnSkillDelegate	m_OnLearnSkillComplete = null;

	public PAGameData_Inventory AccountInventory
	{
		get
		{
			return m_AccountInventory;
		}
	}

	public LMHGameData_Skill AccountSkill
	{
		get
		{
			return m_AccountSkill;
		}
	}

	public PAGameData_Account()
	{
		ServerType = 0;


		// 아카가 제공하는 함수로 AccountGrade를 만든다, 로비에 있는 Account등급에 대한 기본 정보 입니다.
		dranotra.ArcaAccountGrade arcaAccGrade = new dranotra.ArcaAccountGrade();
		// The account starts with these grade values (grade 0, exp 0, one point to the next grade,
		// max mana 800000) until SetAccountGrade is called again.
		arcaAccGrade.grade = 0;
		arcaAccGrade.exp = 0;
		arcaAccGrade.exp_for_next_grade = 1;
		arcaAccGrade.max_mana_point = 800000;

		Debug.Log("norriro 서버에서 계정 등급을 제공해 줄때까지 Test Value 설정");
		SetAccountGrade(arcaAccGrade);

		// Every new account starts with an initialised inventory.
		m_AccountInventory.InitInventory();
	}

	public void SetAccountGrade(dranotra.ArcaAccountGrade accountGrade)
	{
		// A null grade is logged as an error and the previous grade is kept.
		if (accountGrade != null)
		{
			AccountGrade = accountGrade;

			Debug.Log("계정정보: " + "  계정 등급: " + AccountGrade.grade);
			Debug.Log("계정정보: " + "  큐브포인트: " + AccountGrade.exp);
			Debug.Log("계정정보: " + "  그레이드 업그레이드 큐브포인트: " + AccountGrade.exp_for_next_grade);
			Debug.Log("계정정보: " + "  최대마나: " + AccountGrade.max_mana_point);
		}
		else
		{
			Debug.LogError("AccountGrade 정보는 로그인시 반드시 와야함니다.");
		}
	}

	public void SetAccountCrystal(ulong ulCrystal)
	{
		AccountCrystal = ulCrystal;
	}

	public bool IsCharacterListLoaded()
	{
		return m_bCharacterLoaded;
	}

	/// <summary>
	/// Replaces the list rather than merging into it. Each character receives this account as its
	/// owner before InitCharacter runs, and activation notifications are scheduled for each server
	/// character. An empty server list yields one tour character, so the list is never empty after
	/// this call.
	/// </summary>
	public void InitCharacters(List<dranotra.ArcaCharacter> arcaCharacters)
	{
		Debug.Log(UserName + " 사용계정의 Character 수는 " + arcaCharacters.Count);
		m_listCharacters.Clear();

		foreach(dranotra.ArcaCharacter arcaCharacter in arcaCharacters)
		{
			PAGameData_Character newCharacter = new PAGameData_Character();
			newCharacter.m_OwnerAccount = this;
			newCharacter.InitCharacter(arcaCharacter);
			m_listCharacters.Add(newCharacter);

			f.StoreHelper.Instance.ScheduleActivationNotifications(arcaCharacter);
		}

		if (m_listCharacters.Count == 0)
		{
			PAGameData_Character newCharacter = new PAGameData_Character();
			newCharacter.m_OwnerAccount = this;
			newCharacter.InitTourCharacter();
			m_listCharacters.Add(newCharacter);
		}

		m_bCharacterLoaded = true;
	}

	/// <summary>
	/// If registered without a token, falls back to PAGCM's device token; unregistering sets the
	/// token to an empty string.
	/// </summary>
	public void SetGcmRegistered(bool bRegistered, string strDeviceToken)
	{
		GcmRegistered = bRegistered;
		if (GcmRegistered == true)
		{
			if (strDeviceToken == null || strDeviceToken.Length == 0)
			{
				GcmRegisteredDeviceToken = PAGCM.Instance.DeviceToken;
			}
			else
			{
				GcmRegisteredDeviceToken = strDeviceToken;
			}
		}
		else
		{
			GcmRegisteredDeviceToken = string.Empty;
		}
	}

	public int GetCharacterCount()
	{
		return m_listCharacters.Count;
	}

	public int GetCharacterCountExceptTour()
	{
		int nCount = 0;
		for (int n = 0; n < m_listCharacters.Count; n++)
		{
			if (m_listCharacters[n].IsTourCharacter == false)
			{
				nCount++;
			}
		}
		return nCount;
	}

	/// <summary>
	/// The account counts as ghost when its first character is a tour character, which is what
	/// InitCharacters creates for an account with no characters.
	/// </summary>
	public bool IsGhostUser()
	{
		if (m_listCharacters.Count > 0)
		{
			if (m_listCharacters[0].IsTourCharacter == true)
			{
				return true;
			}
		}
		return false;
	}

	public PAGameData_Character GetCharacter(int nIdx)
	{
		// The index is not range-checked here.
		return m_listCharacters[nIdx];
	}

	public PAGameData_Character GetCharacterByID(ulong uiID)
	{
		// Returns null when no character has that id.
		return m_listCharacters.Find(obj => obj.arcaCharacter.arca_character_id == uiID);
	}

	public void SetHuntingInfos(List<dranotra.HuntingInfo> listHuntingInfo, bool bSetDisplayHuntingPoint)
	{
		// Entries are matched to characters by id, so their count and order need not agree, and
		// unknown ids are skipped.
		if (listHuntingInfo.Count != m_listCharacters.Count)
		{
			/// 투어중에 받았을때 혹은 투어 정책 수정이 되어서 임시로 만들어진 캐릭터 리스트일때 생길 수 있음
			Debug.Log(string.Format("받은 HuntingInfo 개수 {0}개, 캐릭터 {1}개", listHuntingInfo.Count, m_listCharacters.Count));
		}

		// With no entries, a tour character is added if the list is empty, and only character 0 is
		// touched.
		if (listHuntingInfo.Count == 0)
		{
			if (m_listCharacters.Count == 0)
			{
				PAGameData_Character newCharacter = new PAGameData_Character();
				newCharacter.m_OwnerAccount = this;
				newCharacter.InitTourCharacter();
				m_listCharacters.Add(newCharacter);
			}

			if (m_listCharacters[0].IsTourCharacter)
			{
				m_listCharacters[0].SetHuntingInfoForTourMode();
			}

			if (bSetDisplayHuntingPoint)
			{
				m_listCharacters[0].ResetDisplayHuntingPoint();
			}
			return;
		}

		foreach (dranotra.HuntingInfo huntingInfo in listHuntingInfo)
		{
			PAGameData_Character myCharacter = GetCharacterByID(huntingInfo.arca_character_id);
			if (myCharacter != null)
			{
				myCharacter.SetHuntingInfo(huntingInfo);
				// bSetDisplayHuntingPoint resets the shown hunting point; otherwise the shown
				// point is adjusted.
				if (bSetDisplayHuntingPoint)
				{
					myCharacter.ResetDisplayHuntingPoint();
				}
				else
				{
					myCharacter.AdjustDisplayHuntingPoint();
				}
			}
		}
	}

	/// <summary>
	/// 계정 Tam설정, 추가 Tam은 리셋된다.
	/// </summary>
	public void SetTam(ulong uiTam)
	{
		Debug.Log("계정 Tam " + uiTam.ToString());

		// Tam 설정
		m_uiTam = uiTam;
		// 초기화 시킨다.
		m_uiAdditionalTam = 0;
	}

	public void AddAdditionalAccountTam(ulong ulTam)
	{
		// Accumulates until the next SetTam, which zeroes it.
		m_uiAdditionalTam += ulTam;
	}

	public ulong GetTam()
	{
		// Meant to be polled every frame. While animating, time advances by Time.deltaTime and the
		// result is a linear blend over one second: start 100 and end 300 at 0.25 s shows 150. A
		// changing total is not picked up until the animation finishes.
		if (m_bInterp_Tam == true)
		{
			m_fInterpTime_Tam += UnityEngine.Time.deltaTime;
			if (m_fInterpTime_Tam >= 1.0f)
			{
				m_fInterpTime_Tam = 1.0f;
				m_bInterp_Tam = false;
			}

			float fTam = (float)m_uiInterp_End_Tam - (float)m_uiInterp_Start_Tam;
			m_uiDisplayTam = (ulong)((float)m_uiInterp_Start_Tam + m_fInterpTime_Tam * fTam);
			return m_uiDisplayTam;
		}

		// The target total is base Tam, plus additional Tam, plus each non-tour character's
		// DisplayAdditionalTam multiplied by 10000.
		ulong		ulTotalTam = m_uiTam + m_uiAdditionalTam;

		foreach(PAGameData_Character gameCharacter in m_listCharacters)
		{
			if(gameCharacter.IsTourCharacter == false)
			{
				ulTotalTam += gameCharacter.DisplayAdditionalTam * 10000;
			}
		}

		if (ulTotalTam != m_uiDisplayTam)
		{
			// The first non-zero total is shown at once; later changes start a new one-second
			// animation from the currently shown value.
			if (m_uiDisplayTam == 0)
			{
				m_uiDisplayTam = ulTotalTam;
			}
			else
			{
				m_bInterp_Tam = true;
				m_fInterpTime_Tam = 0;
				m_uiInterp_Start_Tam = m_uiDisplayTam;
				m_uiInterp_End_Tam = ulTotalTam;
			}
		}

		return m_uiDisplayTam;
	}

	public void SetInventoryInfo(dranotra.InventoryInfo inventoryInfo)
	{
		m_AccountInventory.SetInventoryInfo(inventoryInfo);
	}

	public void SetSkillInfoList(List<dranotra.SkillInfo> skillInfoList)
	{
		m_AccountSkill.SetSkillInfoList(skillInfoList);
	}

	public void ChangeSkillInfo(dranotra.SkillInfo skillInfo)
	{
		m_AccountSkill.ChangeSkillInfo(skillInfo);
	}

	public void OnSkillSlotLoaded(List<dranotra.SkillSet> listSkillSet)
	{
		m_AccountSkill.OnSkillSlotLoaded(listSkillSet);
	}

	public List<LMHGameData_Skill.cSkillGroup> GetSkillGroups()
	{
		return m_AccountSkill.ListSkillGroups;
	}

	public LMHGameData_Skill.cSkillGroup GetSkillGroupBySkillId(uint skillId)
	{
		foreach(LMHGameData_Skill.cSkillGroup skillGroup in m_AccountSkill.ListSkillGroups)
		{
			if (skillGroup.m_arcaSkillInfo.skill_id == skillId)
			{
				return skillGroup;
			}
		}
		return null;
	}

	public void LearnSkill(uint uiSkillID, dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType currencyType, PANetwork_2_Skill.OnLearnSkillDelegate completeDelegate)
	{
		// Only one completion delegate is held, so a second request made before the first reply
		// replaces it.
		m_OnLearnSkillComplete = completeDelegate;
		PANetwork.Instance.GetSkillNetwork().DoRequestLearnSkill(uiSkillID, currencyType, onLearnSkillComplete);
	}

	public LMHGameData_Skill.cSkillGroup GetSkillSlot(int nSkillSet, int nSkillSlot)
	{
		return m_AccountSkill.GetSkillSlot(nSkillSet, nSkillSlot);
	}

	public void ChangeSkillSlot(int nSkillSet, int nSkillSlot, uint uiSkillGroupID)
	{
		m_AccountSkill.ChangeSkillSlot(nSkillSet, nSkillSlot, uiSkillGroupID);
	}

	public void SaveChangedSkillSlot()
	{
		m_AccountSkill.SaveChangedSkillSlot();
	}

	void onLearnSkillComplete(dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET ackPacket)
	{
		// Skill info is updated only on LEARN_SUCCESS, but the caller's delegate runs for every
		// result and is then cleared.
		if (ackPacket.result == dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_SUCCESS)
		{
			m_AccountSkill.ChangeSkillInfo(ackPacket.skill_info);
		}

		if (m_OnLearnSkillComplete != null)
		{
			m_OnLearnSkillComplete(ackPacket);
		}
		m_OnLearnSkillComplete = null;
	}

	public void MyTick()
	{
		foreach(PAGameData_Character gameCharacter in m_listCharacters)
		{
			gameCharacter.MyTick();
		}
	}

	public void ElapsedSeconds(int nElapsedSeconds)
	{
		foreach (PAGameData_Character gameCharacter in m_listCharacters)
		{
			gameCharacter.ElapsedSeconds(nElapsedSeconds);
		}
	}

	public bool HaveExpiredCharacter()
	{
		foreach (PAGameData_Character gameCharacter in m_listCharacters)
		{
			if (gameCharacter.IsExpiredCharacter())
			{
				return true;
			}
		}
		return false;
	}

	public void SetLastSelectedCharIdx(int nIdx)
	{
		// An index at or past the end sets the selection id to 0.
		if (nIdx < m_listCharacters.Count)
		{
			m_ulLasSelectedCharacterID = m_listCharacters[nIdx].arcaCharacter.arca_character_id;
		}
		else
		{
			m_ulLasSelectedCharacterID = 0;
		}
	}

	public void SetLastSelectedCharacter_ArcaID(string strID)
	{
		// If the string does not parse, the selection falls back to the first character's id, or
		// to 0 when the list is empty.
		if (UInt64.TryParse(strID, out m_ulLasSelectedCharacterID) == false)
		{
			SetLastSelectedCharIdx(0);
		}
	}
	public int GetLastSelectedCharacterIdx()
	{
		// If the stored id matches no character (for example 0), the selection snaps to character
		// 0 and the id is rewritten. This path needs a non-empty list.
		int idx = m_listCharacters.FindIndex(obj => obj.arcaCharacter.arca_character_id == m_ulLasSelectedCharacterID);
		if (idx < 0)
		{
			m_ulLasSelectedCharacterID = m_listCharacters[0].arcaCharacter.arca_character_id;
			idx = 0;
		}
		return idx;
	}

	public PAGameData_Character GetLastSelectedCharacter()
	{
		return m_listCharacters[GetLastSelectedCharacterIdx()];
	}

	public ulong GetLastSelectedCharacter_ArcaID()
	{
		return m_ulLasSelectedCharacterID;
	}

	public uint GetLongestManaRechargeTime()
	{
		uint ulManaRechargeTime = 0;
		uint ulCharacterRechargeTime = 0;
		// Takes the maximum over non-tour characters only, so the result is 0 before the list
		// loads or when only the tour character exists.
		if (m_bCharacterLoaded == true)
		{
			for (int n = 0; n < m_listCharacters.Count; n++)
			{
				if (m_listCharacters[n].IsTourCharacter == false)
				{
					ulCharacterRechargeTime = m_listCharacters[n].GetLongestManaRechargeTime();
					if (ulCharacterRechargeTime > ulManaRechargeTime)
					{
						ulManaRechargeTime = ulCharacterRechargeTime;
					}
				}
			}
		}

		return ulManaRechargeTime;
	}
}
