/*
 * Drives a character's sprite-frame animation. It reads the character's frame lists and
 * sprite-name format from the data table, and on each tick advances a frame index and swaps the
 * sprite on each of the owner's layer renderers that is present. SetAnimation picks a frame list,
 * a loop mode and a tick rate, and resets the index. tickAnimation is then called repeatedly to
 * step and draw, until IsFinished reports that a non-looping run has ended.
 */
using UnityEngine;

public class LMHCharacterAnimation
{
	public enum eAnimation
	{
		none = 0,
		walk,		
		attack,
		attackEventFrame,
		damage,		
		breath,
		death,
		spell1,		
		spell1EventFrame,
		spell2,
		spell2EventFrame
	}
	
	
	LMHCharacter						m_Owner;		
	bool								m_bLoop;
	int[]								m_nAnimationFrames;
	/// <summary>
	/// Index into m_nAnimationFrames. It is -1 right after SetAnimation, which means no frame has
	/// been drawn yet.
	/// </summary>
	int									m_nCurrentFrameCnt;
	bool								m_bFinished;
	
	LMHDataTable_CharacterSprite.LMHCharacterSpriteData		m_CharacterSpriteData;
	/// <summary>
	/// Mirrors the renderer horizontally. Assigning it replaces the whole local scale, so any other
	/// scale on these transforms is overwritten on every tick.
	/// </summary>
	Vector3 m_vecFlipScale = new Vector3(-1.0f, 1.0f, 1.0f);
	
	
	public 	LMHCharacterAnimation(LMHCharacter owner)
	{
		m_Owner = owner;	
		// Sprite data is looked up once, by the owner's character name, so the owner must already
		// have that name set when it builds this object.
		m_CharacterSpriteData = LMHDataTableManager.Instance.CharacterSprite.GetCharacterSpriteData(m_Owner.m_CharacterName);
	}

	public bool	AnimationFramesExist(eAnimation animation)
	{
		return m_CharacterSpriteData.m_dictAnimationFrame.ContainsKey(animation);
	}
	
	/// <summary>
	/// Reads the entry for the animation directly. Callers that are unsure whether the character
	/// has that animation should check AnimationFramesExist first.
	/// </summary>
	public int[] GetAnimationFrames(eAnimation animation)
	{
		return m_CharacterSpriteData.m_dictAnimationFrame[animation];
	}
	
	public int GetBodyPos()
	{
		return m_CharacterSpriteData.m_nBodyPos;
	}
	
	public int GetHeadPos()
	{
		return m_CharacterSpriteData.m_nHeadPos;
	}
	
	string getSpriteNameString()
	{
		return m_CharacterSpriteData.m_strSpriteName;
	}
	
	public void SetAnimation(bool bLoop, eAnimation animation)
	{
		// Plays at 12 ticks per second unless a rate is given.
		SetAnimation(bLoop, animation, 12.0f);
	}
	
	public void SetAnimation(bool bLoop, eAnimation animation, float fFps)
	{		
		SetAnimation(bLoop, GetAnimationFrames(animation), fFps);
	}
	
	public void SetAnimation(bool bLoop, int[] animationFrames, float fFps)
	{
		// The rate is handed to the owner's TickManager and not stored here. The pace at which
		// tickAnimation is called therefore comes from that manager.
		m_Owner.TickManager.SetFPS(fFps);
		m_bLoop				= bLoop;		
		m_nAnimationFrames	= animationFrames;
		// Starting at -1 lets the first tickAnimation increment to index 0, so the first frame in
		// the list is shown first.
		m_nCurrentFrameCnt	= -1;
		m_bFinished			= false;
	}
	
	public bool IsFinished()
	{
		return m_bFinished;
	}
	
	/// <summary>
	/// Clamps the index to the list: it gives the first frame before any tick and the last frame if
	/// the index ever ran past the end.
	/// </summary>
	public int GetCurrentFrame()
	{
		if (m_nCurrentFrameCnt < 0)
		{
			return m_nAnimationFrames[0];
		}
		else if (m_nCurrentFrameCnt >= m_nAnimationFrames.Length)
		{
			return m_nAnimationFrames[m_nAnimationFrames.Length - 1];
		}

		return m_nAnimationFrames[m_nCurrentFrameCnt];
	}
	
	/// <summary>
	/// If the layer's sprite is missing from the owner's asset bundle, the name is logged and the
	/// renderer is cleared, so that layer shows nothing for this frame.
	/// </summary>
	void changeSprite(SpriteRenderer sr, string strSpriteName, bool bFlipX)
	{		
		if (m_Owner.CharAssetBundleData.m_dictSprites.ContainsKey(strSpriteName))
		{		
			sr.sprite = m_Owner.CharAssetBundleData.m_dictSprites[strSpriteName];
		}
		else
		{
			Debug.Log(m_Owner.name + "のスプライトが見つからなかった。" + strSpriteName);
			sr.sprite = null;
		}
		
		if (bFlipX)
		{
			sr.transform.localScale = m_vecFlipScale;
		}
		else
		{
			sr.transform.localScale = Vector3.one;
		}
	}


	public void tickAnimation()
	{
		if (m_bFinished)
		{
			return;
		}
		
		m_nCurrentFrameCnt++;

		// With a 3-frame list, ticks show indices 0, 1 and 2. On the 4th tick a looping run wraps
		// to 0. A non-looping run instead sets finished and redraws index 2, and every later tick
		// returns at once.
		if (m_nCurrentFrameCnt >= m_nAnimationFrames.Length)
		{			
			if (m_bLoop)
			{
				m_nCurrentFrameCnt = 0;
			}
			else
			{
				m_bFinished = true;
				m_nCurrentFrameCnt = m_nAnimationFrames.Length - 1;
			}
		}

		// Each renderer receives the same frame number and the same direction, so all layers stay
		// in step.
		int frame = m_nAnimationFrames[m_nCurrentFrameCnt];	

		string direction;
		bool bFlipX;
		m_Owner.GetDirectionString(out direction, out bFlipX);
		
		if (m_Owner.m_SpriteRenderer_Shadow != null)
		{
			// The sprite data's format string is filled with the direction as argument 0, the
			// layer name as argument 1 and the frame number as argument 2.
			changeSprite(m_Owner.m_SpriteRenderer_Shadow, string.Format(getSpriteNameString(), direction, "shadow", frame), bFlipX);
		}

		if (m_Owner.m_SpriteRenderer_Normal != null)
		{
			changeSprite(m_Owner.m_SpriteRenderer_Normal, string.Format(getSpriteNameString(), direction, "normal1", frame), bFlipX);
		}

		if (m_Owner.m_SpriteRenderer_Normal2 != null)
		{
			changeSprite(m_Owner.m_SpriteRenderer_Normal2, string.Format(getSpriteNameString(), direction, "normal2", frame), bFlipX);
		}
		
		if (m_Owner.m_SpriteRenderer_Multiply != null)
		{
			changeSprite(m_Owner.m_SpriteRenderer_Multiply, string.Format(getSpriteNameString(), direction, "multiply", frame), bFlipX);
		}
		
		if (m_Owner.m_SpriteRenderer_Screen != null)
		{
			changeSprite(m_Owner.m_SpriteRenderer_Screen, string.Format(getSpriteNameString(), direction, "screen", frame), bFlipX);
		}
		
		// The outline has no art of its own. It copies the first present layer in the order
		// normal1, screen, multiply, and it is left unchanged when none of those renderers exist.
		if (m_Owner.m_SpriteRenderer_Outline != null)
		{
			if (m_Owner.m_SpriteRenderer_Normal != null)
			{
				changeSprite(m_Owner.m_SpriteRenderer_Outline, string.Format(getSpriteNameString(), direction, "normal1", frame), bFlipX);
			}
			else if (m_Owner.m_SpriteRenderer_Screen != null)
			{
				changeSprite(m_Owner.m_SpriteRenderer_Outline, string.Format(getSpriteNameString(), direction, "screen", frame), bFlipX);
			}
			else if (m_Owner.m_SpriteRenderer_Multiply != null)
			{
				changeSprite(m_Owner.m_SpriteRenderer_Outline, string.Format(getSpriteNameString(), direction, "multiply", frame), bFlipX);
			}
		}
	}


	
}
