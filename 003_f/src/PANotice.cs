/*
 * Fetches a notice list over HTTP and shows it as a two-line ticker that scrolls upward, one
 * notice at a time. StartNotice begins a WWW request, and WaitForNotice hands the text to
 * ParseNotice or calls LoadFailed. Update runs a timer-driven state machine that all methods share
 * through m_NoticeStatus and m_fTimer. Fail waits 60 s and then retries StartNotice(). Show holds
 * a notice for 3 s, and ShowScroll eases the panel up 90 units over 1 s before advancing to the
 * next notice. Button clicks open the URL of the notice on the clicked label.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class PANotice : MonoBehaviour
{
	public string m_Url;
	public string m_StringSuccess = "success";
	public string m_StringArticles = "articles";
	public string m_StringCategory = "category";
	public string m_StringTitle = "title";
	public string m_StringUrl = "url";
	public bool m_StringCategoryUseUnescapeURL = false;
	public bool m_StringTitleUseUnescapeURL = true;
	public bool m_StringUrlUseUnescapeURL = false;
	
	public GameObject m_GO_Notices;
	public GameObject m_GO_Notice_1;
	public UILabel m_UILabel_Notice_1;
	public UILabel m_UILabel_Notice_2;
	
	public enum eNoticeStatus
	{
		Fail,
		WaitURL,
		Show,
		ShowScroll,
		LinkOpend
	}
	public class NoticeClass
	{
		public string m_strCategory;
		public string m_strTitle;
		public string m_strURL;
	}
	
	/// <summary>
	/// Update has no case for WaitURL or LinkOpend, so the ticker stays still until the load
	/// succeeds or fails.
	/// </summary>
	eNoticeStatus m_NoticeStatus = eNoticeStatus.WaitURL;
	List<NoticeClass> m_ListNotice = new List<NoticeClass>();
	/// <summary>
	/// A value of -1 means the first notice has not scrolled in yet. OnButtonClick and the scroll
	/// offsets in Update both test for it.
	/// </summary>
	int m_nCurrentShowNotice = 0;
	float m_fTimer = 0;
	
	
	void Start()
	{
		HideNotice();
	}
	
	public void StartNotice()
	{
		Debug.Log("Start Notice");
		
		// With the test flag set, every attempt goes straight to LoadFailed, so Update retries
		// every 60 s without ever making a request.
		if (PAPersistent.Instance != null && PAPersistent.Instance.m_SingleVersionForTest == true)
		{
			LoadFailed();
			return;
		}
		
		wwwGetBanner(PAPersistent.Instance.NOTICE_URL);
	}
	
	void OnApplicationPause(bool bPause)
	{
	}
			
	void wwwGetBanner(string strUrl)
	{
		m_NoticeStatus = eNoticeStatus.WaitURL;
		
		WWW www = new WWW(strUrl);
		StartCoroutine(WaitForNotice(www));
	}
	IEnumerator WaitForNotice(WWW www)
    {
        yield return www;
        
        // A null error means the download succeeded. Any error leads to LoadFailed, whose
        // 60-second timer drives the retry.
        if (www.error == null)
        {
            ParseNotice(www.text);
        }
        else
		{
			LoadFailed();
            Debug.Log("WWW Error: "+ www.error);    
		}  
		
		www.Dispose();
    }	
	
	void LoadFailed()
	{
		m_NoticeStatus = eNoticeStatus.Fail;
		
		HideNotice();
		
		Debug.Log("Notice Result Fail");	
		
		// The Fail case in Update counts this down and then calls the public StartNotice() to
		// request again.
		m_fTimer = 60.0f;
	}
	
	void LoadSuccess()
	{
		StartNotice(true);
	}
	void HideNotice()
	{
		m_GO_Notices.transform.localPosition = new Vector3(0, -90.0f, 0);
	}
	/// <summary>
	/// The shown code reaches this only once a list exists. It uses m_ListNotice.Count as a divisor
	/// and reads item 0, so the list must hold at least one notice.
	/// </summary>
	void StartNotice(bool bFirstTime)
	{
		m_NoticeStatus = eNoticeStatus.Show;
		
		m_fTimer = 3.0f;
		
		m_GO_Notices.transform.localPosition = Vector3.zero;

		if (bFirstTime == true)
		{
			// On the first run the panel is parked at -90, and a zero timer makes the next Update
			// start the scroll. Label 1 with notice 0 then slides up from -90 to 0.
			m_nCurrentShowNotice = -1;
			m_fTimer = 0.0f;
			
			m_GO_Notices.transform.localPosition = new Vector3(0, -90.0f, 0);
			
			m_UILabel_Notice_1.text = GetNoticeTextForUILabel(0);
			m_UILabel_Notice_2.text = string.Empty;
		}
		else
		{
			m_UILabel_Notice_1.text = GetNoticeTextForUILabel(m_nCurrentShowNotice);
			// Label 2 holds the next notice, wrapping around. Scrolling it into place, then
			// resetting the panel to 0 with the labels shifted by one, makes the loop look
			// seamless.
			m_UILabel_Notice_2.text = GetNoticeTextForUILabel((m_nCurrentShowNotice + 1) % m_ListNotice.Count);
		}		
	}
	void StartScroll()
	{
		m_NoticeStatus = eNoticeStatus.ShowScroll;
		
		m_fTimer = 1.0f;
	}
	void Update()
	{
		switch (m_NoticeStatus)
		{
			case eNoticeStatus.Fail:
				m_fTimer -= Time.deltaTime;
				if (m_fTimer <= 0.0f)
				{
					m_fTimer = 0.0f;
					StartNotice();
				}
				break;
				
				
			case eNoticeStatus.Show:
				m_fTimer -= Time.deltaTime;
				
				if (m_fTimer <= 0.0f)
				{
					m_fTimer = 0.0f;
					
					StartScroll();
				}
				break;
			
				
			case eNoticeStatus.ShowScroll:
				m_fTimer -= Time.deltaTime;
				
				if (m_fTimer <= 0.0f)
				{
					m_fTimer = 0.0f;
				}
				
				// The timer runs from 1 down to 0, giving an ease-out curve from 0 to 1. At t =
				// 0.5, sin(π/4) ≈ 0.707, so the panel sits at about 63.6.
				float scaleFactor = Mathf.Sin((1.0f - m_fTimer) * Mathf.PI / 2.0f);
				
				// Normally the panel moves from 0 to 90, bringing label 2 into view. On the first
				// run it moves from -90 to 0 instead.
				if (m_nCurrentShowNotice >= 0)
				{
					m_GO_Notices.transform.localPosition = new Vector3(0, scaleFactor * 90.0f, 0);
				}
				else
				{
					m_GO_Notices.transform.localPosition = new Vector3(0, scaleFactor * 90.0f - 90.0f, 0);
				}
				
				if (m_fTimer <= 0.0f)
				{
					// With 3 notices, the index goes 0→1→2→0. From -1 it becomes 0.
					m_nCurrentShowNotice = (m_nCurrentShowNotice + 1) % m_ListNotice.Count;
					
					StartNotice(false);
				}
				
				break;
		}
	}
	string GetNoticeTextForUILabel(int nNoticeIdx)
	{
		return "[" + m_ListNotice[nNoticeIdx].m_strCategory + "] " + m_ListNotice[nNoticeIdx].m_strTitle;
	}
	
	void OnButtonClick(GameObject sender)
	{
		if (sender.name == "Button_1")
		{
			if (m_nCurrentShowNotice >= 0)
			{
				LinkToNotice(m_nCurrentShowNotice);
			}
		}
		else if (sender.name == "Button_2")
		{
			// While the index is still -1, this opens notice 0, which is the notice label 2 will
			// show.
			if (m_nCurrentShowNotice + 1 >= 0)
			{
				LinkToNotice((m_nCurrentShowNotice + 1) % m_ListNotice.Count);
			}
		}
	}
	void LinkToNotice(int nNoticeIdx)
	{
		Application.OpenURL(m_ListNotice[nNoticeIdx].m_strURL);
	}
	
	
}
