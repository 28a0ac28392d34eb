/*
 * Plays a one-shot burst on a target character made of two sprite sequences, <name>_mul and
 * <name>_scr, advanced together through a tick manager. When both sequences are past their last
 * frame, the effect tells its maker it finished and destroys itself, which also unregisters it
 * from the target. Initialization registers the effect with the target, places it at body or head
 * height, and plays a sound chosen by specific skill group ids or, without a maker, by a specific
 * effect id.
 */
using UnityEngine;
using System.Collections.Generic;

public class LMHEffect_Burst : LMHEffect {
	public SpriteRenderer m_SpriteRenderer_Mul;
	public SpriteRenderer m_SpriteRenderer_Scr;
	
	public AudioClip m_AudioClip_Hide;
	public AudioClip m_AudioClip_ShockStun;
	
	private List<Sprite> m_SpriteList_Mul;
	private List<Sprite> m_SpriteList_Scr;
	
	private PAFPSTickManager m_tickManager;
	
	private bool m_bPlaying;
	private int m_currentFrameIdx_Mul;
	private int m_currentFrameIdx_Scr;
	
	protected override void initializeEffect_Sub(){
		m_bPlaying = true;
		
		// Only the _scr renderer takes the data's sprite color.
		m_SpriteRenderer_Scr.color = m_EffectData.m_SpriteColor;
		
		m_tickManager = new PAFPSTickManager();
		
		m_SpriteList_Mul = makeSpriteList(m_EffectData.m_SpriteName + "_mul");
		m_SpriteList_Scr = makeSpriteList(m_EffectData.m_SpriteName + "_scr");
		
		m_currentFrameIdx_Mul = -1;
		m_currentFrameIdx_Scr = -1;
		// Indices start at -1 so this first tick shows frame 0 of each list.
		tickAnimation();
		
		m_TargetCharacter.AddBurstEffect(this);
		
		this.transform.parent = m_TargetCharacter.m_GO_SpriteRoot.transform;
		this.transform.localScale = Vector3.one;
		
		float fPartPos = 0.0f;
		if(m_EffectData.m_PART == LMHDataDefine.eEffectPart.body){
			fPartPos = m_TargetCharacter.GetAnimation().GetBodyPos();
		}else if(m_EffectData.m_PART == LMHDataDefine.eEffectPart.head){
			fPartPos = m_TargetCharacter.GetAnimation().GetHeadPos();
		}
		
		transform.localPosition = new Vector3(0f, fPartPos, 0f);
		
		if(m_parentEffectMaker != null){
			if(m_parentEffectMaker.IEM_GetSkillData().m_GROUP_ID == 15){
				m_TargetCharacter.PlayAudioClipSound(m_AudioClip_Hide);
			}else if(m_parentEffectMaker.IEM_GetSkillData().m_GROUP_ID == 16){
				m_TargetCharacter.PlayAudioClipSound(m_AudioClip_ShockStun);
			}
		}else{
			if(m_EffectData.m_ID == 32){
				m_TargetCharacter.PlayAudioClipSound(m_AudioClip_Hide);
			}
		}
	}
	
	public override Vector3 GetCollisionPosition(){
		return m_TargetCharacter.GetPosition();
	}
	
	/// <summary>
	/// Leaves the target's burst list before the base removes the sort registration and destroys
	/// the object.
	/// </summary>
	public override void DestroyEffect(){
		
		
		m_TargetCharacter.RemoveBurstEffect(this);
		
		base.DestroyEffect();
	}
	
	/// <summary>
	/// Scr draws one order above mul.
	/// </summary>
	public override void ChangeDepth(int nDepth){
		m_SpriteRenderer_Mul.sortingOrder = nDepth;
		m_SpriteRenderer_Scr.sortingOrder = nDepth+1;
	}
	
	/// <summary>
	/// m_bPlaying stops further ticks within the same Update once the effect has ended, because
	/// Destroy only takes effect later in the frame.
	/// </summary>
	void Update(){
		int iFPS = m_tickManager.Update(Time.deltaTime);
		
		for(int i = 0; i < iFPS; ++i){
			if(m_bPlaying){
				tickAnimation();
			}
		}
	}
	
	/// <summary>
	/// A shorter list holds on its last frame while the longer one keeps going. For example, with 5
	/// mul and 3 scr frames, scr stays on frame 2 during mul frames 3 and 4, and the tick after mul
	/// frame 4 ends the effect. An empty list clamps to -1 and counts as ended, so its renderer is
	/// never assigned.
	/// </summary>
	private void tickAnimation(){
		int endSpriteCount = 0;
		
		m_currentFrameIdx_Mul++;
		m_currentFrameIdx_Scr++;
		
		if(m_currentFrameIdx_Mul >= m_SpriteList_Mul.Count){
			m_currentFrameIdx_Mul = m_SpriteList_Mul.Count - 1;
			endSpriteCount++;
		}
		if(m_currentFrameIdx_Scr >= m_SpriteList_Scr.Count){
			m_currentFrameIdx_Scr = m_SpriteList_Scr.Count - 1;
			endSpriteCount++;
		}
		
		if(endSpriteCount >= 2){
			m_bPlaying = false;
					
			// The maker is notified before DestroyEffect removes the effect from the target and
			// destroys its object.
			onFinishedEffect();
			
			DestroyEffect();
			return;
		}

		if(m_currentFrameIdx_Mul >= 0) m_SpriteRenderer_Mul.sprite = m_SpriteList_Mul[m_currentFrameIdx_Mul];
		if(m_currentFrameIdx_Scr >= 0) m_SpriteRenderer_Scr.sprite = m_SpriteList_Scr[m_currentFrameIdx_Scr];
	}
}
