/*
 * Loads base stats for player characters from a CSV table into LMHPlayerData records and looks
 * them up by ID. OnParsed_ColumnRow must succeed first, because it creates the list that
 * OnParsed_Data adds to.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

#pragma warning disable 168

public class LMHDataTable_Player : LMHDataTable_CSV
{
	/// <summary>
	/// Null until OnParsed_ColumnRow succeeds.
	/// </summary>
	List<LMHPlayerData>	m_listPlayerData = null;
	
	/// <summary>
	/// The column order differs from the enemy table, with RANGE before HP and CRITICAL last.
	/// OnParsed_Data's indices follow this order.
	/// </summary>
	string[] m_aHeaderColumns_Need	=
	{
		"ID"
		, "NAME"

		, "RANGE"
		, "HP"
		, "DEF"
		, "MDEF"
		, "ATK_MIN"
		, "ATK_MAX"
		, "ATK_SPD"
		, "MOV_SPD"
		, "CRITICAL"
	};
	

	/// <summary>
	/// Linear search; returns null for an unknown ID.
	/// </summary>
	public LMHPlayerData GetPlayerData(uint uiID)
	{
		LMHPlayerData		pResult;

		pResult = m_listPlayerData.Find(delegate(LMHPlayerData obj) { return (obj.m_ID == uiID); });
		return pResult;
	}
	
	#region Parsing Override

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
		m_listPlayerData = new List<LMHPlayerData>();

		return true;
	}
	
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
	/// Every row is added, and conversion problems are only logged as a warning.
	/// </summary>
	protected override bool OnParsed_Data (int nRow, string[] strDataColumns)
	{
		LMHPlayerData		data = new LMHPlayerData();
		string 				strError = string.Empty;
		
		data.m_ID			= getUInt32Value(	strDataColumns, 0, nRow, ref strError );
		data.m_NAME			= getStrValue(		strDataColumns, 1, nRow, ref strError );
		
		data.m_BaseData		= new LMHCharacterBaseData();
		data.m_BaseData.m_RANGE				= getIntValue(	strDataColumns, 2, nRow, ref strError );
		data.m_BaseData.m_HP				= getIntValue(	strDataColumns, 3, nRow, ref strError );
		data.m_BaseData.m_DEF				= getIntValue(	strDataColumns, 4, nRow, ref strError );
		data.m_BaseData.m_MDEF				= getIntValue(	strDataColumns, 5, nRow, ref strError );
		data.m_BaseData.m_ATK_MIN			= getIntValue(	strDataColumns, 6, nRow, ref strError );
		data.m_BaseData.m_ATK_MAX			= getIntValue(	strDataColumns, 7, nRow, ref strError );
		data.m_BaseData.m_ATK_SPD			= getFloatValue(	strDataColumns, 8, nRow, ref strError );
		data.m_BaseData.m_MOV_SPD			= getFloatValue(	strDataColumns, 9, nRow, ref strError );
		data.m_BaseData.m_CRITICAL			= getFloatValue(	strDataColumns, 10, nRow, ref strError );
		
		if(strError.Length > 0)
		{
			LoadError( "[Attention] : " + strError );
		}
		
		m_listPlayerData.Add(data);
		return true;
	}
	
	protected override bool OnParsed_End ()
	{
		return true;
	}
	#endregion
	
	#region Class
	
	/// <summary>
	/// One player row: its ID, its name and a base stats object that parsing always sets.
	/// </summary>
	public class LMHPlayerData
	{
		public uint							m_ID			=	(uint)0;
		public string						m_NAME;

		public LMHCharacterBaseData			m_BaseData		= null;
	}
	#endregion
}
