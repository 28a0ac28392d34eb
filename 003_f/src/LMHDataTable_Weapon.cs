/*
 * Loads weapon rows from a CSV table through the same base-class callback sequence as the other
 * tables. The column and row counts are checked and the list is created first. Header names are
 * then compared by position. Each data row is converted by fixed index into an LMHWeaponData and
 * appended. GetWeaponData scans the list linearly and needs a completed parse first, since the
 * list is null before that.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Weapon 데이터 테이블.
/// </summary>
public class LMHDataTable_Weapon : LMHDataTable_CSV 
{

	public class LMHWeaponData
	{
		public uint		m_weaponID;
		public string	m_weaponName;
		public int		m_soundType;
		public int		m_weaponLevel;
		public int		m_victoryProbability;
		public int		m_pocketBonus;
	}

	private List<LMHWeaponData>			m_listWeaponData;

	/// <summary>
	/// Each name is compared against the file's header by exact, case-sensitive equality at the
	/// same index, so the spelling here must match the CSV as written.
	/// </summary>
	private string[]	m_aHeaderColumns_Need		= {
														"weapon_id",
														"weapon_name",
														"sound_type",
														"weapon_level",
														"victory_probability",
														"pokcet_bonus",
													};


	public LMHDataTable_Weapon()
	{
	}

	public LMHWeaponData GetWeaponData( uint uiID )
	{
		// This returns the first row with the ID, or null when none matches.
		return ( m_listWeaponData.Find(
			obj => ( obj.m_weaponID == uiID ) ) );
	}

	protected override bool OnParsed_ColumnRow()
	{
		// Extra columns are accepted, but fewer than six, or no header row, stops the load.
		if ( m_nColumn < m_aHeaderColumns_Need.Length )
		{
			LoadError( "헤더컬럼 수는 최소 " + m_aHeaderColumns_Need.Length.ToString() );
			return ( false );
		}

		if ( m_nRow < 1 )
		{
			LoadError( "최소 헤더컬럼행 한개는 있어야 합니다." );
			return ( false );
		}

		m_listWeaponData = new List<LMHWeaponData>();

		return ( true );
	}

	protected override bool OnParsed_HeaderColumns( string[] strHeaderColumns )
	{
		for( int i = 0; i < m_aHeaderColumns_Need.Length; ++i )
		{
			// Mismatches are only logged; the method returns true, so rows are still parsed.
			if ( m_aHeaderColumns_Need[i] != strHeaderColumns[i] )
			{
				LoadError( "순서 " + i.ToString() + "의 컬럼은 " + strHeaderColumns[i] + " 대신" +
				          m_aHeaderColumns_Need[i] + "여야 합니다." );
			}
		}
		
		return ( true );
	}

	protected override bool OnParsed_Data( int nRow, string[] strDataColumns )
	{
		LMHWeaponData		weaponData = new LMHWeaponData();
		
		string			strErrorColumn = string.Empty;
		
		weaponData.m_weaponID				= getUInt32Value(	strDataColumns,		0, nRow, ref strErrorColumn );
		weaponData.m_weaponName				= getStrValue(		strDataColumns,		1, nRow, ref strErrorColumn );
		weaponData.m_soundType				= getIntValue(		strDataColumns,		2, nRow, ref strErrorColumn );
		weaponData.m_weaponLevel			= getIntValue(		strDataColumns,		3, nRow, ref strErrorColumn );
		weaponData.m_victoryProbability		= getIntValue(		strDataColumns,		4, nRow, ref strErrorColumn );
		weaponData.m_pocketBonus			= getIntValue(		strDataColumns,		5, nRow, ref strErrorColumn );

		// A row with a conversion error is reported once here and still appended below.
		if ( strErrorColumn.Length > 0 )
		{
			LoadError( "컬럼명[" + strErrorColumn );
		}
		
		m_listWeaponData.Add( weaponData );
		
		return ( true );
	}
	
	/// <summary>
	/// Raises the parsed end event.
	/// </summary>
	protected override bool OnParsed_End()
	{
		return ( true );
	}//OnParsed_End
}
