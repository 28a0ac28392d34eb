/*
 * Shows a fading message popup with one or two buttons. Callers pick a layout with
 * SetOneButtonMode or SetTwoButtonMode, set the text with SetMessage, then call ShowMessageBox. A
 * click or back-button cancel stores the chosen delegate and starts a hide fade, and Update runs
 * that delegate once the fade completes. AddLogMessage queues texts, and each hide shows the next
 * queued text instead of fading out, until the queue is empty.
 */
using System.Collections.Generic;
using UnityEngine;

public class LMHMessageBox : MonoBehaviour
{
    public delegate void OnMessageBoxButtonClickDelegate();

    public UIPanel m_UIPanel;

    public UISprite m_UISprite_Frame;
    public UISprite m_UISprite_MessageBg;

    public UIPanel m_UIPanel_MessageLabel;
    public UILabel m_UILabel_Message;
    public GameObject m_GO_ButtonCenter;
    public GameObject m_GO_ButtonLeft;
    public GameObject m_GO_ButtonRight;

    //Android의 백버튼과 연계된 취소 버튼을 사용하기 위한 플래그
    //그냥 닫기와 같은 취소 버튼을 원하는 메시지 팝업에서만 이 플래그를 true로 설정하도록 함
    public bool m_UseBackButtonCancel;

    private UILabel m_UILabel_ButtonCenter;
    private UILabel m_UILabel_ButtonLeft;
    private UILabel m_UILabel_ButtonRight;

    /// <summary>
    /// Texts waiting to be shown; while any remain, HideMessageBox dequeues the next one instead of
    /// hiding.
    /// </summary>
    private Queue<string> m_queueString = new Queue<string>();

    /// <summary>
    /// Label height at or above which SetMessage clips the text to a 500 by 380 region and enables
    /// scrolling.
    /// </summary>
    private float m_clippingHeight = 380f;

    public OnMessageBoxButtonClickDelegate m_ButtonDelegate_Center;
    public OnMessageBoxButtonClickDelegate m_ButtonDelegate_Left;
    public OnMessageBoxButtonClickDelegate m_ButtonDelegate_Right;

    private bool m_bShow = false;

    public bool IsShow { get { return m_bShow; } }

    private bool m_bFade = false;
    private float m_fFadeTime;

    /// <summary>
    /// Delegate chosen by a click or cancel, which Update runs once when the hide fade completes.
    /// </summary>
    private OnMessageBoxButtonClickDelegate m_ButtonDelegate_AfterFade;

    void Awake()
    {
        if (m_GO_ButtonCenter != null)
            m_UILabel_ButtonCenter = m_GO_ButtonCenter.GetComponentInChildren<UILabel>();
        if (m_GO_ButtonLeft != null)
            m_UILabel_ButtonLeft = m_GO_ButtonLeft.GetComponentInChildren<UILabel>();
        if (m_GO_ButtonRight != null)
            m_UILabel_ButtonRight = m_GO_ButtonRight.GetComponentInChildren<UILabel>();

        // The popup starts fully transparent until ShowMessageBox fades it in.
        m_UIPanel.alpha = 0.0f;
        m_bFade = false;
        m_fFadeTime = 0.0f;
        m_ButtonDelegate_AfterFade = null;
    }

    void Update()
    {
        if (m_bFade)
        {
            // Fade progress goes from 0 to 1 at ten units per second, about 0.1 s: at 60 fps each
            // frame adds about 0.17, so the fade takes six frames.
            m_fFadeTime += Time.deltaTime * 10.0f;
            if (m_fFadeTime >= 1.0f)
            {
                m_fFadeTime = 1.0f;
                m_bFade = false;
            }

            if (m_bShow)
                m_UIPanel.alpha = m_fFadeTime;
            else
                m_UIPanel.alpha = 1.0f - m_fFadeTime;

            if (m_bFade == false && m_ButtonDelegate_AfterFade != null)
            {
                // Cleared before the call so it runs only once, and anything the delegate stores
                // in this field is kept.
                OnMessageBoxButtonClickDelegate clickDelegate = m_ButtonDelegate_AfterFade;
                m_ButtonDelegate_AfterFade = null;
                clickDelegate();
            }
        }
    }

    public void ShowMessageBox()
    {
        m_bShow = true;

        m_bFade = true;
        m_fFadeTime = 0.0f;
        m_UIPanel.alpha = 0.0f;
    }

    public void HideMessageBox()
    {
        // While queued texts remain, the popup stays open, only its text changes, and the button
        // delegates are kept.
        if (ShowNextMessage())
            return;

        m_bShow = false;

        m_bFade = true;
        m_fFadeTime = 0.0f;
        m_UIPanel.alpha = 1.0f;

        // The pending action is kept because OnButtonClick and CancelMessageBox copied it into the
        // after-fade field beforehand.
        m_ButtonDelegate_Center = null;
        m_ButtonDelegate_Left = null;
        m_ButtonDelegate_Right = null;
    }

    public void ForceHideMessageBox()
    {
        // Unlike HideMessageBox, this drops the queued texts and sets alpha to 0 at once, without
        // starting a fade.
        m_queueString.Clear();

        m_bShow = false;

        m_UIPanel.alpha = 0.0f;

        m_ButtonDelegate_Center = null;
        m_ButtonDelegate_Left = null;
        m_ButtonDelegate_Right = null;
    }

    public void AddLogMessage(string strMsg)
    {
        m_queueString.Enqueue(strMsg);
        // While a popup is showing, the text only waits in the queue for the next hide.
        if (m_bShow)
            return;

        m_GO_ButtonCenter.SetActive(true);
        m_GO_ButtonLeft.SetActive(false);
        m_GO_ButtonRight.SetActive(false);

        // The center label comes from common text entry "3"; this method sets no center delegate.
        m_UILabel_ButtonCenter.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "3");

        ShowMessageBox();
        // When the popup is hidden the queue is empty, so this shows the text just added.
        ShowNextMessage();
    }

    bool ShowNextMessage()
    {
        if (m_queueString.Count > 0)
        {
            SetMessage(m_queueString.Dequeue());
            return true;
        }

        return false;
    }

    public void CancelMessageBox()
    {
        if (!m_UseBackButtonCancel)
        {
            return;
        }

        if (!m_bShow)
            return;

        // Cancel reuses the center action, or else the left one; cancel never runs the right
        // button's action.
        if (m_ButtonDelegate_Center != null)
            m_ButtonDelegate_AfterFade = m_ButtonDelegate_Center;
        else if (m_ButtonDelegate_Left != null)
            m_ButtonDelegate_AfterFade = m_ButtonDelegate_Left;

        HideMessageBox();
    }

    public void SetMessage(string strMsg)
    {
        m_UILabel_Message.text = strMsg;
        if (m_UIPanel_MessageLabel != null)
        {
            m_UIPanel_MessageLabel.depth = m_UIPanel.depth + 1;
            m_UIPanel_MessageLabel.gameObject.GetComponent<UIScrollView>().ResetPosition();
        }

        Debug.Log("SetMessage: " + m_UILabel_Message.printedSize.y);

        // Example: a printed height of 500 is at least 380, so the text is clipped and the
        // background is fixed at 426; a height of 200 leaves the label unclipped and gives a
        // background of 250.
        if (m_UILabel_Message.printedSize.y >= m_clippingHeight)
        {
            m_UIPanel_MessageLabel.clipping = UIDrawCall.Clipping.AlphaClip;
            m_UIPanel_MessageLabel.baseClipRegion = new Vector4(0, 0, 500, m_clippingHeight);
            m_UIPanel_MessageLabel.gameObject.GetComponent<UIScrollView>().enabled = true;

            if (m_UILabel_Message != null)
            {
                m_UILabel_Message.collider.enabled = true;
                m_UILabel_Message.ResizeCollider();
            }

            if (m_UISprite_MessageBg != null)
            {
                m_UISprite_MessageBg.height = 426;
            }
        }
        else if (m_UIPanel_MessageLabel != null)
        {
            m_UIPanel_MessageLabel.clipping = UIDrawCall.Clipping.None;
            m_UIPanel_MessageLabel.gameObject.GetComponent<UIScrollView>().enabled = false;

            if (m_UILabel_Message != null)
            {
                m_UILabel_Message.collider.enabled = false;
            }

            if (m_UISprite_MessageBg != null)
            {
                m_UISprite_MessageBg.height = (int)m_UILabel_Message.printedSize.y + 50;
            }
        }

        if (m_UIPanel_MessageLabel != null)
        {
            // Reset again after the clipping and scroll view state changed, so the reset uses the
            // new settings.
            m_UIPanel_MessageLabel.gameObject.GetComponent<UIScrollView>().ResetPosition();
        }

        if (m_UILabel_Message.printedSize.y >= m_clippingHeight)
        {
            // Shifts the panel down by half the overflow: a height of 500 gives -(500 - 380) / 2 =
            // -60.
            float fPosY = -(m_UILabel_Message.printedSize.y - m_clippingHeight) / 2f;
            m_UIPanel_MessageLabel.transform.localPosition = new Vector3(0, fPosY, 0);
        }
        else
        {
            m_UIPanel_MessageLabel.transform.localPosition = new Vector3(0, 0, 0);
        }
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
        // Clicks are ignored while the popup is hidden or fading out, since m_bShow is already
        // false then, so one click cannot store a second action.
        if (!m_bShow)
            return;

        if (sender == m_GO_ButtonCenter)
            m_ButtonDelegate_AfterFade = m_ButtonDelegate_Center;
        else if (sender == m_GO_ButtonLeft)
            m_ButtonDelegate_AfterFade = m_ButtonDelegate_Left;
        else if (sender == m_GO_ButtonRight)
            m_ButtonDelegate_AfterFade = m_ButtonDelegate_Right;

        HideMessageBox();
    }
}
