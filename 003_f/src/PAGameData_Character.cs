/*
 * Keeps one character's hunting state. Server-supplied hunting and mana baselines are projected
 * forward to the current server time, and separate display values are animated toward the results
 * for the UI. SetHuntingInfo or SetHuntingInfoForTourMode sets the baselines, and CalcCurrentPoint
 * derives HuntingPoint, ManaPoint, AdditionalTam and the mana recharge time from them. MyTick runs
 * that calculation and then the display interpolation each frame. Gains go through
 * AddAdditionalHuntingPoint or OnNotifyNpcDeath, which restart the hunting-point animation and,
 * for the account's last selected character, report the gain to LMHBattle.
 */
using UnityEngine;
using System;

// 아카 캐릭터
public class PAGameData_Character
{
	public PAGameData_Account m_OwnerAccount;

	// 랑머 사냥에서 사용하는 캐릭터 데이터

	// 외부접근
	public dranotra.ArcaCharacter arcaCharacter { get { return this.m_ArcaCharacter; } }
	public bool IsTourCharacter { get; private set; }
	public float TeleportCoolTime { get; private set; }
	
	public ulong HuntingPoint { get; private set; }
	public uint ManaPoint { get; private set; }
	public ulong AdditionalTam { get; private set; }
	public int PerfectGemCount { get; private set; }

	/// <summary>
	/// Display values trail the real values and are moved toward them by CalcDisplayPoint, so the
	/// UI counts up instead of jumping.
	/// </summary>
	public ulong DisplayHuntingPoint { get; private set; }
	public uint DisplayManaPoint { get; private set; }
	public ulong DisplayAdditionalTam { get; private set; }
	/// <summary>
	/// Seconds until mana reaches the account grade maximum, rounded up and recomputed by
	/// CalcCurrentPoint.
	/// </summary>
	public uint RemainSeconds_ChargeManaPoint { get; private set; }

	// 로컬
	private dranotra.ArcaCharacter m_ArcaCharacter;
	
	// 서버 포인트, 초당 누적, 즉시 추가 포인트
	private ulong m_nServerHuntingPoint;
	private uint m_nServerManaPoint;
	/// <summary>
	/// Points gained locally since the last server update. They are added on top of the time-based
	/// total and cleared whenever server info arrives.
	/// </summary>
	private ulong m_ulAdditionalHuntingPoint;
	/// <summary>
	/// Read by ResetDisplayHuntingPoint to build a capped catch-up animation, then cleared there.
	/// </summary>
	private ulong m_uiBossReward;

	/// <summary>
	/// Moment the server baselines were evaluated; CalcCurrentPoint counts elapsed seconds from
	/// here.
	/// </summary>
	private DateTime m_ServerEvaluationTime = DateTime.UtcNow;

	/// <summary>
	/// Each interpolation runs a 0..1 time from Start to End. While its flag is false, hunting
	/// display is left alone and mana display is checked for a new target.
	/// </summary>
	private bool m_bInterp_HuntingPoint = false;
	private float m_fInterpTime_HuntingPoint = 0.0f;
	private ulong m_uiInterp_Start_HuntingPoint;
	private ulong m_uiInterp_End_HuntingPoint;
	
	private bool m_bInterp_ManaPoint = false;
	private float m_fInterpTime_ManaPoint = 0.0f;
	private uint m_uiInterp_Start_ManaPoint;
	private uint m_uiInterp_End_ManaPoint;
	
	/// <summary>
	/// Resets derived, display and local values for a new character. The server baselines and
	/// evaluation time keep their earlier values until SetHuntingInfo or SetHuntingInfoForTourMode
	/// sets them.
	/// </summary>
	public void InitCharacter(dranotra.ArcaCharacter arcaCharacter)
	{
		this.IsTourCharacter = false;
		
		this.m_ArcaCharacter = arcaCharacter;
		
		this.m_ulAdditionalHuntingPoint = 0;

		this.HuntingPoint = 0;
		this.ManaPoint = 0;
		this.AdditionalTam = 0;
		this.PerfectGemCount = 0;
		
		
		this.DisplayHuntingPoint = 0;
		this.DisplayManaPoint = 0;
		this.DisplayAdditionalTam = 0;
		this.RemainSeconds_ChargeManaPoint = 0;
		this.m_uiBossReward = 0;
		this.TeleportCoolTime = 0.0f;
	}
	/// <summary>
	/// Builds a local placeholder character with fixed fields and a name from common text.
	/// IsTourCharacter is set after InitCharacter because InitCharacter clears it.
	/// </summary>
	public void InitTourCharacter()
	{
		dranotra.ArcaCharacter newTourCharacter = new dranotra.ArcaCharacter();
		newTourCharacter.arca_character_id = 0;
		newTourCharacter.world_id = 9999;
		newTourCharacter.name = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "jaktam");
		newTourCharacter.game_class = dranotra.ArcaCharacter.Class.KNIGHT;
		newTourCharacter.level = 10;
		newTourCharacter.gender = dranotra.ArcaCharacter.Gender.MALE;
		this.InitCharacter(newTourCharacter);
		this.IsTourCharacter = true;
	}
	
	public string GetCharacterSpriteName()
	{
		// For class value c and gender value g the suffix is 2c+g, so class 3 with gender 1 gives
		// LMH_character_7.
		return string.Format( "LMH_character_{0}", ((int)this.m_ArcaCharacter.game_class * 2 + (int)this.m_ArcaCharacter.gender) );
	}
	
	// 서버에서 온 정보로 갱신한다. [로그인] [프로필 수정]
	public void SetHuntingInfo(dranotra.HuntingInfo huntingInfo)
	{
		Debug.Log("Character ID=" + this.m_ArcaCharacter.arca_character_id.ToString());

		// Each field is applied only when the server marked it specified, so omitted fields keep
		// their previous values.
		if(huntingInfo.hunting_pointSpecified == true)
		{
			this.m_nServerHuntingPoint = huntingInfo.hunting_point;
			Debug.Log("Server HuntingPoint=" + this.m_nServerHuntingPoint.ToString() + " Server Tam=" + (this.m_nServerHuntingPoint/100).ToString() );
		}
		if(huntingInfo.mana_pointSpecified == true)
		{
			this.m_nServerManaPoint = huntingInfo.mana_point;
			Debug.Log("Server Manaing=" + this.m_nServerManaPoint.ToString() );
		}
		if(huntingInfo.last_evaluation_timeSpecified == true)
		{
			this.m_ServerEvaluationTime = PAGameDataManager.instance.UnixtimeToDatetime( huntingInfo.last_evaluation_time );
			Debug.Log("Server EvaluationTime=" + this.m_ServerEvaluationTime.ToString() );
		}

		// Local gains are cleared so totals restart from the newly received baseline.
		this.m_ulAdditionalHuntingPoint = 0;
		if(huntingInfo.perfect_gemsSpecified == true)
		{
			this.PerfectGemCount = (int)huntingInfo.perfect_gems;
			Debug.Log("Server PerfectGemCount=" + this.PerfectGemCount.ToString() );
		}
		this.CalcCurrentPoint();
	}
	
	public void SetHuntingInfoForTourMode()
	{
		PAGameDataManager.instance.ResetServerTime_TourMode();
		Debug.Log("SetHuntingInfoForTourMode");
		this.m_ulAdditionalHuntingPoint = 0;
		this.m_nServerHuntingPoint = 0;
		// Fixed mana baseline, which CalcCurrentPoint caps at the account grade maximum.
		this.m_nServerManaPoint = 1000000;
		this.m_ServerEvaluationTime = DateTime.UtcNow;
		this.CalcCurrentPoint();
	}
	
	public void AddAdditionalHuntingPoint(ulong ulHuntingPoint)
	{
		// The total must be recalculated before the display animation starts, because the
		// animation's end point is read from HuntingPoint.
		this.m_ulAdditionalHuntingPoint += ulHuntingPoint;
		this.CalcCurrentPoint();
		this.SetDisplayHuntingPoint_Additional(ulHuntingPoint); 
	}
	
	public uint GetLongestManaRechargeTime()
	{
		// Cleared first so the method returns 0 when CalcCurrentPoint exits early without network
		// config.
		RemainSeconds_ChargeManaPoint = 0;
		CalcCurrentPoint();
		return RemainSeconds_ChargeManaPoint;
	}
	
	// 다른 곳에서 호출, 현재 포인트 계산
	public void CalcCurrentPoint()
	{
		// Without network config nothing is recomputed, and all derived values keep their last
		// results.
		if(PANetwork.Instance == null || PANetwork.Instance.GetHuntingConfig() == null)
		{ 
			return;
		}

		// 서버의 마지막 지표시간과 현재 시간을 비교해서 현재 점수를 계산한다.
		DateTime nowServer = PAGameDataManager.instance.CurrentServerTime;
		TimeSpan timeElapsed = nowServer - this.m_ServerEvaluationTime;
		int nElapsedSeconds = (int)timeElapsed.TotalSeconds;
		// A server time earlier than the evaluation time counts as zero elapsed seconds, so points
		// never drop below the baseline.
		if(nElapsedSeconds < 0)
		{
			nElapsedSeconds = 0;
		}

		// 시간에 따라 누적된 사냥 포인트 + 추가 사냥 포인트
		this.HuntingPoint = this.m_nServerHuntingPoint + ((ulong)nElapsedSeconds * PANetwork.Instance.GetHuntingConfig().hunting_point_per_second);
		// Each 1,000,000 hunting points counts as one AdditionalTam below, so 2,450,000 points
		// give 2.
		this.HuntingPoint = this.HuntingPoint + this.m_ulAdditionalHuntingPoint;

		// 시간에 따라 누적된 마나 포인트
		this.ManaPoint = this.m_nServerManaPoint + ((uint)nElapsedSeconds * PANetwork.Instance.GetHuntingConfig().mana_point_per_second);
		
		// 사냥 포인트로 계산된 탐
		this.AdditionalTam = this.HuntingPoint / 1000000;
		
		// 최대 마나 보다 크면 최대 마나로 변경
		if(this.ManaPoint > this.m_OwnerAccount.AccountGrade.max_mana_point)
		{
			this.ManaPoint = this.m_OwnerAccount.AccountGrade.max_mana_point;
		}
		
		// Rounded-up division: with max 100, mana 95 and 2 per second, (100 - 95 + 2 - 1) / 2 = 3
		// seconds. Capping ManaPoint first keeps max minus ManaPoint from wrapping below zero.
		this.RemainSeconds_ChargeManaPoint = (( this.m_OwnerAccount.AccountGrade.max_mana_point 
			                                    - this.ManaPoint 
			                                    + PANetwork.Instance.GetHuntingConfig().mana_point_per_second 
			                                    - 1 
			                                )/PANetwork.Instance.GetHuntingConfig().mana_point_per_second);
		
		// 텔레포트 쿨타임
		if(this.TeleportCoolTime > 0.0f)
		{
			// Every call subtracts one frame's deltaTime. Calls from SetHuntingInfo or
			// GetLongestManaRechargeTime advance the cooldown too, not just MyTick.
			this.TeleportCoolTime = this.TeleportCoolTime - UnityEngine.Time.deltaTime;
			if(this.TeleportCoolTime < 0.0f)
			{
				this.TeleportCoolTime = 0.0f;
			}
		}
	}
	
	// 매 프레임 호출됨 - 마을
	private void CalcDisplayPoint()
	{
		// 표시될 마나 포인트를 보간한다.
		if(this.m_bInterp_ManaPoint == true)
		{
			// Speed 4 finishes a mana animation in about a quarter second; the hunting animation
			// below uses speed 2, about half a second.
			this.m_fInterpTime_ManaPoint += UnityEngine.Time.deltaTime * 4.0f;
			if(this.m_fInterpTime_ManaPoint >= 1.0f)
			{
				this.m_fInterpTime_ManaPoint = 1.0f;
				this.m_bInterp_ManaPoint = false;
			}
			
			// Computed in float so a falling value gives a negative weight instead of wrapping the
			// unsigned difference.
			float fWeight = (float)this.m_uiInterp_End_ManaPoint - (float)this.m_uiInterp_Start_ManaPoint;
			this.DisplayManaPoint = (uint)((float)this.m_uiInterp_Start_ManaPoint + this.m_fInterpTime_ManaPoint * fWeight);
			if(this.DisplayManaPoint > m_OwnerAccount.AccountGrade.max_mana_point)
			{
				this.DisplayManaPoint = m_OwnerAccount.AccountGrade.max_mana_point;
			}
		}
		else 
		{
			// A new target only starts an animation; the shown value first moves on the next
			// frame.
			if(this.DisplayManaPoint != this.ManaPoint)
			{
				this.m_bInterp_ManaPoint = true;
				this.m_fInterpTime_ManaPoint = 0.0f;
				this.m_uiInterp_Start_ManaPoint = this.DisplayManaPoint;
				this.m_uiInterp_End_ManaPoint = this.ManaPoint;
			}
		}

		// 사냥 포인트 변화를 보간한다.
		if(this.m_bInterp_HuntingPoint == true)
		{
			
			// 몹 사냥으로 인해서 DisplayHuntingPoint 가 서서히 채워지는 연출을 한다.
			this.m_fInterpTime_HuntingPoint += UnityEngine.Time.deltaTime * 2.0f;
			if(this.m_fInterpTime_HuntingPoint >= 1.0f)
			{
				this.m_fInterpTime_HuntingPoint = 1.0f;
				this.m_bInterp_HuntingPoint = false;

				// The shown whole-unit count changes only when the animation ends, after the bar
				// has finished filling.
				this.DisplayAdditionalTam = this.AdditionalTam;
			}
			float fWeight = (float)this.m_uiInterp_End_HuntingPoint - (float)this.m_uiInterp_Start_HuntingPoint;
			this.DisplayHuntingPoint = (ulong)((float)this.m_uiInterp_Start_HuntingPoint + this.m_fInterpTime_HuntingPoint * fWeight);
		}
	}

	// 몬스터를 잡으면 탐 추가 연출 보간율을 가져온다.
	public float GetInterpTime_HuntingPoint()
	{
		// Reports 0 when no hunting animation runs, so callers can read it every frame.
		if(this.m_bInterp_HuntingPoint == true)
		{
			return this.m_fInterpTime_HuntingPoint;
		}
		return 0.0f;
	}
	
	// 매 프레임 호출됨 - 마을
	public void MyTick()
	{
		// Order matters: the display step animates toward the values just computed.
		this.CalcCurrentPoint();
		this.CalcDisplayPoint();
	}
	
	public void ElapsedSeconds(int nElapsedSeconds)
	{
		// Characters with no activation time are unlimited and are left unchanged.
		if( !this.m_ArcaCharacter.activation_remain_timeSpecified )
			return;
		
		// Counts down and stops at 0: 100 left minus 30 elapsed gives 70, and minus 150 gives 0.
		if(this.m_ArcaCharacter.activation_remain_time > (uint)nElapsedSeconds)
		{
			this.m_ArcaCharacter.activation_remain_time = this.m_ArcaCharacter.activation_remain_time - (uint)nElapsedSeconds;
		}
		else
		{
			this.m_ArcaCharacter.activation_remain_time = 0;
		}
	}
	
	public bool IsExpiredCharacter()
	{
		// A tour character never expires; others expire only once a specified activation time
		// reaches 0.
		if(this.IsTourCharacter == true)
		{
			return false;
		}
		
		if( this.m_ArcaCharacter.activation_remain_timeSpecified ) {
			if(this.m_ArcaCharacter.activation_remain_time == 0)
				return true;
		}
		
		return false;
	}
	
	public void AdjustDisplayHuntingPoint()
	{
		// Keeps only the part below 1,000,000 that has not yet become a whole AdditionalTam, so
		// 2,450,000 becomes 450,000.
		this.DisplayHuntingPoint = this.DisplayHuntingPoint%1000000;
		this.DisplayAdditionalTam = this.AdditionalTam;
	}
	
	public void ResetDisplayHuntingPoint()
	{
		// Snaps the mana and whole-unit displays to current values. Hunting points either snap too
		// or start a catch-up animation built from m_uiBossReward.
		this.m_bInterp_ManaPoint = false;
		this.DisplayManaPoint = this.ManaPoint;
		this.DisplayAdditionalTam = this.AdditionalTam;

		// 아직 누적이 없는 경우
		if(m_uiBossReward == 0)
		{
			this.m_bInterp_HuntingPoint = false;
			this.DisplayHuntingPoint  = this.HuntingPoint;
			return;
		}
		
		this.m_bInterp_HuntingPoint = true;
		this.m_fInterpTime_HuntingPoint = 0.0f;

		ulong uiTempPoint;

		// Example with a reward of 2,500,000: end = HuntingPoint + 3,000,000, and the reward
		// becomes 2,000,000 + 500,000. The bar then runs from HuntingPoint + 500,000 to
		// HuntingPoint + 3,000,000. With 5,300,000 both whole parts are capped, giving 3,000,000
		// and 2,300,000, so the animation never spans more than three units.
		uiTempPoint = ((m_uiBossReward / 1000000) + 1) * 1000000;
		if(uiTempPoint >= 4000000)
		{
			uiTempPoint = 3000000;
		}
		this.m_uiInterp_End_HuntingPoint = this.HuntingPoint + uiTempPoint; 

		uiTempPoint = ((m_uiBossReward / 1000000)) * 1000000;
		if(uiTempPoint >= 3000000)
		{
			uiTempPoint = 2000000;
		}
		m_uiBossReward = uiTempPoint + (m_uiBossReward % 1000000);
 
		this.m_uiInterp_Start_HuntingPoint = this.m_uiInterp_End_HuntingPoint - m_uiBossReward;
		// Cleared so a second call snaps instead of replaying the same reward.
		m_uiBossReward = 0;
	}
	
	public void SetDisplayHuntingPoint()
	{
		// Animates from what is shown now to the current total. The gain passed to ShowGetTam is
		// that gap, so it includes any earlier gain still being animated.
		this.m_bInterp_HuntingPoint = true;
		this.m_fInterpTime_HuntingPoint = 0.0f;
		this.m_uiInterp_Start_HuntingPoint = this.DisplayHuntingPoint;
		this.m_uiInterp_End_HuntingPoint = this.HuntingPoint;

		// Only the account's last selected character reports the gain, and only while a battle
		// instance exists.
		if( PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter() == this )
		{

		if(LMHBattle.Instance != null)
LMHBattle.Instance.ShowGetTam((int)(this.m_uiInterp_End_HuntingPoint - this.m_uiInterp_Start_HuntingPoint));

		}
	}
	
	public void SetDisplayHuntingPoint_Additional(ulong ulHuntingPoint)
	{
		this.m_bInterp_HuntingPoint = true;
		this.m_fInterpTime_HuntingPoint = 0.0f;
		this.m_uiInterp_Start_HuntingPoint = this.DisplayHuntingPoint;
		this.m_uiInterp_End_HuntingPoint = this.HuntingPoint;
		
		if( PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter() == this )
			{

				if(LMHBattle.Instance != null)
LMHBattle.Instance.ShowGetTam((int)(this.m_uiInterp_End_HuntingPoint - this.m_uiInterp_Start_HuntingPoint));

		}
	}
	
	public void OnNotifyNpcDeath()
	{
		// A kill only restarts the display animation; the point values themselves come from
		// CalcCurrentPoint.
		this.SetDisplayHuntingPoint();
    }
	
	public void ResetTeleportCoolTime()
	{
		// Seconds, counted down by CalcCurrentPoint.
		this.TeleportCoolTime = 3.0f;   // 시작 쿨타임
	}

	public void IncPerfectGem()
	{
		// IncPerfectGem stops at 5, while SetPerfectGem and server info apply any count unchecked.
		if(this.PerfectGemCount < 5)
		{
			this.PerfectGemCount += 1;
		}
	}
	
	public void SetPerfectGem(int nCount)
	{
		this.PerfectGemCount = nCount;
	}
}
