/*
 * A modal message box that fades its panel in and out and calls the chosen button's delegate once
 * the fade-out ends. Callers set a one- or two-button layout with delegates, set the text and show
 * the box; clicks arrive as OnButtonClick messages carrying the clicked button's GameObject. Log
 * messages are queued, and hiding shows the next queued text instead of closing. SetMessage sizes
 * the background to the text and moves buttons and corner decorations to its edges.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PAUIMessageBox : MonoBehaviour {
	public UIPanel		m_UIPanel;
	public UISprite		m_UISprite_BackgroundMessage;
	public UILabel		m_UILabel_Message;
	public GameObject	m_GO_ButtonCenter;
	public GameObject	m_GO_ButtonLeft;
	public GameObject	m_GO_ButtonRight;

	public bool			m_UseBackButtonCancel;

	private UISprite	m_UISprite_Line;
	private GameObject	m_GO_Deco_TopLeft;
	private GameObject	m_GO_Deco_TopRight;
	private GameObject	m_GO_Deco_BottomLeft;
	private GameObject	m_GO_Deco_BottomRight;
	private UILabel		m_UILabel_ButtonCenter;
	private UILabel		m_UILabel_ButtonLeft;
	private UILabel		m_UILabel_ButtonRight;

	public	OnMessageBoxButtonClickDelegate m_ButtonDelegate_Center;
	public	OnMessageBoxButtonClickDelegate m_ButtonDelegate_Left;
	public	OnMessageBoxButtonClickDelegate m_ButtonDelegate_Right;

	private bool m_bShow;
	private bool m_bFade;
	private float m_fFadeTime;
	private OnMessageBoxButtonClickDelegate	m_ButtonDelegate_AfterFade;

	public bool IsShow { get { return m_bShow; } }

	private Queue<string> m_queueString = new Queue<string>();

	void Awake()
	{
		if (m_UISprite_BackgroundMessage != null)
		{
			// These named children must exist under the background, or the lookup fails.
			m_UISprite_Line = m_UISprite_BackgroundMessage.transform.FindChild("Line").GetComponent<UISprite>();
			m_GO_Deco_TopLeft = m_UISprite_BackgroundMessage.transform.FindChild("Deco_TopLeft").gameObject;
			m_GO_Deco_TopRight = m_UISprite_BackgroundMessage.transform.FindChild("Deco_TopRight").gameObject;
			m_GO_Deco_BottomLeft = m_UISprite_BackgroundMessage.transform.FindChild("Deco_BottomLeft").gameObject;
			m_GO_Deco_BottomRight = m_UISprite_BackgroundMessage.transform.FindChild("Deco_BottomRight").gameObject;
		}
		if (m_GO_ButtonCenter != null)
		{
			m_UILabel_ButtonCenter = m_GO_ButtonCenter.GetComponentInChildren <UILabel>();
		}
		if (m_GO_ButtonLeft != null)
		{
			m_UILabel_ButtonLeft = m_GO_ButtonLeft.GetComponentInChildren <UILabel>();
		}
		if (m_GO_ButtonRight != null)
		{
			m_UILabel_ButtonRight = m_GO_ButtonRight.GetComponentInChildren <UILabel>();
		}

		// The box starts fully transparent until ShowMessageBox fades it in.
		m_UIPanel.alpha = 0f;
		m_bFade = false;
		m_fFadeTime = 0f;
		m_ButtonDelegate_AfterFade = null;
	}

	void Update()
	{
		if (m_bFade)
		{
			// Advances 10 per second, so a fade lasts about 0.1 s.
			m_fFadeTime += Time.deltaTime * 10f;
			if (m_fFadeTime >= 1f)
			{
				m_fFadeTime = 1f;
				m_bFade = false;
			}

			if (m_bShow)
			{
				m_UIPanel.alpha = m_fFadeTime;
			}
			else
			{
				m_UIPanel.alpha = 1f - m_fFadeTime;
			}

			if (!m_bFade && m_ButtonDelegate_AfterFade != null) 
			{
				// The field is cleared before the call, so the delegate can open another box and
				// set a new after-fade delegate.
				OnMessageBoxButtonClickDelegate cachedDelegate = m_ButtonDelegate_AfterFade;
				m_ButtonDelegate_AfterFade = null;
				cachedDelegate();
			}
		}
	}

	public void ShowMessageBox ()
	{
		m_bShow = true;
		m_bFade = true;
		m_fFadeTime = 0f;
		m_UIPanel.alpha = 0f;
	}

	public void HideMessageBox ()
	{
		// If another log message is queued, it replaces the text and the box stays open with the
		// same buttons and delegates.
		if ( !ShowNextMessage() )
		{
			m_bShow = false;
			m_bFade = true;
			m_fFadeTime = 0f;
			m_UIPanel.alpha = 1f;
			m_ButtonDelegate_Center = null;
			m_ButtonDelegate_Left = null;
			m_ButtonDelegate_Right = null;
		}
	}

	/// <summary>
	/// Hides at once with no fade and drops all queued messages.
	/// </summary>
	public void ForceHideMessageBox()
	{
		m_queueString.Clear();
		m_bShow = false;
		m_UIPanel.alpha = 0f;
		m_ButtonDelegate_Center = null;
		m_ButtonDelegate_Left = null;
		m_ButtonDelegate_Right = null;
	}

	/// <summary>
	/// Log messages use the single centre button and queue if a box is already open, which keeps its buttons.
	/// </summary>
	public void AddLogMessage(string strMsg)
	{
		m_queueString.Enqueue(strMsg);
		// While a box is open, the message is only queued and appears when the current one is
		// hidden.
		if ( m_bShow == true ) return;

		m_GO_ButtonCenter.SetActive(true);
		m_GO_ButtonLeft.SetActive(false);
		m_GO_ButtonRight.SetActive(false);

		ShowMessageBox();
		bool bReturn = ShowNextMessage();
	}

	private bool ShowNextMessage()
	{
		if ( m_queueString.Count > 0)
		{
			SetMessage(m_queueString.Dequeue());
			return true;
		}
		return false;
	}

	public void CancelMessageBox()
	{
		if (!m_UseBackButtonCancel) return;

		if (!m_bShow) return;

		// The back button runs the centre delegate, or else the left one; the right delegate is
		// never chosen here.
		if (m_ButtonDelegate_Center != null) m_ButtonDelegate_AfterFade = m_ButtonDelegate_Center;
		else if (m_ButtonDelegate_Left != null) m_ButtonDelegate_AfterFade = m_ButtonDelegate_Left;

		HideMessageBox();
	}

	public void SetMessage (string strMsg)
	{
		m_UILabel_Message.text = strMsg;
		// For example, printed text 100 high gives a background 300 high.
		m_UISprite_BackgroundMessage.height = (int)m_UILabel_Message.printedSize.y + 200;

		// Integer division: a height of 300 gives -150 + 70 = -80 for the buttons' y.
		float centerY = -m_UISprite_BackgroundMessage.height / 2 + 70;

		Vector3 pos = m_GO_ButtonCenter.transform.localPosition;
		pos.y = centerY;
		m_GO_ButtonCenter.transform.localPosition = pos;

		pos = m_GO_ButtonLeft.transform.localPosition;
		pos.y = centerY;
		m_GO_ButtonLeft.transform.localPosition = pos;

		pos = m_GO_ButtonRight.transform.localPosition;
		pos.y = centerY;
		m_GO_ButtonRight.transform.localPosition = pos;


		// Makes the line sprite 6 taller than the background.
		m_UISprite_Line.height = m_UISprite_BackgroundMessage.height + 6;

		// With a height of 300, the decorations go to y = 165 at the top and -165 at the bottom.
		centerY = m_UISprite_BackgroundMessage.height / 2 + 15;

		pos = m_GO_Deco_TopLeft.transform.localPosition;
		pos.y = centerY;
		m_GO_Deco_TopLeft.transform.localPosition = pos;

		pos = m_GO_Deco_TopRight.transform.localPosition;
		pos.y = centerY;
		m_GO_Deco_TopRight.transform.localPosition = pos;

		pos = m_GO_Deco_BottomLeft.transform.localPosition;
		pos.y = -centerY;
		m_GO_Deco_BottomLeft.transform.localPosition = pos;

		pos = m_GO_Deco_BottomRight.transform.localPosition;
		pos.y = -centerY;
		m_GO_Deco_BottomRight.transform.localPosition = pos;
	}

	public void SetOneButtonMode(string strButtonText, OnMessageBoxButtonClickDelegate buttonDelegate_Center)
	{
		m_GO_ButtonCenter.SetActive(true);
		m_GO_ButtonLeft.SetActive(false);
		m_GO_ButtonRight.SetActive(false);

		m_UILabel_ButtonCenter.text = strButtonText;
		m_ButtonDelegate_Center = buttonDelegate_Center;
	}

	public void SetTwoButtonMode(string strLeftButtonText, string strRightButtonText, OnMessageBoxButtonClickDelegate buttonDelegate_Left, OnMessageBoxButtonClickDelegate buttonDelegate_Right)
	{
		m_GO_ButtonCenter.SetActive(false);
		m_GO_ButtonLeft.SetActive(true);
		m_GO_ButtonRight.SetActive(true);

		m_UILabel_ButtonLeft.text = strLeftButtonText;
		m_UILabel_ButtonRight.text = strRightButtonText;
		m_ButtonDelegate_Left = buttonDelegate_Left;
		m_ButtonDelegate_Right = buttonDelegate_Right;
	}

	void OnButtonClick(GameObject sender)
	{
		// Ignores clicks while hidden, including during the fade-out.
		if (!m_bShow) return;

		// A sender that matches none of the three buttons leaves any earlier after-fade delegate
		// in place.
		if (sender == m_GO_ButtonCenter) m_ButtonDelegate_AfterFade = m_ButtonDelegate_Center;
		else if (sender == m_GO_ButtonLeft) m_ButtonDelegate_AfterFade = m_ButtonDelegate_Left;
		else if (sender == m_GO_ButtonRight) m_ButtonDelegate_AfterFade = m_ButtonDelegate_Right;
		
		HideMessageBox();
	}

	public delegate void OnMessageBoxButtonClickDelegate();
}
