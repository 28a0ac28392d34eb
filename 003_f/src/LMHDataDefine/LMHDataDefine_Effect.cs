/*
 * Condition data read from tables, plus a live instance that pairs it with its own elapsed-time
 * value.
 */
using UnityEngine;

namespace LMHDataDefine
{
	public class cConditionData
	{
		public eCondition m_CONDITION;
		public float m_CONDITION_PROB;
		public float m_CONDITION_VALUE;
		public float m_TIMER;
	}

	public class cConditionInstance
	{
		public cConditionData m_ConditionData;
		
		public float m_fTime;
	}
}
