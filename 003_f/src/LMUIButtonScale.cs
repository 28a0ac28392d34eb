/*
 * Plays a bounce-scale tween on a target transform and forwards press and click messages to a
 * target object, with separate press and click sounds. m_DoScaleOnClick chooses whether the tween
 * starts on press-down or on click. With m_WaitScaleAnimationFinish, the click message is held in
 * m_bReserverMessageSend and sent from onScaleFinished when the tween ends. OnDisable and the
 * isEnabled setter drop a held message. Start records the target's resting scale as the base of
 * the tween.
 */
using UnityEngine;

/// <summary>
/// UI Button for scale animation
/// </summary>
[AddComponentMenu("ProjectArca/UI/Button Scale")]
public class LMUIButtonScale : MonoBehaviour
{
	public Transform tweenTarget;
	/// <summary>
	/// Multiplied per axis with the resting scale. For example, resting (2,2,2) with (1.2,1.2,1.2)
	/// gives a tween toward (2.4,2.4,2.4).
	/// </summary>
	public Vector3 pressed = new Vector3(1.2f, 1.2f, 1.2f);
	public float duration = 0.3f;
	public bool m_DoScaleOnClick;
	public string m_OnClickFunctionName = "OnButtonClick";
	public string m_OnPressFunctionName = "";
	public GameObject m_ButtonMessageTarget;
	public PASoundManager.eUiSound m_PlayUiSound = PASoundManager.eUiSound.Click;
	public bool m_WaitScaleAnimationFinish;
	private Vector3 mScale;

	public string[] m_AdditionalDatas;

	bool mStarted;

	bool m_bReserverMessageSend;

	public PASoundManager.eUiSound m_PlayUiSoundPressButton;


	void Start ()
	{
		if (!mStarted)
		{
			mStarted = true;
			// Without a set target, the button scales its own transform.
			if (tweenTarget == null) tweenTarget = transform;
			mScale = tweenTarget.localScale;
			m_bReserverMessageSend = false;
		}
	}
	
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
			m_bReserverMessageSend = false;
		}
	}

	void OnDisable ()
	{
		if ( !mStarted ) return;

		if (tweenTarget != null)
		{
			TweenScale twScale = tweenTarget.GetComponent<TweenScale>();
			if (twScale != null)
			{
				// Snaps the tween back to the resting scale and stops it, so a button disabled
				// mid-bounce is not left enlarged.
				twScale.value = mScale;
				twScale.enabled = false;
			}
			m_bReserverMessageSend = false;
		}
	}
	
	void OnPress (bool isPressed)
	{
		if (enabled)
		{
			if (!mStarted) Start();

			if (!m_DoScaleOnClick && isPressed ) DoScale();

			if ( isPressed )
			{
				// An empty press function name means no press message is sent; the press sound
				// still plays.
				if ( m_OnPressFunctionName != string.Empty )
				{
					if(m_ButtonMessageTarget != null) m_ButtonMessageTarget.SendMessage(m_OnPressFunctionName, gameObject, SendMessageOptions.DontRequireReceiver);
				}
				PlayPressSound();
			}
		}
	}

	public void OnClick ()
	{
		if (enabled)
		{
			if ( m_DoScaleOnClick)
			{
				// In click-scale mode, only clicks whose notification is BasedOnDelta scale and
				// send the message; other clicks only play the sound.
				if (UICamera.currentTouch.clickNotification == UICamera.ClickNotification.BasedOnDelta)
				{
					DoScale();
					if(m_ButtonMessageTarget != null )
					{
						if ( m_WaitScaleAnimationFinish )
						{
							m_bReserverMessageSend = true;
						}
						else
							m_ButtonMessageTarget.SendMessage(m_OnClickFunctionName, gameObject, SendMessageOptions.DontRequireReceiver);
					}
				}
			}
			else
			{
				if(m_ButtonMessageTarget != null)
				{
					TweenScale twScale = tweenTarget.GetComponent<TweenScale>();
					if ( m_WaitScaleAnimationFinish )
					{
						if ( twScale != null )
						{
							// A press-started tween is still running, so the message is held for
							// onScaleFinished. The early return plays the sound here because the
							// final sound call below is skipped.
							if ( twScale.enabled)
							{
								m_bReserverMessageSend = true;
								PlayClickSound();
								return;
							}
						}
					}
					m_ButtonMessageTarget.SendMessage(m_OnClickFunctionName, gameObject, SendMessageOptions.DontRequireReceiver);
				}
			}
			PlayClickSound();
		}
	}
	
	public void DoScale ()
	{
		tweenTarget.localScale = new Vector3(1,1,1);
		TweenScale twScale = TweenScale.Begin(tweenTarget.gameObject, duration, Vector3.Scale(mScale, pressed));
		twScale.method = UITweener.Method.EaseInOut;
		// Moves key 1 to time 1 with value 0, so the curve ends at the start value. The added keys
		// at 0.07 (value 0.5, steep) and 0.8 (value -0.1) make the scale rise, dip slightly below
		// the start and settle back.
		twScale.animationCurve.MoveKey( 1, new Keyframe( 1, 0, 1, 0 ));		
		int index = twScale.animationCurve.AddKey(new Keyframe(0.07f, 0.5f, 5.3f, 5.3f));
		int index2 = twScale.animationCurve.AddKey(new Keyframe(0.8f, -0.1f, -0.8f, -0.8f));

		// The third argument registers the callback as one-shot, so each DoScale adds a single
		// delivery for that tween's finish.
		EventDelegate.Add(twScale.onFinished, onScaleFinished, true);
	}

	void onScaleFinished()
	{
		if ( m_bReserverMessageSend )
		{
			if(m_ButtonMessageTarget != null )
			{
				m_bReserverMessageSend = false;
				m_ButtonMessageTarget.SendMessage(m_OnClickFunctionName, gameObject, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	/// <summary>
	/// Same tween curve as DoScale, but the scale is not reset first and no finish callback is
	/// added, so a held click message is not sent by it.
	/// </summary>
	public void DoScale2 ()
	{
		TweenScale twScale = TweenScale.Begin(tweenTarget.gameObject, duration, Vector3.Scale(mScale, pressed));
		twScale.method = UITweener.Method.EaseInOut;
		twScale.animationCurve.MoveKey( 1, new Keyframe( 1f, 0f, 1, 0 ));		
		int index = twScale.animationCurve.AddKey(new Keyframe(0.07f, 0.5f, 5.3f, 5.3f));
		int index2 = twScale.animationCurve.AddKey(new Keyframe(0.8f, -0.1f, -0.8f, -0.8f));
	}

	void PlayClickSound()
	{
		if ( m_PlayUiSound != PASoundManager.eUiSound.None)
		{
			PASoundManager.Instance.PlayUiSound(m_PlayUiSound);
		}
	}

	void PlayPressSound()
	{
		if ( m_PlayUiSoundPressButton != PASoundManager.eUiSound.None)
		{
			PASoundManager.Instance.PlayUiSound(m_PlayUiSoundPressButton);
		}
	}
}
