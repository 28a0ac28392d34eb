/*
 * Loads item definitions from a CSV table into a list of LMHItemData records and looks them up by
 * ID. OnParsed_ColumnRow validates the table size and creates the list that OnParsed_Data appends
 * to, so it must succeed first. Most columns map straight to fields. The condition probability,
 * condition value and auto-skill probability cells are lists, and each is expanded into an
 * 11-entry array indexed by enchant level. The GetCondition and GetAutoSkillProb accessors read
 * those arrays directly by that level.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

#pragma warning disable 168

public class LMHDataTable_Item : LMHDataTable_CSV
{
	/// <summary>
	/// Null until OnParsed_ColumnRow succeeds, so lookups before a load throw.
	/// </summary>
	List<LMHItemData>	m_listItemData = null;
	
	string[] m_aHeaderColumns_Need	=
	{
		"ID"
		, "ICON"
		, "NAME"
		, "GRAPHIC"
		, "EFFECT"
		, "BODYPARTS"
		, "LEVEL"
		, "MERGEABLE"
		, "ENCHANTABLE"
		, "DURABILITY"
		, "INVENTORYTYPE"
		, "SPELLBIND"
		, "DMG_MIN"
		, "DMG_MAX"
		, "EFFECT_CONDITION"
		, "CONDITION"
		, "CONDITION_PROB"
		, "CONDITION_VALUE"
		, "TIMER"
		, "AUTO_SKILL_PROB"
		, "PRICE"
		, "EXP"
	};
	

	public LMHItemData GetItemData(uint uiID)
	{
		LMHItemData		pResult;

		// Linear search; returns null when no row has the ID.
		pResult = m_listItemData.Find(delegate(LMHItemData obj) { return (obj.m_ID == uiID); });
		return pResult;
	}

	/// <summary>
	/// Takes a ulong, so an ID above the uint range never matches and yields an empty string.
	/// </summary>
	public string GetItemName(ulong uiID)
	{
		LMHItemData		pResult;

		pResult = m_listItemData.Find(delegate(LMHItemData obj) { return (obj.m_ID == uiID); });
		if(null == pResult)	return string.Empty;
		
		return pResult.m_NAME;
	}
	
	#region Parsing Override

	protected override bool OnParsed_ColumnRow ()
	{
		if(m_nColumn < m_aHeaderColumns_Need.Length)
		{
			LoadError( "Not enough header column, must bigger then " + m_aHeaderColumns_Need.Length.ToString() );
			return false;
		}
		if(m_nRow < 1)
		{
			LoadError( "Csv file is empty" );
			return false;
		}
		m_listItemData = new List<LMHItemData>();

		return true;
	}
	
	/// <summary>
	/// A header mismatch is logged but loading still continues.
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
	/// Builds one record per row. Conversion problems only produce a warning, and every row
	/// reaching this method is added.
	/// </summary>
	protected override bool OnParsed_Data (int nRow, string[] strDataColumns)
	{
		LMHItemData			data = new LMHItemData();
		string 				strError = string.Empty;
		
		data.m_ID				= getUInt32Value(	strDataColumns, 0, nRow, ref strError );
		data.m_ICON				= getIntValue(		strDataColumns, 1, nRow, ref strError );
		
		data.m_NAME				= getStrValue(		strDataColumns, 2, nRow, ref strError );
		data.m_GRAPHIC			= getIntValue(		strDataColumns, 3, nRow, ref strError );
		data.m_EFFECT			= getIntValue(		strDataColumns, 4, nRow, ref strError );
		
		data.m_BodyParts		= getEnumValue<LMHDataDefine.eBodyParts>(	strDataColumns, 5, nRow, ref strError );
		data.m_ItemLevel		= getIntValue(		strDataColumns, 6, nRow, ref strError );
		data.m_Mergeable		= getBoolValue(		strDataColumns, 7, nRow, ref strError );
		data.m_Enchantable		= getBoolValue(		strDataColumns, 8, nRow, ref strError );
		data.m_Durability		= getIntValue(		strDataColumns, 9, nRow, ref strError );		
		data.m_InventoryType	= getEnumValue<LMHDataDefine.eInventoryType>( strDataColumns, 10, nRow, ref strError );
		data.m_SpellBind		= getBoolValue(		strDataColumns, 11, nRow, ref strError );
		data.m_Dmg_min			= getIntValue(		strDataColumns, 12, nRow, ref strError );
		data.m_Dmg_max			= getIntValue(		strDataColumns, 13, nRow, ref strError );

		data.m_EFFECT_CONDITION	= getUInt32Value(	strDataColumns, 14, nRow, ref strError );

		// One condition type and one delay timer are shared by all 11 levels; only the probability
		// and the value vary per level.
		LMHDataDefine.eCondition eCondition = getEnumValue<LMHDataDefine.eCondition>(	strDataColumns, 15, nRow, ref strError );
		string[] strConditionsArraySplit	= getArrayString(strDataColumns[16]);
        string[] strConditionValuesArraySplit = getArrayString(strDataColumns[17]);

		float 		fDelayTimer				= getFloatValue(	strDataColumns, 18, nRow, ref strError );

		// Eleven entries, indices 0–10. This is the range GetCondition(uint) can index without
		// throwing.
		data.m_ArrayCondition = new LMHDataDefine.cConditionData[11];
		
		for(int nConditionsIndex=0; nConditionsIndex<11; ++nConditionsIndex)
		{
			string strConditions;
            string strConditionValues;
			
			// For each level: take the list element at that index if it exists, otherwise the
			// first element, otherwise "0". Example: a probability list of p0,p1 gives p0 for
			// level 0, p1 for level 1 and p0 for levels 2–10.
			if(nConditionsIndex < strConditionsArraySplit.Length)
				strConditions = strConditionsArraySplit[nConditionsIndex];
			else if(strConditionsArraySplit.Length > 0)
				strConditions = strConditionsArraySplit[0];
			else
				strConditions = "0";

            if (nConditionsIndex < strConditionValuesArraySplit.Length)
                strConditionValues = strConditionValuesArraySplit[nConditionsIndex];
            else if (strConditionValuesArraySplit.Length > 0)
                strConditionValues = strConditionValuesArraySplit[0];
            else
                strConditionValues = "0";
			
			data.m_ArrayCondition [nConditionsIndex] = new LMHDataDefine.cConditionData();
			
			data.m_ArrayCondition[nConditionsIndex].m_CONDITION 		= eCondition;
			data.m_ArrayCondition[nConditionsIndex].m_CONDITION_PROB	= getFloatValue(strConditions, ref strError);
			data.m_ArrayCondition[nConditionsIndex].m_CONDITION_VALUE	= getFloatValue(strConditionValues, ref strError);
			data.m_ArrayCondition[nConditionsIndex].m_TIMER				= fDelayTimer;
		}

        string[] strAutoSkillProbArraySplit = getArrayString(strDataColumns[19]);

		data.m_aAUTO_SKILL_PROB = new float[11];
		
		// Same expansion for AUTO_SKILL_PROB. An empty cell sets every level to 0, and missing
		// levels repeat the first element.
		for(int n=0; n<11; n++)
		{
			if(strAutoSkillProbArraySplit.Length == 0)
			{
				data.m_aAUTO_SKILL_PROB[n]	= 0.0f;
			}
			else
			{
				string		strSaleProb;
				
				if(n < strAutoSkillProbArraySplit.Length)
					strSaleProb	= strAutoSkillProbArraySplit[n];
				else
					strSaleProb	= strAutoSkillProbArraySplit[0];
				
				data.m_aAUTO_SKILL_PROB[n]	= getFloatValue(strSaleProb, ref strError);
			}
		}
		
		data.m_PRICE			= getIntValue(		strDataColumns, 20, nRow, ref strError );
		data.m_EXP				= getIntValue(		strDataColumns, 21, nRow, ref strError );
		
		if(strError.Length > 0)
		{
			LoadError( "[Attention] : " + strError );
		}
		
		m_listItemData.Add(data);
		return true;
	}
	
	protected override bool OnParsed_End ()
	{
		return true;
	}
	
	#endregion
	
	#region Class
	
	/// <summary>
	/// One item row. m_ArrayCondition and m_aAUTO_SKILL_PROB always have 11 entries after parsing.
	/// </summary>
	public class LMHItemData
	{
		public uint 						m_ID = 0;
		public int 							m_ICON = 0;

		public string 						m_NAME;
		public int 							m_GRAPHIC = 0;
		public int 							m_EFFECT = 0;
		
		public LMHDataDefine.eBodyParts		m_BodyParts = LMHDataDefine.eBodyParts.HEAD;
		public int							m_ItemLevel = 0;
		public bool							m_Mergeable = false;
		public bool							m_Enchantable = false;
		public int							m_Durability = 0;
		public LMHDataDefine.eInventoryType	m_InventoryType = LMHDataDefine.eInventoryType.BODY;
		public bool							m_SpellBind = false;
		public int							m_Dmg_min = 0;
		public int							m_Dmg_max = 0;
		
		public uint							m_EFFECT_CONDITION = 0;
		public LMHDataDefine.cConditionData[]	m_ArrayCondition;
		
		public float[]							m_aAUTO_SKILL_PROB = null;
		
		public int							m_PRICE = 0;
		public int							m_EXP = 0;
        
        /// <summary>
        /// The condition at level 0.
        /// </summary>
        public LMHDataDefine.cConditionData GetCondition()
		{
			return m_ArrayCondition[0];
		}
		
		/// <summary>
		/// Indexes directly, so a level above 10 throws IndexOutOfRangeException.
		/// </summary>
		public LMHDataDefine.cConditionData GetCondition(uint nEnchantLevel)
		{
			return m_ArrayCondition[nEnchantLevel];
		}
		
		public float GetAutoSkillProb(uint nEnchantLevel)
		{
			return m_aAUTO_SKILL_PROB[nEnchantLevel];
		}
	}
	
	#endregion
}
