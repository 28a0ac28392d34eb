/*
 * Base class for battle effects. A static factory reads an effect's data row by id, asks the
 * battle singleton to instantiate the matching subclass, and runs the shared initialization, which
 * stores the maker, the data and the target before calling the subclass hook. Subclasses report
 * back to their maker through onFinishedEffect and remove themselves with DestroyEffect, which
 * also undoes the sprite-sort registration made at initialization. Helper methods collect sprites
 * by name prefix from the battle's effect sprite dictionary or from a UISprite atlas, sorted by
 * name so that frame order follows sprite names.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

// Top 공용 Effect class
public abstract class LMHEffect : MonoBehaviour {
	/// <summary>
	/// Implemented by whatever spawns an effect. Effects query it for owner, condition and skill
	/// data and notify it when they complete.
	/// </summary>
	public interface ILMHEffectMaker
	{
		LMHCharacter IEM_GetOwnerCharacter();
		LMHDataDefine.cConditionData IEM_GetConditionData();
		LMHDataTable_Skill.LMHSkillData	IEM_GetSkillData();
		void IEM_OnCompleteEffect(LMHEffect completedEffect);
		
		void IEM_OnCompleteEffect_customEffect_MakeOnlyBurst(LMHEffect completedEffect);
		void IEM_OnCompleteEffect_customEffect_Completed(LMHEffect completedEffect);
	};
	
	protected ILMHEffectMaker m_parentEffectMaker;
	protected LMHDataTable_Effect.LMHEffectData m_EffectData;
	protected LMHCharacter m_TargetCharacter;
	
	public abstract Vector3 GetCollisionPosition();
	
	/// <summary>
	/// The fields are set before initializeEffect_Sub so that subclass setup can read m_EffectData
	/// and m_TargetCharacter.
	/// </summary>
	private void InitializeEffect(ILMHEffectMaker effectMaker, LMHDataTable_Effect.LMHEffectData effectData, LMHCharacter targetCharacter){
		m_parentEffectMaker = effectMaker;
		m_EffectData = effectData;
		m_TargetCharacter = targetCharacter;
		initializeEffect_Sub();
		
		// Effects that implement ILMHSpriteSort join the battle's sort list here, and
		// DestroyEffect removes them, so the two must stay paired.
		if(this is ILMHSpriteSort){
			LMHBattle.Instance.SpriteSortList.Add(this as ILMHSpriteSort);
		}
	}
	
	protected abstract void initializeEffect_Sub();
	
	public virtual void ChangeDepth(int nDepth){
		
	}
	
	// 완료
	protected void onFinishedEffect(){
		// An effect created without a maker finishes without notifying anyone.
		if(m_parentEffectMaker != null){
			m_parentEffectMaker.IEM_OnCompleteEffect(this);
		}
	}
	
	public virtual void DestroyEffect(){
		if(this is ILMHSpriteSort){
			bool lrt = LMHBattle.Instance.SpriteSortList.Remove(this as ILMHSpriteSort);
		}
		
		Destroy(this.gameObject);
	}
	
	/// <summary>
	/// Scans the whole dictionary. Names are sorted with string CompareTo, so frame_10 sorts before
	/// frame_2, and zero-padding in sprite names decides frame order.
	/// </summary>
	protected List<Sprite> makeSpriteList(string strPrefix){
		
		Dictionary<string, Sprite> spriteDictionary = LMHBattle.Instance.GetEffectSpriteDictionary();
		List<Sprite> list = new List<Sprite>();
		
		foreach(KeyValuePair<string, Sprite> sprite in spriteDictionary ){
			if(sprite.Key.StartsWith(strPrefix)){
				list.Add(sprite.Value);
			}
		}
		
		list.Sort(
			delegate(Sprite x, Sprite y) {
				return x.name.CompareTo(y.name);
			}
		); 
		
		return list;
	}
	
	/// <summary>
	/// Compares each key for equality and returns null when no key matches.
	/// </summary>
	protected Sprite findSprite(string strName){
		Dictionary<string, Sprite> spriteDictionary = LMHBattle.Instance.GetEffectSpriteDictionary();
		
		foreach(KeyValuePair<string, Sprite> sprite in spriteDictionary ){
			if(sprite.Key == strName){
				return sprite.Value;
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// Appends matching atlas sprite names to the caller's list, then sorts the whole list,
	/// including any entries already in it. A null or empty prefix takes every sprite; a null
	/// sprite or atlas leaves the list untouched.
	/// </summary>
	protected void makeSpriteNameList(UISprite targetSprite, List<string> listSpriteName, string strPrefix){
		if(targetSprite != null){
			if(targetSprite.atlas != null){
				List<UISpriteData> list = targetSprite.atlas.spriteList;
				for(int i = 0, max = list.Count; i < max; ++i){
					UISpriteData sprite = list[i];
					if(!string.IsNullOrEmpty(strPrefix))
					{
						if(!sprite.name.StartsWith(strPrefix)){
							continue;
						}
					}
					listSpriteName.Add(sprite.name);
				}
				listSpriteName.Sort();
			}
		}
	}
	
	/// <summary>
	/// Multiplies the skill radius by LMHBattle.m_OneMeter. It dereferences the maker, so it needs
	/// a non-null m_parentEffectMaker.
	/// </summary>
	protected float getSkillRadiusPixel(){
		return m_parentEffectMaker.IEM_GetSkillData().m_RADIUS * LMHBattle.m_OneMeter;
	}
	
	/// <summary>
	/// When no data row is found or its type is not listed, effect stays null, an error is logged
	/// and null is returned, so callers must check the result. The three buff types share one buff
	/// object.
	/// </summary>
	public static LMHEffect CreateEffect(ILMHEffectMaker effectMaker, uint uiEffectID, LMHCharacter targetCharacter){
		
		LMHDataTable_Effect.LMHEffectData effectData = LMHDataTableManager.Instance.EffectTable.GetEffectData(uiEffectID);
		
		LMHEffect effect = null;
		if(effectData != null){
			switch(effectData.m_TYPE){
				case LMHDataDefine.eEffectType.missile: 		effect = LMHBattle.Instance.CreateEffect_Missile(); 		break;
				case LMHDataDefine.eEffectType.burst: 			effect = LMHBattle.Instance.CreateEffect_Burst(); 		 	break;
				
				case LMHDataDefine.eEffectType.buff:			
				case LMHDataDefine.eEffectType.buff_loop4:					
				case LMHDataDefine.eEffectType.buff_text:		effect = LMHBattle.Instance.CreateEffect_Buff(); 		 	break;
				
				case LMHDataDefine.eEffectType.custom_blizzard: 			effect = LMHBattle.Instance.CreateEffect_Blizzard();			break;
				case LMHDataDefine.eEffectType.custom_earthquake: 			effect = LMHBattle.Instance.CreateEffect_Earthquake();			break;
				case LMHDataDefine.eEffectType.custom_thunderstorm: 		effect = LMHBattle.Instance.CreateEffect_ThunderStorm();		break;
				case LMHDataDefine.eEffectType.custom_vampirictouch: 		effect = LMHBattle.Instance.CreateEffect_VampiricTouch();		break;
				case LMHDataDefine.eEffectType.custom_hellfire: 			effect = LMHBattle.Instance.CreateEffect_Hellfire();			break;
			}
		}
		
		if(effect != null){
			effect.InitializeEffect(effectMaker, effectData, targetCharacter);
		}else{
			Debug.LogError("Effect ID : " + uiEffectID.ToString() + " / Undefined LMHEffect Type");
		}
		
		return effect;
	}
	
	/// <summary>
	/// Builds a buff whatever the row's type and initializes it even when the lookup gives null.
	/// LMHEffect_Buff handles null m_EffectData by discarding both renderers.
	/// </summary>
	public static LMHEffect CreateEffectBuff(ILMHEffectMaker effectMaker, uint uiEffectID, LMHCharacter targetCharacter){
		
		LMHDataTable_Effect.LMHEffectData effectData = LMHDataTableManager.Instance.EffectTable.GetEffectData(uiEffectID);
		
		LMHEffect effect = LMHBattle.Instance.CreateEffect_Buff();
		
		if(effect != null){
			effect.InitializeEffect(effectMaker, effectData, targetCharacter);
			Debug.Log("Effect ID : " + uiEffectID.ToString() + " / Create : " + effect.name);
		}else{
			Debug.LogError("Effect ID : " + uiEffectID.ToString() + " / Undefined LMHEffect Type");
		}
		
		return effect;
	}
}
