/*
 * On click, sends the named method to the target object with this button's GameObject as argument
 * and plays the chosen UI sound unless it is None. Nothing happens while the component is
 * disabled.
 */
using UnityEngine;

/// <summary>
/// UI Button for sending a click message
/// </summary>
[AddComponentMenu("ProjectArca/UI/Button Message")]
public class LMUIButtonMessage : MonoBehaviour
{
	public GameObject m_objButtonTarget;
	
	public string functionName = "OnButtonClick";
	public PASoundManager.eUiSound m_PlayUiSound;
	
	public void OnClick ()
	{
		if (enabled)
		{
			if(m_objButtonTarget != null) m_objButtonTarget.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
			PlayClickSound();
		}
	}

	void PlayClickSound()
	{
		if (m_PlayUiSound != PASoundManager.eUiSound.None)
		{
			PASoundManager.Instance.PlayUiSound(m_PlayUiSound);
		}
	}
}
