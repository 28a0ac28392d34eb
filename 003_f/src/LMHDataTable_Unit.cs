using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Unit 데이터 테이블.
/// </summary>
public class LMHDataTable_Unit : LMHDataTable_CSV
{
	/// <summary>
	/// LMH unit data.
	/// </summary>
	public class LMHUnitData
	{
		public int				m_ID;				// ID
		public int				m_ZONE;				// 구역
		public int				m_UNIT_GROUP_ID;	// [UnitGroup.csv 에서의] ID
		public int				m_BOSS_GROUP;		// 보스그룹 번호
		public uint				m_MONSTER_ID;		// 몬스터ID
		public int				m_COUNT;			// 갯수
		public float			m_RATE;				// 등장 확률
		public int				m_PATROL_RANGE;		// 정찰 범위
		public int				m_ITEM_BOX;			// 아이템상자
		public int				m_TAM;				// TAM
		public int				m_EXP;				// EXP
		public int				m_CRYSTAL;			// 결정 양
	}//LMHUnitData

	private List<LMHUnitData>			m_listUnitData;

	private string[]	m_aHeaderColumns_Need		= {
														"id",
														"zone",
														"unit_group_id",
														"boss_group",
														"monster_id",
														"count",
														"rate",
														"patrol_range",
														"item_box",
														"tam",
														"exp",
														"crystal",
													};

	public LMHDataTable_Unit()
	{
	}

	/// <summary>
	/// Gets the unit data.
	/// </summary>
	/// <returns>The unit data.</returns>
	/// <param name="nID">N I.</param>
	public LMHUnitData GetUnitData( int nID )
	{
		return ( m_listUnitData.Find(
					obj => ( obj.m_ID == nID ) ) );
	}//GetUnitData

	/// <summary>
	/// Gets the unit data by unit group.
	/// </summary>
	/// <returns>The unit data by unit group.</returns>
	/// <param name="nUnitGroupID">N unit group I.</param>
	public LMHUnitData GetUnitDataByUnitGroup( int nUnitGroupID, ref int nLastIdx )
	{
		int		nIdx;
		for ( nIdx = nLastIdx + 1;
				nIdx < m_listUnitData.Count;
				++nIdx )
		{
			if ( m_listUnitData[nIdx].m_UNIT_GROUP_ID == nUnitGroupID )
			{
				break;
			}
		}

		// On exhaustion nLastIdx becomes Count, so further calls keep returning null without
		// rescanning.
		nLastIdx = ( nIdx >= m_listUnitData.Count ) ? m_listUnitData.Count : nIdx;

		if ( nIdx >= m_listUnitData.Count )
		{
			return ( null );
		}

		return ( m_listUnitData[nIdx] );
	}

	/// <summary>
	/// Rejects the file when it has too few columns or no header row; returning false stops
	/// parsing.
	/// </summary>
	protected override bool OnParsed_ColumnRow()
	{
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

		m_listUnitData = new List<LMHUnitData>();

		return ( true );
	}//OnParsed_ColumnRow

	/// <summary>
	/// Raises the parsed header columns event.
	/// </summary>
	/// <param name="strHeaderColumns">String header columns.</param>
	protected override bool OnParsed_HeaderColumns( string[] strHeaderColumns )
	{
		// Header mismatches are logged but parsing continues, since cells are read by position.
		for( int i = 0; i < m_aHeaderColumns_Need.Length; ++i )
		{
			if ( m_aHeaderColumns_Need[i] != strHeaderColumns[i] )
			{
				LoadError( "순서 " + i.ToString() + "의 컬럼은 " + strHeaderColumns[i] + " 대신" +
							m_aHeaderColumns_Need[i] + "여야 합니다." );
			}
		}

		return ( true );
	}//OnParsed_HeaderColumns

	/// <summary>
	/// Raises the parsed data event.
	/// </summary>
	/// <param name="nRow">N row.</param>
	/// <param name="strDataColumns">String data columns.</param>
	protected override bool OnParsed_Data( int nRow, string[] strDataColumns )
	{
		LMHUnitData		unitData = new LMHUnitData();

		string			strErrorColumn = string.Empty;

		unitData.m_ID				= getIntValue(		strDataColumns,		0, nRow, ref strErrorColumn );
		unitData.m_ZONE				= getIntValue(		strDataColumns,		1, nRow, ref strErrorColumn );
		unitData.m_UNIT_GROUP_ID	= getIntValue(		strDataColumns,		2, nRow, ref strErrorColumn );
		unitData.m_BOSS_GROUP		= getIntValue(		strDataColumns,		3, nRow, ref strErrorColumn );

		// The monster is named in the CSV and turned into an ID through the enemy table, so that
		// table must be loaded before this one.
		string strMonster			= getStrValue(		strDataColumns,		4, nRow, ref strErrorColumn );
		unitData.m_MONSTER_ID		= LMHDataTableManager.Instance.EnemyTable.GetEnemyID( strMonster );

		unitData.m_COUNT			= getIntValue(		strDataColumns,		5, nRow, ref strErrorColumn );
		unitData.m_RATE				= getFloatValue(	strDataColumns,		6, nRow, ref strErrorColumn );
		unitData.m_PATROL_RANGE		= getIntValue(		strDataColumns,		7, nRow, ref strErrorColumn );
		unitData.m_ITEM_BOX			= getIntValue(		strDataColumns,		8, nRow, ref strErrorColumn );
		unitData.m_TAM				= getIntValue(		strDataColumns,		9, nRow, ref strErrorColumn );
		unitData.m_EXP				= getIntValue(		strDataColumns,		10, nRow, ref strErrorColumn );
		unitData.m_CRYSTAL			= getIntValue(		strDataColumns,		11, nRow, ref strErrorColumn );

		// A row with bad cells is still added after the error is logged.
		if ( strErrorColumn.Length > 0 )
		{
			LoadError( "컬럼명[" + strErrorColumn );
		}

		m_listUnitData.Add( unitData );

		return ( true );
	}//OnParsed_Data

	/// <summary>
	/// Raises the parsed end event.
	/// </summary>
	protected override bool OnParsed_End()
	{
		return ( true );
	}//OnParsed_End
}
