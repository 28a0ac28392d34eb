/*
 * Loads skill rows from a CSV table through the base class's parse callbacks and answers lookups
 * on them. OnParsed_ColumnRow checks the table size and creates the list. OnParsed_HeaderColumns
 * compares header names by position. OnParsed_Data turns each row into an LMHSkillData by fixed
 * column index and appends it. m_listSkillData stays null until OnParsed_ColumnRow succeeds, so
 * every lookup method needs a loaded table first. Lookups are linear scans in file order.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 스킬 데이터 테이블.
/// </summary>
public class LMHDataTable_Skill : LMHDataTable_CSV
{
	/// <summary>
	/// LMH skill data.
	/// </summary>
	public class LMHSkillData
	{
		public uint						m_ID;					// 스킬 ID
		public uint						m_GROUP_ID;				// (업레드용)그룹 ID
		public string					m_NAME;					// 스킬 이름
		public uint						m_EFFECT_MISSILE;		// 투사체 이펙트
		public uint						m_EFFECT_BURST;			// 터지는 이펙트
		public uint						m_EFFECT_CONDITION;		// 상태이상 이펙트
		public LMHDataDefine.eMotion	m_MOTION;				// 공격모션
		public int						m_RANGE;				// 공격 유효 거리
		public int						m_RADIUS;				// 스킬 범위
		public int						m_MAXTARGET;			// 타겟 최대 수
		public int						m_COOLTIME;				// 쿨다운 시간
		public LMHDataDefine.eSkillTarget	m_TARGET;			// 타겟
		public LMHDataDefine.eSkillType		m_TYPE;				// 타입
		public int						m_GRADE;				// 레벨
		public bool						m_ENABLE_LEARN;			// 스킬 배우기 가능 여부
		public int						m_PREV_SKL;				// 이전 스킬 레벨
		public int						m_NEXT_SKL;				// 다음 스킬 레벨
		public int						m_LEVEL;				// 조건 레벨
		public int						m_CRYSTAL;				// 결정 개수
		public int						m_BOOK;					// 스킬북 개수
		public LMHDataDefine.eElemental		m_ELEMENTAL;		// 공격속성
		public int						m_DAMAGE_MIN;			// 최소 데미지
		public int						m_DAMAGE_MAX;			// 최대 데미지
		public LMHDataDefine.cConditionData m_Condition;		// 상태이상 (중독, 화상)

		/// <summary>
		/// Gets the random damage.
		/// </summary>
		/// <returns>The random damage.</returns>
		public int GetRandomDamage()
		{
			// The int overload of UnityEngine.Random.Range excludes its upper bound, so the +1
			// lets m_DAMAGE_MAX itself be rolled; with min 10 and max 12 the result is 10, 11 or
			// 12.
			return ( UnityEngine.Random.Range( m_DAMAGE_MIN, m_DAMAGE_MAX + 1 ) );
		}
	}//LMHSkillData

	private List<LMHSkillData>			m_listSkillData;

	/// <summary>
	/// Position matters: index i here must match the column index read in OnParsed_Data. Column 13
	/// "enable_learn" feeds m_ENABLE_LEARN, and column 14 "step" feeds m_GRADE, even though the
	/// fields are declared in a different order.
	/// </summary>
	private string[]	m_aHeaderColumns_Need		= {
														"skill_id",
														"group_id",
														"skill_name",
														"effect_missile",
														"effect_burst",
														"effect_condition",
														"motion",
														"skill_range",
														"radius",
														"maxtarget",
														"cooltime",
														"skill_target",
														"skill_type",
														"enable_learn",
														"step",
														"prev_skl",
														"next_skl",
														"level",
														"crystal",
														"book",
														"elemental",
														"damage_min",
														"damage_max",
														"condition",
														"condition_prob",
														"condition_value",
														"condition_timer",
													};

	public LMHDataTable_Skill()
	{
	}

	public LMHSkillData GetSkillData( uint uiID )
	{
		// List.Find scans from the start, so with duplicate IDs the first row wins; it returns
		// null when no row matches.
		return ( m_listSkillData.Find(
					obj => ( obj.m_ID == uiID ) ) );
	}//GetSkillData

	public uint FindGroupID( uint uiSkillID )
	{
		LMHSkillData	skillData;

		// An unknown skill ID yields 0, which callers cannot tell apart from a row whose group ID
		// is really 0.
		skillData = GetSkillData( uiSkillID );
		if ( skillData != null )
		{
			return ( skillData.m_GROUP_ID );
		}

		return ( 0 );
	}//FindGroupID

	public LMHSkillData DebugGetSkillDataNextOf( uint uiID )
	{
		// Steps forward from the given skill and wraps to index 0 at the end, skipping passive
		// skills and any skill in the same group as the start. For example, groups [A active, A
		// passive, B passive, C active] starting at index 0 skip 1 and 2 and return index 3.
		int curIndex = m_listSkillData.FindIndex(
								obj => ( obj.m_ID == uiID ) );
		int nextIndex = curIndex;
		while ( true )
		{
			++nextIndex;
			if ( nextIndex >= m_listSkillData.Count ) nextIndex = 0;

			if ( LMHDataDefine.eSkillType.Passive == m_listSkillData[nextIndex].m_TYPE ) continue;
			if ( m_listSkillData[curIndex].m_GROUP_ID == m_listSkillData[nextIndex].m_GROUP_ID ) continue;

			break;
		}

		return ( m_listSkillData[nextIndex] );
	}//DebugGetSkillDataNextOf

	public uint GetSkillIDBySkillName( string strSkillName )
	{
		int nIndex;

		// Both sides are lowered, so the name match ignores case; the first matching row wins.
		strSkillName = strSkillName.ToLower();
		nIndex = m_listSkillData.FindIndex(
							obj => ( obj.m_NAME.ToLower() == strSkillName ) );

		if ( nIndex < 0 )
		{
			// A missing name is logged, and 0 is returned in place of an ID.
			Debug.LogError( m_strTableName + "에 " + strSkillName + " 정보가 없습니다." );
			return ( 0 );
		}

		return ( m_listSkillData[nIndex].m_ID );
	}//GetSkillIDBySkillName

	protected override bool OnParsed_ColumnRow()
	{
		// m_nColumn and m_nRow come from the base parser; extra columns beyond the required count
		// are allowed. At least one row, the header, must exist.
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

		// The list is created fresh here, so each successful parse replaces any earlier data.
		m_listSkillData = new List<LMHSkillData>();

		return ( true );
	}//OnParsed_ColumnRow

	/// <summary>
	/// Raises the parsed header columns event.
	/// </summary>
	/// <param name="strHeaderColumns">String header columns.</param>
	protected override bool OnParsed_HeaderColumns( string[] strHeaderColumns )
	{
		// Each mismatched position is reported separately through LoadError, but the method still
		// returns true, so parsing goes on.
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
		LMHSkillData	skillData = new LMHSkillData();

		string			strErrorColumn = string.Empty;

		// Every getter shares one strErrorColumn by ref, so all of a row's columns are read before
		// the single error check below.
		skillData.m_ID					= getUInt32Value(	strDataColumns,		0, nRow, ref strErrorColumn );
		skillData.m_GROUP_ID			= getUInt32Value(	strDataColumns,		1, nRow, ref strErrorColumn );
		skillData.m_NAME				= getStrValue(		strDataColumns,		2, nRow, ref strErrorColumn );
		skillData.m_EFFECT_MISSILE		= getUInt32Value(	strDataColumns,		3, nRow, ref strErrorColumn );
		skillData.m_EFFECT_BURST		= getUInt32Value(	strDataColumns,		4, nRow, ref strErrorColumn );
		skillData.m_EFFECT_CONDITION	= getUInt32Value(	strDataColumns,		5, nRow, ref strErrorColumn );
		skillData.m_MOTION				= getEnumValue<LMHDataDefine.eMotion>(		strDataColumns,	6, nRow, ref strErrorColumn );
		skillData.m_RANGE				= getIntValue(		strDataColumns,		7, nRow, ref strErrorColumn );
		skillData.m_RADIUS				= getIntValue(		strDataColumns,		8, nRow, ref strErrorColumn );
		skillData.m_MAXTARGET			= getIntValue(		strDataColumns,		9, nRow, ref strErrorColumn );
		skillData.m_COOLTIME			= getIntValue(		strDataColumns,		10, nRow, ref strErrorColumn );
		skillData.m_TARGET				= getEnumValue<LMHDataDefine.eSkillTarget>(			strDataColumns,	11, nRow, ref strErrorColumn );
		skillData.m_TYPE				= getEnumValue<LMHDataDefine.eSkillType>(			strDataColumns,	12, nRow, ref strErrorColumn );
		skillData.m_ENABLE_LEARN		= getBoolValue(		strDataColumns,		13, nRow, ref strErrorColumn );
		skillData.m_GRADE				= getIntValue(		strDataColumns,		14, nRow, ref strErrorColumn );
		skillData.m_PREV_SKL			= getIntValue(		strDataColumns,		15, nRow, ref strErrorColumn );
		skillData.m_NEXT_SKL			= getIntValue(		strDataColumns,		16, nRow, ref strErrorColumn );
		skillData.m_LEVEL				= getIntValue(		strDataColumns,		17, nRow, ref strErrorColumn );
		skillData.m_CRYSTAL				= getIntValue(		strDataColumns,		18, nRow, ref strErrorColumn );
		skillData.m_BOOK				= getIntValue(		strDataColumns,		19, nRow, ref strErrorColumn );
		skillData.m_ELEMENTAL			= getEnumValue<LMHDataDefine.eElemental>(			strDataColumns,	20, nRow, ref strErrorColumn );
		skillData.m_DAMAGE_MIN			= getIntValue(		strDataColumns,		21, nRow, ref strErrorColumn );
		skillData.m_DAMAGE_MAX			= getIntValue(		strDataColumns,		22, nRow, ref strErrorColumn );

		// Each row gets its own condition object, filled from columns 23–26.
		skillData.m_Condition					= new LMHDataDefine.cConditionData();
		skillData.m_Condition.m_CONDITION		= getEnumValue<LMHDataDefine.eCondition>(			strDataColumns,	23, nRow, ref strErrorColumn );
		skillData.m_Condition.m_CONDITION_PROB	= getFloatValue(	strDataColumns,		24, nRow, ref strErrorColumn );
		skillData.m_Condition.m_CONDITION_VALUE = getFloatValue(	strDataColumns,		25, nRow, ref strErrorColumn );
		skillData.m_Condition.m_TIMER			= getFloatValue(	strDataColumns,		26, nRow, ref strErrorColumn );

		// The range is kept at a minimum of 1: a stored 0 or -5 becomes 1.
		if ( skillData.m_RANGE <= 0 )
		{
			skillData.m_RANGE = 1;
		}

		// The row is still added after an error is logged, so a bad row stays in the table with
		// whatever values the getters returned.
		if ( strErrorColumn.Length > 0 )
		{
			LoadError( "컬럼명[" + strErrorColumn );
		}

		m_listSkillData.Add( skillData );

		return ( true );
	}//OnParsed_Data

	/// <summary>
	/// Raises the parsed end event.
	/// </summary>
	protected override bool OnParsed_End()
	{
		// No work is needed after the last row, so parsing finishes successfully.
		return ( true );
	}//OnParsed_End
}
