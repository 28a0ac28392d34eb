/*
 * Death state: plays the death animation, disables the collider, then counts down to respawn. A
 * failed CommandRespawn is retried every second, and from the 20th retry on it is called with
 * true. For the player in boss mode, the boss UI gets the remaining time and a respawn notice.
 */
using UnityEngine;

public class LMHCharacterState_Death : LMHCharacterState
{
	float m_fRespawnTime;
	int m_nRetryCount;
	
	public LMHCharacterState_Death()
	{
	}
	
	protected override void	initializeState()
	{
		m_characterStateType = eCharacterStateType.Death;
	}
	
	public override void OnBegin(eCharacterStateType prevStateType)
	{
		getAnimation().SetAnimation(false, LMHCharacterAnimation.eAnimation.death);
		getRigidbody2D().isKinematic = true;
		// Turned back on in OnEnd.
		getCharacter().collider2D.enabled = false;
		
		getCharacter().PlaySound_Death();
		
		m_fRespawnTime = 5f;
		m_nRetryCount = 0;
		
		if(getCharacter().m_IsPlayer)
		{
			// Just under 11 s, so the boss-UI countdown, which starts below 10 s, appears about a
			// second after death.
			m_fRespawnTime = 11f-0.001f;
		}
	}
	
	public override void OnEnd(eCharacterStateType nextStateType)
	{
		getCharacter().collider2D.enabled = true;
	}
		
	public override void OnTick()
	{
		m_fRespawnTime -= Time.deltaTime;
		if(m_fRespawnTime <= 0f)
		{
			if(!getCharacter().CommandRespawn(m_nRetryCount >= 20))
			{
				m_fRespawnTime = 1f;
				m_nRetryCount++;
			}
			else
			{
				if(getCharacter().m_IsPlayer)
				{
					if(LMHBattle.Instance.IsInBossMode())
					{
						LMHBattle.Instance.m_BattleUI_Boss.PlayerRespawned();
					}
				}
			}
		}
		else
		{
			if(getCharacter().m_IsPlayer)
			{
				if(LMHBattle.Instance.IsInBossMode())
				{
					if(m_fRespawnTime < 10f)
					{
						LMHBattle.Instance.m_BattleUI_Boss.SetPlayerDead(m_fRespawnTime);
					}
				}
			}
		}
	}
}
