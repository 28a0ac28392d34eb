/*
 * Makes a character idle around an origin point by alternating random waits with short walks. Each
 * tick counts down a timer; when it runs out, a new point is picked and a walk command is issued.
 * A walk-finished or physics-sleeping event during a walk starts the next wait, and stun forces
 * waiting.
 */
using System;
using UnityEngine;


public class LMHControllerState_Wander : LMHControllerState
{
	enum eWanderState
	{
		None,
		Wait,
		Walk,
	};

	private Vector3 m_vecOriginPosition;
	/// <summary>
	/// The patrol range scaled by the battle's one-meter unit; single steps use a separate span of
	/// 100 to 250.
	/// </summary>
	private float m_fWanderRangeRadius;
	private float m_fWanderRangeRadius_OneTime_Min;
	private float m_fWanderRangeRadius_OneTime_Max;

	private eWanderState m_State;

	private Vector3 m_vecCurrentWanderPoint;
	private float m_fWaitTime;

	public override string GetDebugMsg()
	{
		return "Wander[" + m_State.ToString();
	}

	protected override void initializeState()
	{
		m_controllerStateType = eControllerStateType.Wander;

		ResetSpawnPosition();
		m_State = eWanderState.None;
		m_vecCurrentWanderPoint = m_vecOriginPosition;
		m_fWaitTime = 0.0f;
	}

	/// <summary>
	/// Captures the current position as the new origin; the enemy controller calls it after a
	/// respawn.
	/// </summary>
	public void ResetSpawnPosition()
	{
		m_vecOriginPosition = getPosition();

		m_fWanderRangeRadius = getCharacter().PatrolRange * LMHBattle.m_OneMeter;
		m_fWanderRangeRadius_OneTime_Min = 100;
		m_fWanderRangeRadius_OneTime_Max = 250;
	}

	public override void OnBegin(eControllerStateType prevState)
	{
		doWait();
	}
	public override void OnEnd(eControllerStateType nextState)
    {

    }

	
	private void makeNextTargetPosition()
	{
		// Outside the leash, for example 400 away with a 300 radius, the walk goes straight back
		// to the origin.
		if ((m_vecOriginPosition - getPosition()).magnitude > m_fWanderRangeRadius)
		{
			m_vecCurrentWanderPoint = m_vecOriginPosition;
			return;
		}

		Vector3 vecTarget = Vector3.zero;
		int iTryCount = 0;
		while (true)
		{
			float fAngle = UnityEngine.Random.value * (float)Math.PI * 2.0f;
			vecTarget.x = Mathf.Cos(fAngle);
			vecTarget.y = Mathf.Sin(fAngle);
			vecTarget.z = 0.0f;

			m_vecCurrentWanderPoint = getPosition() + vecTarget * UnityEngine.Random.Range(m_fWanderRangeRadius_OneTime_Min, m_fWanderRangeRadius_OneTime_Max);

			// This call may move the candidate point to a free spot. The point is accepted only if
			// it then lies within the radius, with up to 101 tries before falling back to the
			// origin.
			LMHBattle.Instance.FindNoBGObjectPosition(getPosition(), getCharacter().GetRadius(), ref m_vecCurrentWanderPoint);

			if ((m_vecOriginPosition - m_vecCurrentWanderPoint).magnitude <= m_fWanderRangeRadius)
				break;

			++iTryCount;
			if (iTryCount > 100)
			{
				Debug.LogError(getCharacter().name + " : 这个怪物的原地活动范围内，不可能刷新出来怪站立的位置。只能让它停留在它的刷新点位置。");
				m_vecCurrentWanderPoint = m_vecOriginPosition;
				break;
			}
		}
	}

	public override void OnTick()
	{
		// Stun resets to Wait with a zero timer, so the first tick after the stun ends starts a
		// walk at once.
		if (getCharacter().IsInStunState())
		{
			m_State = eWanderState.Wait;
			m_fWaitTime = 0.0f;
			return;
		}

		switch (m_State)
		{
			case eWanderState.Wait:
				{
					m_fWaitTime -= Time.deltaTime;
					if (m_fWaitTime <= 0.0f)
					{
						m_fWaitTime = 0.0f;
						doWalk();
					}
				}
				break;

			// The walk timer acts as a 5-second limit: if no finish event arrives in time, a fresh
			// point is chosen.
			case eWanderState.Walk:
				{
					m_fWaitTime -= Time.deltaTime;
					if (m_fWaitTime <= 0.0f)
					{
						m_fWaitTime = 0.0f;
						doWalk();
					}
				}
				break;
		}
	}

	public override void OnControllerEventState(LMHControllerEvent controllerEvent)
	{
		switch (controllerEvent.m_ControllerEventType)
		{
			case LMHControllerEvent.eControllerEventType.WalkFinished:
				if (m_State == eWanderState.Walk)
				{
					doWait();
				}
				break;

			case LMHControllerEvent.eControllerEventType.PhysicsSleeping:
				if (m_State == eWanderState.Walk)
				{
					Debug.Log("Wander : On PhysicsSleeping.");
					doWait();
				}
				break;
		}
	}

	private void doWait()
	{
		m_State = eWanderState.Wait;
		m_fWaitTime = UnityEngine.Random.Range(0.0f, 2.0f);
		getCharacter().CommandWait();
	}
	private void doWalk()
	{
		m_State = eWanderState.Walk;
		makeNextTargetPosition();
		getCharacter().CommandWalkTo(m_vecCurrentWanderPoint);
		m_fWaitTime = 5.0f;
	}
}
