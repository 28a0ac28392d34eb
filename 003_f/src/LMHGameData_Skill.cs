/*
 * Holds the player's skill groups, each joining a server SkillInfo with its skill table row, and a
 * 3×3 grid of equipped skill group IDs. SetSkillInfoList rebuilds the groups sorted by group ID,
 * and ChangeSkillInfo updates one of them in place. OnSkillSlotLoaded fills the grid from server
 * skill sets. ChangeSkillSlot marks the grid changed, and SaveChangedSkillSlot then sends all
 * three sets. GetSkillSlot turns a slot's ID back into its group.
 */
using System;
using System.Collections.Generic;

public class LMHGameData_Skill
{
	private const int MAX_SKILLSET = 3;
	private const int SKILLSETSLOT_NUM = 3;

	private List<cSkillGroup> m_listSkillGroups = new List<cSkillGroup> (); // 스킬 정보를 담고 있는 리스트
	/// <summary>
	/// Row is the skill set, column the slot; each value is a skill group ID, with 0 meaning the
	/// slot is empty.
	/// </summary>
	private uint[,] m_skillSlot = new uint[MAX_SKILLSET, SKILLSETSLOT_NUM];

	/// <summary>
	/// Set by ChangeSkillSlot and cleared by OnSkillSlotLoaded and SaveChangedSkillSlot, so only
	/// local edits trigger a save.
	/// </summary>
	bool m_bSkillSlotChanged; // 저장을 해야하는지 여부

	public List<cSkillGroup> ListSkillGroups
	{
		get { return m_listSkillGroups; }
	}

	public LMHGameData_Skill()
	{
	}

	/// <summary>
	/// Replaces the whole list, one group per SkillInfo; the table row is dereferenced at once, so
	/// every skill_id must be found in the skill table.
	/// </summary>
	public void SetSkillInfoList(List<dranotra.SkillInfo> skillInfoList)
	{
		m_listSkillGroups.Clear ();

		foreach (var skillInfo in skillInfoList)
		{
			cSkillGroup newData = new cSkillGroup();
			newData.m_arcaSkillInfo = skillInfo;
			newData.m_SkillData = LMHDataTableManager.Instance.SkillTable.GetSkillData (skillInfo.skill_id); // 데이터 테이블에서 이 스킬에 대한 데이터 얻어옴
			newData.m_uiGroupID = newData.m_SkillData.m_GROUP_ID;
			newData.m_strSkillGroupName = getSkillGroupNameFromSkillName (newData.m_SkillData.m_NAME);

			if (skillInfo.is_learned)
			{
				newData.m_nCurrentLevel = newData.m_SkillData.m_LEVEL;
			}
			else
			{
				newData.m_nCurrentLevel = 0;
			}

			m_listSkillGroups.Add (newData);
		}

		// 스킬 그룹 ID 순으로 정렬한다.
		m_listSkillGroups.Sort ((x, y) => x.m_uiGroupID.CompareTo (y.m_uiGroupID));
	}

	/// <summary>
	/// Cuts the name at the first " Lv", e.g. "Fireball Lv3" gives "Fireball"; names without it, or
	/// starting with it (pos 0), come back unchanged.
	/// </summary>
	private string getSkillGroupNameFromSkillName(string strSkillName)
	{
		string[] delimeter = { " Lv" };
		int pos = strSkillName.IndexOf (delimeter [0]);
		if (pos > 0)
		{
			return strSkillName.Substring (0, pos);
		}
		else
		{
			return strSkillName;
		}
	}

	public void ShowDebugLog()
	{
		foreach (var skillGroup in m_listSkillGroups)
		{
			var arcaSkillInfo = skillGroup.m_arcaSkillInfo;

			Debug.Log (string.Format ("스킬ID {0} 이전스킬ID {1} 다음스킬ID {2} 요구 Account Grade {3} 크리스탈 수 {4} 수련서 {5} 배웠니? {6}   스킬그룹ID {7} 스킬그룹이름 {8} 스킬레벨 {9} 스킬이름(테이블) {10}",
				arcaSkillInfo.skill_id,
				arcaSkillInfo.prev_skill_id,
				arcaSkillInfo.next_skill_id,
				arcaSkillInfo.account_grade,
				arcaSkillInfo.crystal,
				arcaSkillInfo.training_book,
				arcaSkillInfo.is_learned,
				skillGroup.m_uiGroupID,
				skillGroup.m_strSkillGroupName,
				skillGroup.m_nCurrentLevel,
				skillGroup.m_SkillData.m_NAME
				));
		}
	}

	/// <summary>
	/// Replaces the first group whose ID equals the new skill's table group ID; if no group
	/// matches, nothing changes.
	/// </summary>
	public void ChangeSkillInfo(dranotra.SkillInfo skillInfo)
	{
	    var newSkillData = LMHDataTableManager.Instance.SkillTable.GetSkillData(skillInfo.skill_id); // 데이터 테이블에서 이 스킬에 대한 데이터 얻어옴

	    foreach (var group in m_listSkillGroups)
	    {
	        // 만약 해당 스킬의 그룹을 찾았으면
	        if (newSkillData.m_GROUP_ID == group.m_uiGroupID)
	        {
	            // 기존 정보 변경
	            group.m_arcaSkillInfo = skillInfo;
	            group.m_SkillData = LMHDataTableManager.Instance.SkillTable.GetSkillData(skillInfo.skill_id); // 데이터 테이블에서 이 스킬에 대한 데이터 얻어옴

                group.m_nCurrentLevel = skillInfo.is_learned ? group.m_SkillData.m_LEVEL : 0;
	            
                break;
	        }
	    }
    }

	public cSkillGroup GetcSkillGroup(uint uiGroupID)
	{
		foreach (var skillGroup in m_listSkillGroups)
		{
			if (skillGroup.m_uiGroupID == uiGroupID)
			{
				return skillGroup;
			}
		}

		return null;
	}
		
	/// <summary>
	/// Both indices must be 0 to 2 or the array throws; returns null for an empty slot or an ID not
	/// in the group list.
	/// </summary>
	public cSkillGroup GetSkillSlot(int nSkillSet, int nSkillSlot)
	{
		uint uiSkillGroupID = m_skillSlot [nSkillSet, nSkillSlot];

		if(uiSkillGroupID == 0)
		{
			// 장착 되지 않은 스킬 슬롯
			return null;
		}

		cSkillGroup cSkillGroup = GetcSkillGroup (uiSkillGroupID);

		return cSkillGroup;
	}

	/// <summary>
	/// Only records the change; nothing is sent until SaveChangedSkillSlot runs.
	/// </summary>
	public void ChangeSkillSlot(int nSkillSet, int nSkillSlot, uint uiSkillGroupID)
	{
		m_skillSlot [nSkillSet, nSkillSlot] = uiSkillGroupID;
		m_bSkillSlotChanged = true;
    }

	/// <summary>
	/// Clears every slot first, so sets absent from the list stay empty; set_index is used directly
	/// as the row and must be below 3.
	/// </summary>
	public void OnSkillSlotLoaded(List<dranotra.SkillSet> listSkillSet)
	{
		// 우선 모두 비운 걸로 초기화
		for(int i=0; i<MAX_SKILLSET; ++i)
		{
			for(int j=0; j<SKILLSETSLOT_NUM; ++j)
			{
				m_skillSlot [i, j] = 0;
			}
		}

		// 스킬 세트 내용 복사
		foreach(var skillSet in listSkillSet)
		{
			Debug.Log (string.Format ("SkillSet {0} 번의 세트 : {1}, {2}, {3}",
				skillSet.set_index, skillSet.set_1, skillSet.set_2, skillSet.set_3 ));

			m_skillSlot [skillSet.set_index, 0] = skillSet.set_1;
			m_skillSlot [skillSet.set_index, 1] = skillSet.set_2;
			m_skillSlot [skillSet.set_index, 2] = skillSet.set_3;
		}

		m_bSkillSlotChanged = false;
	}

	/// <summary>
	/// The flag is cleared before the request goes out, and all three sets are sent, not just the
	/// changed slots.
	/// </summary>
	public void SaveChangedSkillSlot()
	{
		if (m_bSkillSlotChanged == false)
			return;

		// 저장하러 보낸다

		m_bSkillSlotChanged = false;

		// PacketSender로 보낼 스킬셋 리스트
		List<dranotra.SkillSet> listSkillSet = new List<dranotra.SkillSet> ();

		for(int i=0; i<MAX_SKILLSET; ++i)
		{
			dranotra.SkillSet skillSet = new dranotra.SkillSet ();
			
			skillSet.set_index = (uint)i;
			skillSet.set_1 = m_skillSlot [i, 0];
			skillSet.set_2 = m_skillSlot [i, 1];
			skillSet.set_3 = m_skillSlot [i, 2];

			listSkillSet.Add (skillSet);
		}

		PANetwork.Instance.GetUserSettingNetwork().DoRequestSaveUserSetting_SkillSet (listSkillSet, onSkillSetSaveComplete);
	}

	private void onSkillSetSaveComplete()
	{

	}

	public class cSkillGroup
	{
		public uint m_uiGroupID; // 스킬 그룹 ID
		public string m_strSkillGroupName;
		/// <summary>
		/// The table level of the skill when learned, otherwise 0.
		/// </summary>
		public int m_nCurrentLevel;
		public dranotra.SkillInfo m_arcaSkillInfo; // Arca 서버로 부터 온 데이터 원본
		public LMHDataTable_Skill.LMHSkillData m_SkillData; // 데이터 테이블로부터 온 데이터
	}
}
