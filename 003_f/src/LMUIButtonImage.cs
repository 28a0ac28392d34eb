/*
 * Swaps sprite names and widget colours on a set of UI targets to show a normal, pressed or
 * disabled look, and forwards clicks as a message to a target object with an optional UI sound.
 * Start records each target's current sprite and colour as its normal look and fills any unset
 * pressed or disabled value from it. EnableButton, DisableButton and OnPress then copy the stored
 * values back onto the targets. Each of these calls Start first if it has not run yet, so they
 * work before Unity starts the component.
 */
using UnityEngine;

/// <summary>
/// UI Button for sprite changing
/// </summary>
[AddComponentMenu("ProjectArca/UI/Button Image")]
public class LMUIButtonImage : MonoBehaviour
{
	[System.Serializable]
	public class cImageTarget
	{
		public UISprite m_UISpriteTarget;
		[HideInInspector] public string m_SpriteNormal;
		public string m_SpriteDown;
		public string m_SpriteDisable;
	}

	[System.Serializable]
	public class cColorTarget
	{
		public UIWidget m_UIWidgetTarget;
		[HideInInspector] public Color m_ColorNormal;
		public Color m_ColorDown;
		public Color m_ColorDisable;
	}

	public cImageTarget[] m_ImageTargets;
	public cColorTarget[] m_ColorTargets;
	public GameObject m_ButtonMessageTarget;
	public PASoundManager.eUiSound m_PlayUiSound;
	public string m_OnClickFunctionName = "OnButtonClick";

	/// <summary>
	/// Makes Start run its capture once. Running it again after DisableButton would record the
	/// disabled look as the normal one.
	/// </summary>
	bool mStarted;
	/// <summary>
	/// Set only by EnableButton and DisableButton. It is separate from the collider state that
	/// isEnabled reads and from the component's enabled flag that OnPress and OnClick check.
	/// </summary>
	private bool m_bEnabled = true;
	void Start ()
	{
		if (!mStarted)
		{
			mStarted = true;

			m_bEnabled = true;
			foreach (cImageTarget imageTarget in m_ImageTargets)
			{
				imageTarget.m_SpriteNormal = imageTarget.m_UISpriteTarget.spriteName;
				// A null or empty pressed sprite falls back to the current sprite, so pressing
				// leaves that image unchanged.
				if (imageTarget.m_SpriteDown == null || imageTarget.m_SpriteDown == string.Empty) imageTarget.m_SpriteDown = imageTarget.m_UISpriteTarget.spriteName;
				if (imageTarget.m_SpriteDisable == null || imageTarget.m_SpriteDisable == string.Empty) imageTarget.m_SpriteDisable = imageTarget.m_UISpriteTarget.spriteName;
			}
			foreach (cColorTarget colorTarget in m_ColorTargets)
			{
				colorTarget.m_ColorNormal = colorTarget.m_UIWidgetTarget.color;
				// A colour whose four channels are all zero counts as unset and becomes the
				// widget's current colour. Fully transparent black therefore cannot be used as a
				// pressed or disabled colour.
				if (colorTarget.m_ColorDown.a == 0 && colorTarget.m_ColorDown.r == 0 && colorTarget.m_ColorDown.g == 0 && colorTarget.m_ColorDown.b == 0) colorTarget.m_ColorDown = colorTarget.m_UIWidgetTarget.color;
				if (colorTarget.m_ColorDisable.a == 0 && colorTarget.m_ColorDisable.r == 0 && colorTarget.m_ColorDisable.g == 0 && colorTarget.m_ColorDisable.b == 0) colorTarget.m_ColorDisable = colorTarget.m_UIWidgetTarget.color;
			}
		}
	}

	/// <summary>
	/// Reads and writes any Collider on this object through the legacy collider property. The
	/// getter returns false when there is none, and the setter then does nothing.
	/// </summary>
	public bool isEnabled
	{
		get
		{
			Collider col = collider;
			return col && col.enabled;
		}
		set
		{
			Collider col = collider;
			if (!col) return;

			if (col.enabled != value) col.enabled = value;
		}
	}

	public bool IsButtonDisabled()
	{
		return !m_bEnabled;
	}

	public void EnableButton()
	{
		if (!mStarted) Start();
		m_bEnabled = true;
		
		foreach (cImageTarget imageTarget in m_ImageTargets)
		{
			imageTarget.m_UISpriteTarget.spriteName = imageTarget.m_SpriteNormal;
		}
		foreach (cColorTarget colorTarget in m_ColorTargets)
		{
			colorTarget.m_UIWidgetTarget.color = colorTarget.m_ColorNormal;
		}
		// Needs a BoxCollider on this object, since GetComponent returns null for any other
		// collider type.
		GetComponent<BoxCollider>().enabled = true;
	}

	public void DisableButton()
	{
		if (!mStarted) Start();
		m_bEnabled = false;
		
		foreach (cImageTarget imageTarget in m_ImageTargets)
		{
			imageTarget.m_UISpriteTarget.spriteName = imageTarget.m_SpriteDisable;
		}
		foreach (cColorTarget colorTarget in m_ColorTargets)
		{
			colorTarget.m_UIWidgetTarget.color = colorTarget.m_ColorDisable;
		}
		GetComponent<BoxCollider>().enabled = false;
	}

	void PlayClickSound()
	{
		if (m_PlayUiSound != PASoundManager.eUiSound.None)
		{
			PASoundManager.Instance.PlayUiSound(m_PlayUiSound);
		}
	}

	private void OnPress(bool isPressed)
	{
		// Checks the component's enabled flag, not m_bEnabled.
		if (enabled)
		{
			if (!mStarted) Start();
			
			if (isPressed)
			{
				foreach (cImageTarget imageTarget in m_ImageTargets)
				{
					imageTarget.m_UISpriteTarget.spriteName = imageTarget.m_SpriteDown;
				}
				foreach (cColorTarget colorTarget in m_ColorTargets)
				{
					colorTarget.m_UIWidgetTarget.color = colorTarget.m_ColorDown;
				}
			}
			else
			{
				// Release restores the normal sprite and colour recorded in Start.
				foreach (cImageTarget imageTarget in m_ImageTargets)
				{
					imageTarget.m_UISpriteTarget.spriteName = imageTarget.m_SpriteNormal;
				}
				foreach (cColorTarget colorTarget in m_ColorTargets)
				{
					colorTarget.m_UIWidgetTarget.color = colorTarget.m_ColorNormal;
				}
			}
		}
	}

	public void OnClick()
	{
		if (enabled)
		{
			// Passes this button's GameObject as the argument, and DontRequireReceiver avoids an
			// error when the target lacks the method. The sound plays even when no target is set.
			if(m_ButtonMessageTarget != null) m_ButtonMessageTarget.SendMessage(m_OnClickFunctionName, gameObject, SendMessageOptions.DontRequireReceiver);
			PlayClickSound();
		}
	}
}
