/*
 * Fetches a JSON banner list over HTTP, picks the entry of the target type, downloads its image
 * and shows it in a panel with close, don't-show-again and open-link actions. Control runs from
 * ShowBanner through wwwGetBanner, WaitForBanner, ParseBanner, wwwGetImg and WaitForImg to
 * SetTexture, and each step moves m_BannerStatus forward. Update polls that status every frame. It
 * applies a 3-second timeout to each download, shows the panel and fires the callbacks. The
 * coroutines act only while the status is still the matching wait state, so a response that
 * arrives after a timeout is ignored.
 */
using UnityEngine;
using System;
using System.Text.RegularExpressions;
using System.Collections;

using LitJson;

public class PABanner : MonoBehaviour
{
    public delegate void			OnBannerDelegate();
	
	/// <summary>
	/// Stages of one banner show. Update handles Fail and Finished once each by moving to None, and
	/// LoadComplete once by moving to Show.
	/// </summary>
	public enum	eBannerStatus
	{
		None,
		Fail,
		WaitURL,
		WaitTexture,
		LoadComplete,
		Show,
		LinkOpend,
		Finished,
	}

	public string					m_StringBannerType = "bannerType";
	public string					m_StringTargetBannerType = "announ_push";
	public string					m_StringBannerImg = "bannerImg";

	public string					m_StringBannerAndroidLink = "bannerAndroidUrl";
	public string					m_StringBannerIOSLink = "bannerIosUrl";
	public string					m_StringActive = "active";

	eBannerStatus					m_BannerStatus			= eBannerStatus.WaitURL;

	string							m_strAndroidLink		= string.Empty;
	string							m_strIOSLink			= string.Empty;
	string							m_strImageUrl			= string.Empty;

	public string					m_Url;
	
	public UIPanel					m_UIPanel_Banner;
	public UITexture				m_UITexture_Banner;
	public int						m_BannerMaxWidth 		= 720;
	public int						m_BannerMaxHeight		= 1084;

	JsonData						m_JsonData;
	OnBannerDelegate				m_OnBannerStartedDelegate;
	OnBannerDelegate				m_OnBannerFinishedDelegate;
	bool							m_bShowBanner;
	/// <summary>
	/// Seconds left for the current download; each request resets it to 3 and Update counts it
	/// down.
	/// </summary>
	float							m_fTimeOut;
	
	void	Start()
	{
		// Start clears the callbacks and the show flag, so ShowBanner must be called after Start
		// has run or its settings are lost.
		m_OnBannerStartedDelegate	= null;
		m_OnBannerFinishedDelegate	= null;
		
		m_bShowBanner				= false;

		m_UIPanel_Banner.gameObject.SetActive(false);

	}
	
	void	StartLoadBanner()
	{
		wwwGetBanner(PAPersistent.Instance.BANNER_URL);		
	}

	void OnApplicationPause(bool bPause)
	{
		// When the app resumes after the banner link was opened, the banner is finished on the
		// next Update.
		if(!bPause)
		{
			if(m_BannerStatus == eBannerStatus.LinkOpend)
			{
				m_BannerStatus			= eBannerStatus.Finished;
			}
		}

	}
	
	void	wwwGetBanner(string strUrl)
	{
		m_fTimeOut				= 3;
		m_BannerStatus			= eBannerStatus.WaitURL;

		WWW	api					= new WWW(strUrl);
		StartCoroutine(WaitForBanner(api));
	}
	
	IEnumerator WaitForBanner(WWW www)
	{
		yield return www;
		
		// A timeout in Update may already have set Fail; only a request still in WaitURL is
		// parsed.
		if(m_BannerStatus == eBannerStatus.WaitURL)
		{
			if (www.error == null)
			{
				Debug.Log("WWW Ok![banner] : " + www.text);
				ParseBanner(www.text);
			}
			else
			{
				m_BannerStatus	= eBannerStatus.Fail;
				Debug.Log("WWW Error[banner]: "+ www.error);
			}
		}

		www.Dispose();
	}
	
	void	ParseBanner(string strText)
	{
		// Removes every backslash-quote pair from the response before the array check and parsing.
		string parseString	= Regex.Replace(strText, "\\\\\"", string.Empty);
		Debug.Log("parseString : " + parseString);
		
		// Non-array text returns without changing the status, so the banner stays in WaitURL until
		// the timeout fails it.
		if( parseString.StartsWith("[") == false)
		{
			Debug.Log("not Json");
			return;
		}

		try
		{
			m_JsonData				= JsonMapper.ToObject(parseString);

			for(int count = 0; count < m_JsonData.Count; ++count)
			{
				JsonData	jsonData	= m_JsonData[count];

				// Only the first entry whose type matches is used; the return below skips the
				// rest, and a loop with no match falls through to Fail.
				if(jsonData[m_StringBannerType].ToString() == m_StringTargetBannerType)
				{
					Debug.Log(m_StringBannerType + " : " + jsonData[m_StringBannerType].ToString() );
					Debug.Log(m_StringBannerImg + " : " + jsonData[m_StringBannerImg].ToString() );
					Debug.Log(m_StringBannerAndroidLink + " : " + jsonData[m_StringBannerAndroidLink].ToString() );
					Debug.Log(m_StringBannerIOSLink + " : " + jsonData[m_StringBannerIOSLink].ToString() );
					Debug.Log(m_StringActive + " : " + jsonData[m_StringActive].ToString() );

					// Active is compared as text. An inactive entry, or an image the user opted
					// out of, finishes without being shown.
					if(jsonData[m_StringActive].ToString() == "true")
					{
						m_strImageUrl	= jsonData[m_StringBannerImg].ToString();
				
						if(f.StoreHelper.Instance.IsDoNotShowBanner(m_strImageUrl) == false)
						{
							m_strAndroidLink= jsonData[m_StringBannerAndroidLink].ToString();
							m_strIOSLink	= jsonData[m_StringBannerIOSLink].ToString();
					
							wwwGetImg(m_strImageUrl);
						}
						else
						{
							m_BannerStatus	= eBannerStatus.Finished;
						}
				
					}
					else
					{
						m_BannerStatus	= eBannerStatus.Finished;
					}
					return;
				}
			}
		}
		catch (JsonException exception)
		{
			Debug.LogError(exception.ToString());
		}

		// Reached when no entry matches or when a JsonException is caught.
		m_BannerStatus = eBannerStatus.Fail;

	}
	
	void	wwwGetImg(string strUrl)
	{
		m_fTimeOut				= 3;
		m_BannerStatus			= eBannerStatus.WaitTexture;

		WWW	api					= new WWW(strUrl);
		StartCoroutine(WaitForImg(api));
	}
	
	IEnumerator WaitForImg(WWW www)
	{
		yield return www;
		
		if(m_BannerStatus == eBannerStatus.WaitTexture)
		{
			if (www.error == null)
			{
				Debug.Log("WWW Ok![banner image]");
				SetTexture(www.texture);
			}
			else
			{
				m_BannerStatus	= eBannerStatus.Fail;
				Debug.Log("WWW Error[banner image]: "+ www.error);
			}
		}
		
		www.Dispose();
	}
	
	void	SetTexture(Texture2D texture)
	{
		m_BannerStatus			= eBannerStatus.LoadComplete;

		Debug.Log("texture size : " + texture.width.ToString() + " * " + texture.height.ToString() );

		m_UITexture_Banner.mainTexture	= texture;

		// Fits the image inside the maximum box and keeps its aspect. With 720x1084 (ratio 0.66),
		// a 1000x500 image (ratio 2.0) becomes 720x360, and a 400x800 image (ratio 0.5) becomes
		// 542x1084.
		float	fFitScale		= (float)m_BannerMaxWidth / (float)m_BannerMaxHeight;
		float	fSizeScale		= (float)texture.width / (float)texture.height;

		if(fFitScale <= fSizeScale)
		{
			m_UITexture_Banner.width		= m_BannerMaxWidth;
			m_UITexture_Banner.height		= (int)(m_BannerMaxWidth / fSizeScale);
		}
		else
		{
			m_UITexture_Banner.height		= m_BannerMaxHeight;
			m_UITexture_Banner.width		= (int)(m_BannerMaxHeight * fSizeScale);
		}
		
		// base area
		BoxCollider		boxCollider		= m_UITexture_Banner.GetComponent<BoxCollider>();
		
		// The collider is resized to the drawn image so the clickable area matches it.
		Vector3 		boxSize			= boxCollider.size;
		boxSize.x						= m_UITexture_Banner.width;
		boxSize.y						= m_UITexture_Banner.height;
		boxCollider.size				= boxSize;

	}
	
	/// <summary>
	/// Starts a load and arms Update. The started callback fires when the panel appears; the
	/// finished callback fires when the banner is closed, times out or fails.
	/// </summary>
	public void	ShowBanner(OnBannerDelegate onBannerStartedDelegate, OnBannerDelegate	onBannerFinishedDelegate)
	{
		StartLoadBanner();
		
		// set delegate
		m_OnBannerStartedDelegate		= onBannerStartedDelegate;
		m_OnBannerFinishedDelegate		= onBannerFinishedDelegate;
		
		m_bShowBanner					= true;
	}
	
	void	Update()
	{
		if(m_bShowBanner)
		{
			switch(m_BannerStatus)
			{
				case eBannerStatus.Fail					:
				{
					m_BannerStatus					= eBannerStatus.None;
			
					m_UIPanel_Banner.gameObject.SetActive(false);
			
					if (m_OnBannerFinishedDelegate != null)
					{
						m_OnBannerFinishedDelegate();
					}
					break;
				}
				case eBannerStatus.WaitURL				:
				case eBannerStatus.WaitTexture			:
				{
					// The timeout covers each request separately, since both wwwGetBanner and
					// wwwGetImg reset it.
					m_fTimeOut						-= Time.deltaTime;
					
					if(m_fTimeOut <= 0)
					{
						m_fTimeOut					= 0;
						m_BannerStatus				= eBannerStatus.Fail;
					}
					break;
				}
				case eBannerStatus.LoadComplete			:
				{
					m_BannerStatus					= eBannerStatus.Show;
			
					m_UIPanel_Banner.gameObject.SetActive(true);
			
					if (m_OnBannerStartedDelegate != null)
					{
						m_OnBannerStartedDelegate();
					}
					break;
				}
				// Waits here for a button or banner click.
				case eBannerStatus.Show					:
				{
					break;
				}

				case eBannerStatus.Finished				:
				{
					m_BannerStatus					= eBannerStatus.None;
			
					m_UIPanel_Banner.gameObject.SetActive(false);
			
					if (m_OnBannerFinishedDelegate != null)
					{
						m_OnBannerFinishedDelegate();
					}
					break;
				}
				
			}
		}
	}
	
	void	OnButtonClick(GameObject sender)
	{
		if(sender.name == "Button_Close")
		{
			m_BannerStatus					= eBannerStatus.Finished;			
		}
		else if(sender.name == "Button_Dont_See")
		{
			// Records the image URL so ParseBanner skips this same banner later.
			f.StoreHelper.Instance.SetDoNotShowBanner(m_strImageUrl);
			m_BannerStatus					= eBannerStatus.Finished;					
		}

	}

	void	OnBannerClick(GameObject sender)
	{
		if(Application.platform == RuntimePlatform.Android )
		{
			Application.OpenURL(m_strAndroidLink);
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer )
		{
			Application.OpenURL(m_strIOSLink);			
		}
		else
		{
			Application.OpenURL(m_strIOSLink);						
		}

		// The panel stays shown; OnApplicationPause finishes it when the app resumes.
		m_BannerStatus					= eBannerStatus.LinkOpend;	

	}


}
