/*
 * Shows a buff on a target character and applies its timed condition. SetBuffConditionValue starts
 * it, ResetBuffConditionValue restarts it, and Update counts time until the condition timer runs
 * out, then removes the buff from the character and destroys it. Heal is applied once at each
 * start or restart, while Burn deals damage each time the elapsed time crosses a whole second.
 * Depending on the effect type it shows either a static text sprite or a frame animation stepped
 * by a tick manager, which loops endlessly or, for buff_loop4, plays four passes and then hides
 * its renderer.
 */
using UnityEngine;
using System.Collections.Generic;

public class LMHEffect_Buff : LMHEffect {
	public SpriteRenderer m_SpriteRenderer_Buff;
	public SpriteRenderer m_SpriteRenderer_Text;
	public AudioClip m_AudioClip_Heal;
	
	/// <summary>
	/// Null when no animation runs: text buffs, missing data or no frames. Update uses this to
	/// decide whether the timer alone ends the buff.
	/// </summary>
	private PAFPSTickManager m_tickManager;
	private bool m_bPlaying;
	
	private List<Sprite> m_listSprite;
	private int m_currentFrameIdx;
	
	private LMHDataDefine.cConditionData	m_ConditionData;
	public LMHDataDefine.cConditionData	ConditionData { get { return m_ConditionData;}}
	
	private float m_fCurrentTime;
	/// <summary>
	/// Remaining animation passes; -1 means loop until the timer has run out.
	/// </summary>
	private int m_nLoopCount = -1;
	
	/// <summary>
	/// Only attaches the effect to the target's sprite root. Playing stays off until
	/// SetBuffConditionValue supplies condition data.
	/// </summary>
	protected override void initializeEffect_Sub(){
		m_bPlaying = false;
		this.transform.parent = m_TargetCharacter.m_GO_SpriteRoot.transform;
		this.transform.localScale = Vector3.one;
		this.transform.localPosition = Vector3.zero;
	}
	
	private void findCurrentBuffSpriteIdx() {
		m_listSprite = makeSpriteList(m_EffectData.m_SpriteName);
	}
	
	/// <summary>
	/// Keeps at most one of the two renderers. Both are destroyed when there is no data or no
	/// matching frames; the buff renderer is destroyed for buff_text and the text renderer
	/// otherwise. The fields are nulled after Destroy so that ChangeDepth and tickAnimation can
	/// test them.
	/// </summary>
	private void setBuffAnimation(){
		m_tickManager = null;
		if(m_EffectData == null){
			Destroy(m_SpriteRenderer_Buff.gameObject);
			m_SpriteRenderer_Buff = null;
			
			Destroy(m_SpriteRenderer_Text.gameObject);
			m_SpriteRenderer_Text = null;
		}else{
			findCurrentBuffSpriteIdx();
			
			if(m_listSprite.Count == 0){
				Destroy(m_SpriteRenderer_Buff.gameObject);
				m_SpriteRenderer_Buff = null;
				
				Destroy(m_SpriteRenderer_Text.gameObject);
				m_SpriteRenderer_Text = null;
			}else{
				if(m_EffectData.m_TYPE == LMHDataDefine.eEffectType.buff_text){
					Destroy(m_SpriteRenderer_Buff.gameObject);
					m_SpriteRenderer_Buff = null;
					
					m_SpriteRenderer_Text.sprite = m_listSprite[0];
				}else{
					Destroy(m_SpriteRenderer_Text.gameObject);
					m_SpriteRenderer_Text = null;
					
					m_tickManager = new PAFPSTickManager();
					// Starts at -1 so the immediate tickAnimation advances to frame 0 and shows
					// it.
					m_currentFrameIdx = -1;
					
					if(m_EffectData.m_TYPE == LMHDataDefine.eEffectType.buff_loop4){
						m_nLoopCount = 4;
					}else{
						m_nLoopCount = -1;
					}
					
					tickAnimation();
				}
					
				
				// Body and head heights come from the target's animation; any other part stays at
				// height 0.
				float fPartPos = 0.0f;
				if(m_EffectData.m_PART == LMHDataDefine.eEffectPart.body){
					fPartPos = m_TargetCharacter.GetAnimation().GetBodyPos();
				}else if(m_EffectData.m_PART == LMHDataDefine.eEffectPart.head){
					fPartPos = m_TargetCharacter.GetAnimation().GetHeadPos();
				}
				
				transform.localPosition = new Vector3(0f, fPartPos, 0f);
			}
		}
	}
	
	public override Vector3 GetCollisionPosition(){
		return m_TargetCharacter.GetPosition();
	}
	
	/// <summary>
	/// Registers with the target before applying the start condition and building the animation.
	/// The heal sound plays only when effect data with a positive id exists.
	/// </summary>
	public void SetBuffConditionValue(LMHDataDefine.cConditionData conditionData)
	{
		m_bPlaying = true;
		m_ConditionData = conditionData;
		m_fCurrentTime = 0f;
		
		m_TargetCharacter.AddBuffEffect(this);
		
		onTriggerStartCondition();
		
		setBuffAnimation();
		
		if(m_ConditionData.m_CONDITION == LMHDataDefine.eCondition.Heal){
			if(m_EffectData != null && m_EffectData.m_ID > 0){
				m_TargetCharacter.PlayAudioClipSound(m_AudioClip_Heal);
			}
		}
		
	}
	
	/// <summary>
	/// Restarts time at zero instead of adding a second buff. Text buffs replay their tween from
	/// the beginning, animated buffs restart at frame 0, and Heal is applied again.
	/// </summary>
	public void ResetBuffConditionValue(LMHDataDefine.cConditionData conditionData)
	{
		m_bPlaying = true;
		m_ConditionData = conditionData;
		m_fCurrentTime = 0f;
		
		if(m_EffectData != null && m_EffectData.m_TYPE == LMHDataDefine.eEffectType.buff_text){
			UITweener tweener = m_SpriteRenderer_Text.GetComponent<UITweener>();
			if(tweener != null){
				tweener.ResetToBeginning();
				tweener.PlayForward();
			}
		}else{
			m_currentFrameIdx = -1;
			tickAnimation();
		}
		
		m_TargetCharacter.ResetBuffEffectValue(this);
		
		onTriggerStartCondition();
		
		if(m_ConditionData.m_CONDITION == LMHDataDefine.eCondition.Heal){
			if(m_EffectData != null && m_EffectData.m_ID > 0){
				m_TargetCharacter.PlayAudioClipSound(m_AudioClip_Heal);
			}
		}
	}
	
	private void onFinishedBuff(){
		m_TargetCharacter.RemoveBuffEffect(this);
		DestroyEffect();
	}
	
	public override void ChangeDepth(int nDepth){
		if(m_SpriteRenderer_Buff != null){
			m_SpriteRenderer_Buff.sortingOrder = nDepth;
		}
		if(m_SpriteRenderer_Text != null){
			m_SpriteRenderer_Text.sortingOrder = nDepth;
		}
	}
	
	/// <summary>
	/// currentTime holds the whole seconds reached before this frame's delta, so a different
	/// integer after adding the delta marks a second boundary. For example, 1.9 + 0.2 = 2.1 turns 1
	/// into 2 and fires one Burn tick. Without animation the buff ends as soon as the timer is
	/// reached, firing a last tick if that step crossed a boundary. With animation, time is clamped
	/// to the timer and the end waits for tickAnimation.
	/// </summary>
	void Update(){
		if(m_bPlaying){
			int currentTime = (int)m_fCurrentTime;
			
			m_fCurrentTime += Time.deltaTime;
			
			if(m_fCurrentTime >= m_ConditionData.m_TIMER){
				m_fCurrentTime = m_ConditionData.m_TIMER;
				
				if(m_tickManager == null){
					if(currentTime != (int)m_fCurrentTime){
						onTriggerCondition();
					}
					
					m_bPlaying = false;
					
					onFinishedBuff();
					return;
				}
			}
			
			if(currentTime != (int)m_fCurrentTime){
				onTriggerCondition();
			}
			
			if(m_tickManager != null){
				// The returned count is used as the number of frames to advance this Update, which
				// can be zero or several.
				int iFPS = m_tickManager.Update(Time.deltaTime);
				for(int i = 0; i < iFPS; ++i){
					tickAnimation();
				}
			}
		}
	}
	
	private void onTriggerStartCondition(){
		switch(m_ConditionData.m_CONDITION){
			case LMHDataDefine.eCondition.Heal:{
				m_TargetCharacter.CommandHeal((int)m_ConditionData.m_CONDITION_VALUE);
			}break;
		}
	}
	
	private void onTriggerCondition(){
		switch(m_ConditionData.m_CONDITION){
			case LMHDataDefine.eCondition.Burn:{
				m_TargetCharacter.CommandDamage(null, (int)m_ConditionData.m_CONDITION_VALUE, false, LMHDamageText.eDamageReflectResist.None);
			}break;
		}
	}
	
	/// <summary>
	/// At the end of a pass, a limited loop counts down and hides its renderer at zero. An endless
	/// loop, or a used-up limited one, ends the buff if the timer has run out and otherwise
	/// restarts at frame 0. Without a buff renderer, the timer alone ends the buff.
	/// </summary>
	private void tickAnimation(){
		if(m_SpriteRenderer_Buff != null){
			m_currentFrameIdx++;
			
			if(m_currentFrameIdx >= m_listSprite.Count){
				if(m_nLoopCount > 0){
					m_nLoopCount--;
					
					m_currentFrameIdx = 0;
					
					if(m_nLoopCount <= 0){
						m_SpriteRenderer_Buff.gameObject.SetActive(false);
					}
				}else{
					if(m_fCurrentTime >= m_ConditionData.m_TIMER){
						m_currentFrameIdx = m_listSprite.Count - 1;
						m_bPlaying = false;
				
						onFinishedBuff();
						return;
					}
				
					m_currentFrameIdx = 0;
				}
			}
			
			m_SpriteRenderer_Buff.sprite = m_listSprite[m_currentFrameIdx];
		}else{
			if(m_fCurrentTime >= m_ConditionData.m_TIMER){
				m_bPlaying = false;
		
				onFinishedBuff();
				return;
			}
		}
	}
}
