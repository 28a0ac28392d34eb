/*
 * Loads enemy definitions from a CSV table into a list of LMHEnemyData records and answers lookups
 * by ID or by name prefix. OnParsed_ColumnRow checks the table size and creates the list.
 * OnParsed_HeaderColumns compares header names. OnParsed_Data turns each row into one record, so
 * it depends on OnParsed_ColumnRow having created the list first. Each row's skill and AI cells
 * are expanded into arrays, and skills named by FinalSpell AI entries are added to the skill list.
 * The nested record classes also hold runtime helpers: random skill choice and localized name
 * lookup.
 */
using System.Collections.Generic;
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

#pragma warning disable 168

public class LMHDataTable_Enemy : LMHDataTable_CSV
{
	/// <summary>
	/// Stays null until OnParsed_ColumnRow succeeds, and every lookup method dereferences it, so
	/// calling a lookup before a successful load throws.
	/// </summary>
	List<LMHEnemyData>	m_listEnemyData = null;
	
	/// <summary>
	/// Expected header names, in order. OnParsed_Data reads cells by fixed column index, so this
	/// order and those indices must change together.
	/// </summary>
	string[] m_aHeaderColumns_Need	=
	{
		"ID"
		, "NAME"
		, "NAMEID"
		, "ICONNAME"
		, "PREFNAME"

		, "COLOR"
		, "SCALE"

		, "RACE"
		, "CHAOTIC"

		, "HP"
		, "ATK_MIN"
		, "ATK_MAX"
		, "CRITICAL"
		, "DEF"
		, "MDEF"
		, "ATK_SPD"
		, "MOV_SPD"
		, "RANGE"
		, "SIGHT"
		, "WEAK"
		, "SKILL"
		, "SKILL_PROB"
		, "AI"
		, "AI_VALUE"
	};
	

	/// <summary>
	/// Linear search over all rows. It returns null when no row has the ID, and the wrappers below
	/// turn that null into a default value.
	/// </summary>
	public LMHEnemyData GetEnemyData(uint uiID)
	{
		LMHEnemyData		pResult;

		pResult = m_listEnemyData.Find(delegate(LMHEnemyData obj) { return (obj.m_uiID == uiID); });
		return pResult;
	}
	
	/// <summary>
	/// Returns the ID of the first row, in load order, whose NAME starts with the given text using
	/// culture-sensitive string.StartsWith. With no match it logs an error and returns 1 instead of
	/// failing.
	/// </summary>
	public uint GetEnemyID(string strEnemyNameStartsWith)
	{
		foreach(LMHEnemyData data in m_listEnemyData)
		{
			if(data.m_NAME.StartsWith(strEnemyNameStartsWith))
			{
				return data.m_uiID;
			}
		}
		
		Debug.LogError("Cannot find pet : " + strEnemyNameStartsWith);
		return 1;
	}

	public string GetEnemyNameText(uint uiID)
	{
		LMHEnemyData		pData;
		
		// An unknown ID yields an empty string, not null.
		if(null==(pData=GetEnemyData (uiID)))
		{
			return string.Empty;
		}
		return pData.GetNameText();
	}
	
	public LMHDataDefine.eElemental GetEnemyProperty(uint uiID)
	{
		LMHEnemyData		pData;
		
		if(null==(pData=GetEnemyData (uiID)))
		{
			return LMHDataDefine.eElemental.none;
		}
		// The elemental property comes from the COLOR column.
		return pData.m_COLORTYPE;
	}	
	
	public LMHDataDefine.eAttribute GetEnemyAttribute(uint uiID)
	{
		LMHEnemyData		pData;
		
		if(null==(pData=GetEnemyData (uiID)))
		{
			return LMHDataDefine.eAttribute.none;
		}
		return pData.m_ATTRIBUTE;
	}
	
	#region Parsing Override

	/// <summary>
	/// Rejects a table with fewer columns than the expected headers, or with no data rows. The list
	/// is created only when both checks pass, so a failed check leaves it null.
	/// </summary>
	protected override bool OnParsed_ColumnRow ()
	{
		if(m_nColumn<m_aHeaderColumns_Need.Length)
		{
			LoadError( "Not enough header column, must bigger then " + m_aHeaderColumns_Need.Length.ToString() );
			return false;
		}
		if(m_nRow<1)
		{
			LoadError( "Csv file is empty" );
			return false;
		}
		m_listEnemyData = new List<LMHEnemyData>();

		return true;
	}
	
	/// <summary>
	/// A mismatched header is only logged and the method still returns true, so loading carries on
	/// assuming the columns are where expected.
	/// </summary>
	protected override bool OnParsed_HeaderColumns (string[] strHeaderColumns)
	{
		for(int n=0; n<m_aHeaderColumns_Need.Length; n++)
		{
			if(m_aHeaderColumns_Need[n] != strHeaderColumns[n])
			{
				LoadError(n.ToString()+"th column is must be [" + strHeaderColumns[0] + "] column. [" + m_aHeaderColumns_Need[n] + "].");
			}
		}
		return true;
	}
	
	/// <summary>
	/// Builds one record from a row. Conversion problems collected in strError only produce a
	/// warning and the row is still added. A count mismatch between SKILL and SKILL_PROB, or
	/// between AI and AI_VALUE, returns false before Add, so that row is left out of the list.
	/// </summary>
	protected override bool OnParsed_Data (int nRow, string[] strDataColumns)
	{
		LMHEnemyData			data = new LMHEnemyData();
		string					strError = string.Empty;

		data.m_uiID			= getUInt32Value(	strDataColumns, 0, nRow, ref strError );
		data.m_NAME			= getStrValue(		strDataColumns, 1, nRow, ref strError );
		data.m_NAMEID		= getIntValue(		strDataColumns, 2, nRow, ref strError );
		data.m_ICONNAME		= getStrValue(		strDataColumns, 3, nRow, ref strError );
		data.m_PREFNAME		= getStrValue(		strDataColumns, 4, nRow, ref strError );
		
		data.m_COLORTYPE	= getEnumValue<LMHDataDefine.eElemental>(	strDataColumns, 5, nRow, ref strError );
		data.m_fScale		= getFloatValue(	strDataColumns, 6, nRow, ref strError );

		data.m_RACE			= getEnumValue<LMHDataDefine.eRace>( strDataColumns, 7, nRow, ref strError );
		data.m_CHAOTIC		= getIntValue(		strDataColumns, 8, nRow, ref strError );
		
		// Each row gets its own base stats object.
		data.m_BaseData		= new LMHCharacterBaseData();		
		data.m_BaseData.m_HP				= getIntValue(	strDataColumns, 9, nRow, ref strError );
		data.m_BaseData.m_ATK_MIN			= getIntValue(	strDataColumns, 10, nRow, ref strError );
		data.m_BaseData.m_ATK_MAX			= getIntValue(	strDataColumns, 11, nRow, ref strError );
		data.m_BaseData.m_CRITICAL			= getFloatValue( strDataColumns, 12, nRow, ref strError );
		data.m_BaseData.m_DEF				= getIntValue(	strDataColumns, 13, nRow, ref strError );
		data.m_BaseData.m_MDEF				= getIntValue(	strDataColumns, 14, nRow, ref strError );
		data.m_BaseData.m_ATK_SPD			= getFloatValue(	strDataColumns, 15, nRow, ref strError );
		data.m_BaseData.m_MOV_SPD			= getFloatValue(	strDataColumns, 16, nRow, ref strError );
		data.m_BaseData.m_RANGE				= getIntValue(	strDataColumns, 17, nRow, ref strError );
		data.m_BaseData.m_SIGHT				= getIntValue(	strDataColumns, 18, nRow, ref strError );
		
		data.m_WEAK			= getEnumValue<LMHDataDefine.eElemental>(	strDataColumns, 19, nRow, ref strError);
		
		data.m_ATTRIBUTE	= getEnumValue<LMHDataDefine.eAttribute>(	strDataColumns, 24, nRow, ref strError);
		
		// Skills must be parsed before AI. parseDataAIList calls HaveSkill, which loops over
		// m_SKILL and so needs it to be non-null.
		if(false == parseDataSkillList(data, strDataColumns[20], strDataColumns[21], nRow, ref strError))
		{
			return false;
		}
		
		if(false == parseDataAIList(data, strDataColumns[22], strDataColumns[23], nRow, ref strError))
		{
			return false;
		}

		if(strError.Length > 0)
		{
		    string strTemp = "[Attention] : ";
		    strTemp += strError;
			LoadError( strTemp );
		}
		
		m_listEnemyData.Add(data);
		return true;
	}
	
	/// <summary>
	/// Splits both cells and pairs names with probabilities by position: names A,B with probs 30,50
	/// give two skills weighted 30 and 50. A non-empty name list with a different number of
	/// probabilities rejects the row. An empty name list is accepted whatever SKILL_PROB holds.
	/// Names resolve to IDs through the global skill table.
	/// </summary>
	private bool parseDataSkillList(LMHEnemyData newData, string strSkillNameList, string strSkillProbList, int nRow, ref string strError)
	{
		string[]	aSkillNameList	= getArrayString(strSkillNameList);
		string[]	aSkillProbList	= getArrayString(strSkillProbList);
		
		if(aSkillNameList.Length > 0)
		{
			if(aSkillNameList.Length != aSkillProbList.Length)
			{
				LoadError("Miss match count " + nRow.ToString() + "th row. SKILL and SKILL_PROB count differ, this row will be ignored." );
				return false;
			}
		}

		newData.m_SKILL = null;
	
		// parse Skill
		if(aSkillNameList.Length > 0)
		{		
			newData.m_SKILL = new LMHEnemySkill[aSkillNameList.Length];
			for(int n=0; n<aSkillNameList.Length; n++)
			{
				newData.m_SKILL[n]				= new LMHEnemySkill();
				newData.m_SKILL[n].m_SkillID	= LMHDataTableManager.Instance.SkillTable.GetSkillIDBySkillName(aSkillNameList[n]);
				newData.m_SKILL[n].m_Prob		= getIntValue(aSkillProbList[n], ref strError);
			}
		}
		else
		{
			// An empty array, not null, so that HaveSkill and ChoiceRandomSkilll can loop over it
			// safely.
			newData.m_SKILL = new LMHEnemySkill[aSkillNameList.Length];
		}
		
		return true;
	}

	/// <summary>
	/// Pairs AI entries with values by position. A single AI with an empty value cell gets the
	/// value "0". Any other count mismatch rejects the row. An empty AI cell gives an empty array.
	/// </summary>
	private bool parseDataAIList(LMHEnemyData newData, string strAIList, string strAIValueList, int nRow, ref string strError)
	{
		string[]	aAIList		= getArrayString(strAIList);
		string[]	aAIValueList	= getArrayString(strAIValueList);
		
		if(aAIList.Length > 0)
		{
			if(aAIList.Length != aAIValueList.Length)
			{
				if(aAIList.Length == 1 && aAIValueList.Length == 0)
				{
					aAIValueList = new string[1];
					aAIValueList[0] = "0";
				}
				else
				{
					LoadError("Miss match count " + nRow.ToString() + "th row. AI and AI_VALUE count differ, this row will be ignored.");
					return false;
				}
			}
		}
		
		// parse AI
		newData.m_AI = new LMHEnemyAI[aAIList.Length];
		for(int n=0; n<newData.m_AI.Length; n++)
		{
			newData.m_AI[n]			= new LMHEnemyAI();
			newData.m_AI[n].m_AI	= getEnumValue<LMHDataDefine.eAI>(aAIList[n], ref strError);
			newData.m_AI[n].m_Value	= getUInt32Value(aAIValueList[n], ref strError);
		}
		
		/// <summary>
		/// 2012-11-13
		/// "몬스터 체력이 nn%가 되면 [nn]스킬 사용" 의 로직에서는, 스킬 리스트에 사용하는 스킬이 들어가 있어야 제대로 동작합니다.
		/// AI 로직에서 사용하는 스킬의 경우 스킬 리스트에 포함되어 있는지 체크해서 제대로 들어가지 않은 경우에는 확률 0으로 추가 해 줍니다.
		/// </summary>
		// 체력이 n%이하
		for(int n=0; n<newData.m_AI.Length; n++)
		{
			// For each FinalSpell entry whose value is a skill ID missing from m_SKILL, the
			// existing skills are copied into a new array one slot longer, and the AI's skill is
			// appended with probability 0. A zero weight leaves the running total in
			// ChoiceRandomSkilll unchanged, so the appended skill is never picked at random.
			// Example: skills [5:30, 7:50] with FinalSpell 9 become [5:30, 7:50, 9:0].
			if(newData.m_AI[n].m_AI == LMHDataDefine.eAI.FinalSpell)	// 체력이 n%이하
			{
				if(false == newData.HaveSkill(newData.m_AI[n].m_Value))
				{
					int nSkillCount		= 0;
					if(newData.m_SKILL != null)
					{
						nSkillCount	= newData.m_SKILL.Length;
						
						LMHEnemySkill[] tempSkills = newData.m_SKILL;
						
						newData.m_SKILL = new LMHEnemySkill[nSkillCount + 1];
						
						// restore backup skils
						for(int n1=0; n1<tempSkills.Length; n1++)
						{
							newData.m_SKILL[n1] = new LMHEnemySkill();
							newData.m_SKILL[n1].m_SkillID = tempSkills[n1].m_SkillID;
							newData.m_SKILL[n1].m_Prob = tempSkills[n1].m_Prob;
						}
					}					
					else
					{
						newData.m_SKILL = new LMHEnemySkill[ nSkillCount + 1 ];
					}

					newData.m_SKILL[nSkillCount]			= new LMHEnemySkill();
					newData.m_SKILL[nSkillCount].m_SkillID	= newData.m_AI[n].m_Value;
					newData.m_SKILL[nSkillCount].m_Prob		= 0;

				}
			}
		}
		
		return true;
	}
	
	protected override bool OnParsed_End ()
	{
		return true;
	}
	#endregion
	
	
	#region Class
	
	/// <summary>
	/// One entry in an enemy's skill list: a skill ID and its weight on the 0–99 scale used by
	/// ChoiceRandomSkilll.
	/// </summary>
	public class LMHEnemySkill
	{
		public uint				m_SkillID			= (uint)0;		
		public int				m_Prob				= 0;
	}
	
	/// <summary>
	/// One AI behaviour and its numeric argument. For FinalSpell the argument is the skill ID it
	/// uses.
	/// </summary>
	public class LMHEnemyAI
	{
		public LMHDataDefine.eAI			m_AI				= LMHDataDefine.eAI.none;		
		public uint							m_Value				= 0;
	}
	
	/// <summary>
	/// One enemy row. m_SKILL and m_AI are non-null after a successful parse, possibly empty.
	/// </summary>
	public class LMHEnemyData
	{
		public uint							m_uiID			= (uint)0;
		public string						m_NAME;
		public int							m_NAMEID			= 0;
		public string						m_ICONNAME;
		public string						m_PREFNAME;

		public LMHDataDefine.eElemental		m_COLORTYPE		 = LMHDataDefine.eElemental.none;
		public float						m_fScale		 = 0f;

		public LMHDataDefine.eRace			m_RACE			= LMHDataDefine.eRace.none;
		public int							m_CHAOTIC		= 0;
		
		public LMHCharacterBaseData			m_BaseData		= null;
		
		public LMHDataDefine.eElemental		m_WEAK			 = LMHDataDefine.eElemental.none;
		public LMHEnemySkill[]				m_SKILL			= null;
		public LMHEnemyAI[]					m_AI			= null;

		public LMHDataDefine.eAttribute		m_ATTRIBUTE		= LMHDataDefine.eAttribute.none;

		/// <summary>
		/// Returns the first entry with the given AI type, or null. It needs m_AI to be non-null,
		/// which parsing ensures.
		/// </summary>
		public LMHEnemyAI FindAI( LMHDataDefine.eAI findAI )
		{
			foreach( LMHEnemyAI ai in m_AI )
			{
				if( ai.m_AI == findAI )	return ai;
			}
			
			return null;
		}
		
		/// <summary>
		/// Linear search by skill ID. It throws if m_SKILL is null, which cannot happen after
		/// parsing.
		/// </summary>
		public bool HaveSkill(uint uiSkillID)
		{
			for(int n=0; n<m_SKILL.Length; n++)
			{
				if(m_SKILL[n].m_SkillID == uiSkillID)
				{
					return true;
				}
			}

			return false;
		}
		
		/// <summary>
		/// Choices the random skilll.
		/// 
		/// 2012-11-09
		/// Choice Random Skill was modified
		/// </summary>
		/// <returns>The random skilll.</returns>
		public int ChoiceRandomSkilll()
		{
			// Draws an integer from 0 to 99, then walks the skills adding up their probabilities.
			// It returns the first index whose running total exceeds the draw, or -1 if the total
			// never does. Example: weights 30,50 give index 0 for draws 0–29, index 1 for draws
			// 30–79, and -1 for draws 80–99. Once the running total reaches 100, later skills can
			// never be chosen.
			int     nRandom         = UnityEngine.Random.Range(0,100);
			int     nSkillProb      = 0;
			
			for (int i=0; i<m_SKILL.Length; ++i)
			{
				nSkillProb  += m_SKILL[i].m_Prob;
				
				if(nRandom < nSkillProb)
				{
					return i;
				}
			}

			
			return -1;
		}
		
		///----------------------------------------------
		///					TEXT CODE
		///----------------------------------------------

		public string GetNameText()
		{
			// Looks up the text in NpcText with a key built from NAMEID padded to four digits, so
			// NAMEID 12 gives "LMH_MONSTER0012".
			return PADataManager.Instance.GetText(PADataManager.PADataType.NpcText, string.Format("LMH_MONSTER{0:0000}", m_NAMEID));
		}
	}
	
	#endregion
}
