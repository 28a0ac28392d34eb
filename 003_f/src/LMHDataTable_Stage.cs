using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 스테이지 데이터 테이블.
/// </summary>
public class LMHDataTable_Stage : LMHDataTable_CSV
{
	/// <summary>
	/// LMH stage data.
	/// </summary>
	public class LMHStageData
	{
		public int				m_ID;				// 스테이지 ID
		public int				m_PASS;				// 언제 통과되었는지
		public int				m_KEY;				// 다음 스테이지를 여는 키
		public int				m_MAP_NO;			// 맵번호
		public int				m_DIVIDE_X;			// 시작지점이 될 구역의 첫번째 인덱스 X
		public int				m_DIVIDE_Y;			// 시작지점이 될 구역의 첫번째 인덱스 Y
		public string			m_BOSS;				// 보스유닛 이름
		public int				m_BOSS_LEVEL;		// 보스유닛 레벨
		public int				m_UNIT_GROUP;		// 유닛 그룹
		public int				m_START_ZONE;		// 시작지역
		public int				m_LEVEL;			// 클리어하기 필요한 레벨
		public int				m_MANA;				// 테마곡
		public int				m_MAIN_REWARD;		// 보상 아이템 리스트
		public int				m_BONUS_CRYSTAL;	// 보상 결정 개수
	}//LMHStageData

	private List<LMHStageData>			m_listStageData;

	private string[]	m_aHeaderColumns_Need		= {
														"stage_id",
														"pass",
														"key",
														"map_no",
														"divide_X",
														"divide_Y",
														"boss",
														"boss_level",
														"unit_group",
														"start_zone",
														"level",
														"mana",
														"main_reward",
														"bonus_crystal",
													};

	public LMHDataTable_Stage()
	{
	}

	/// <summary>
	/// Gets the stage data.
	/// </summary>
	/// <returns>The stage data.</returns>
	/// <param name="nID">N I.</param>
	public LMHStageData GetStageData( int nID )
	{
		return ( m_listStageData.Find(
					obj => ( obj.m_ID == nID ) ) );
	}//GetStageData

	/// <summary>
	/// Rejects the file if it has fewer columns than required or no header row; returning false
	/// stops parsing.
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

		m_listStageData = new List<LMHStageData>();

		return ( true );
	}//OnParsed_ColumnRow

	/// <summary>
	/// Raises the parsed header columns event.
	/// </summary>
	/// <param name="strHeaderColumns">String header columns.</param>
	protected override bool OnParsed_HeaderColumns( string[] strHeaderColumns )
	{
		// Reports every misplaced header name but still returns true, so parsing goes on with
		// positional reads.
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
		LMHStageData		stageData = new LMHStageData();

		string			strErrorColumn = string.Empty;
		
		// Each getter appends a failing column's name to strErrorColumn; all failures in the row
		// are reported in one message.
		stageData.m_ID				= getIntValue(		strDataColumns,		0, nRow, ref strErrorColumn );
		stageData.m_PASS			= getIntValue(		strDataColumns,		1, nRow, ref strErrorColumn );
		stageData.m_KEY				= getIntValue(		strDataColumns,		2, nRow, ref strErrorColumn );
		stageData.m_MAP_NO			= getIntValue(		strDataColumns,		3, nRow, ref strErrorColumn );
		stageData.m_DIVIDE_X		= getIntValue(		strDataColumns,		4, nRow, ref strErrorColumn );
		stageData.m_DIVIDE_Y		= getIntValue(		strDataColumns,		5, nRow, ref strErrorColumn );
		stageData.m_BOSS			= getStrValue(		strDataColumns,		6, nRow, ref strErrorColumn );
		stageData.m_BOSS_LEVEL		= getIntValue(		strDataColumns,		7, nRow, ref strErrorColumn );
		stageData.m_UNIT_GROUP		= getIntValue(		strDataColumns,		8, nRow, ref strErrorColumn );
		stageData.m_START_ZONE		= getIntValue(		strDataColumns,		9, nRow, ref strErrorColumn );
		stageData.m_LEVEL			= getIntValue(		strDataColumns,		10, nRow, ref strErrorColumn );
		stageData.m_MANA			= getIntValue(		strDataColumns,		11, nRow, ref strErrorColumn );
		stageData.m_MAIN_REWARD		= getIntValue(		strDataColumns,		12, nRow, ref strErrorColumn );
		stageData.m_BONUS_CRYSTAL	= getIntValue(		strDataColumns,		13, nRow, ref strErrorColumn );

		// The row is kept even when some cells failed to parse.
		if ( strErrorColumn.Length > 0 )
		{
			LoadError( "컬럼명[" + strErrorColumn );
		}

		m_listStageData.Add( stageData );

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
