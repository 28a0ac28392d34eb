/*
 * Plain holder for one character's combat stats (health, range, sight, defences, attack bounds and
 * damage, speeds, critical), all zeroed on creation.
 */
using UnityEngine;

public class LMHCharacterBaseData
{
	public int
		m_HP, m_RANGE, m_SIGHT, m_DEF, m_MDEF, m_ATK_MIN, m_ATK_MAX, 
		m_ATK_DMG;
	
	public float
		m_ATK_SPD, m_MOV_SPD, m_CRITICAL;

	public LMHCharacterBaseData()
	{
		ClearValues();
	}

	public void ClearValues()
	{
		m_HP = 0; m_RANGE = 0; m_SIGHT = 0; m_DEF = 0; m_MDEF = 0; m_ATK_MIN = 0; m_ATK_MAX = 0;
		m_ATK_SPD = 0.0f; m_MOV_SPD = 0.0f; m_CRITICAL = 0.0f; m_ATK_DMG = 0;
	}
}
