/*
 * Shows a paged tutorial in which each page is a texture loaded from an asset bundle named in
 * m_TextureAssetBundleNames, then returns to the option screen or a normal battle. A page change
 * fades the shown texture out, releases its bundle, requests the next one and fades the new
 * texture in. m_bLoading is raised when a load starts and is cleared when the fade-in ends or the
 * load fails, and page input is ignored in between.
 */
using UnityEngine;


public class LMHGameUI_Tutorial : LMHGameUI
{
	public LMUIButtonScale	m_LMButtonScale_SkipButton;
	
	public UITexture m_UITexture_Tutorial;
	public GameObject m_GO_Pages;
	public GameObject m_GO_CurrentPageMark;

	public TweenScale m_TweenScale_Start;
	public AudioClip m_AudioClip_StartMessage;
	public AudioClip m_AudioClip_Start;

	public TweenAlpha m_TweenAlpha_Arrows;
	public UISprite m_UISprite_LeftArrow;
	public UISprite m_UISprite_RightArrow;

	public string[] m_TextureAssetBundleNames;

	/// <summary>
	/// Index into m_TextureAssetBundleNames; the last index is the final page, where left and right
	/// both leave the tutorial.
	/// </summary>
	int m_nCurrentPage = 0;

	bool m_bLoading = false;

	bool m_bOptionTutorial = true;

	/// <summary>
	/// Kept so that unloadCurrentPage can delete this bundle by its file name before the next page
	/// is requested.
	/// </summary>
	LMHAssetBundleData m_loadedAssetBundle = null;


	// base implements
	public override void StartLMHGameUI()
	{
		PASoundManager.Instance.StartDucking();
	}
	public override void StartLMHGameUI_Prev(LMHSceneGame.eGameMode prevGameMode)
	{
		// Clearing the texture makes the first loadCurrentPage skip the fade-out and load page 0
		// at once.
		m_UITexture_Tutorial.mainTexture = null;

		// Remembered so that exitTutorial goes back to the option screen when the tutorial was
		// opened from there, and to a normal battle otherwise.
		if(prevGameMode == LMHSceneGame.eGameMode.Option)
		{
			m_bOptionTutorial = true;
		}
		else
		{
			m_bOptionTutorial = false;
		}

		m_TweenScale_Start.gameObject.SetActive(false);

		m_UISprite_LeftArrow.gameObject.SetActive(false);
		m_UISprite_RightArrow.gameObject.SetActive(false);

		m_nCurrentPage = 0;

		loadCurrentPage();

		LMHSceneGame.Instance.OnCompleteBattleChangeGameMode();
	}

	public override void StopLMHGameUI()
	{
		// Ends the ducking begun in StartLMHGameUI and releases the page's bundle; clearing
		// m_bLoading lets input work on the next opening.
		PASoundManager.Instance.FinishDucking();
		unloadCurrentPage();

		m_bLoading = false;
	}

	public override bool OnBackButtonPressed()
	{
		// Back is routed through the skip button's own click handler.
		m_LMButtonScale_SkipButton.OnClick();
		return true;
	}


	void OnButtonClick(GameObject sender)
	{
		if(sender.name == "Button_Skip")
		{
            exitTutorial();
        }

	}

	void exitTutorial()
	{
		if(m_bOptionTutorial)
		{
			LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.Option);
		}
		else
		{
			LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.Battle_Normal);
		}
	}


	void OnButtonPress(GameObject sender)
	{
		if(m_bLoading)
			return;

		if(sender.name == "Button_Left")
		{
			// On the last page, either arrow plays the start sound and exits.
			if(m_nCurrentPage == m_TextureAssetBundleNames.Length-1)
			{
				PASoundManager.Instance.PlayAuioClip(m_AudioClip_Start);
	
				exitTutorial();
			}
			else
			{
				if (m_nCurrentPage > 0)
				{
					m_nCurrentPage--;
				
					loadCurrentPage();
				}
			}

		}
		else if(sender.name == "Button_Right")
		{
			if(m_nCurrentPage == m_TextureAssetBundleNames.Length-1)
			{
				PASoundManager.Instance.PlayAuioClip(m_AudioClip_Start);
	
				exitTutorial();
			}
			else
			{

				if (m_nCurrentPage < m_TextureAssetBundleNames.Length- 1)
				{
					m_nCurrentPage++;                
				
					loadCurrentPage();
				}
			}
		}
	}

	void unloadCurrentPage()
	{
        m_UITexture_Tutorial.mainTexture = null;

        if(m_loadedAssetBundle != null)
        {
            LMHAssetBundleManager.Instance.DeleteAssetBundle(m_loadedAssetBundle.m_strFilename);
            m_loadedAssetBundle = null;
        }
	}

	void loadCurrentPage()
	{
		m_bLoading = true;

		// A shown texture first fades to alpha 0 over 0.075 seconds, and the unload and the next
		// request run from onFadeOutFinished.
		if(m_UITexture_Tutorial.mainTexture != null)
		{
			m_UITexture_Tutorial.alpha = 1;
			UITweener tweener = TweenAlpha.Begin(m_UITexture_Tutorial.gameObject, 0.075f, 0);
			if(tweener != null)
			{
				EventDelegate.Add(tweener.onFinished, onFadeOutFinished, true);
			}
		}
		else
		{
            unloadCurrentPage();
            loadCurrentPage_step2();
		}
	}

	void onFadeOutFinished()
	{
		unloadCurrentPage();
        loadCurrentPage_step2();
    }

	void loadCurrentPage_step2()
	{
		if(m_nCurrentPage < m_TextureAssetBundleNames.Length- 1)
		{			
			m_GO_Pages.SetActive(true);
			// Each page moves the mark 25 units right of -75, so page 2 sits at -25.
			m_GO_CurrentPageMark.transform.localPosition = new Vector3(-75f + m_nCurrentPage*25, 0, 0);


			m_TweenScale_Start.gameObject.SetActive(false);

			m_LMButtonScale_SkipButton.gameObject.SetActive(true);
		}
		else
		{
			// 종료 버튼 연출
			m_GO_Pages.SetActive(false);

			m_LMButtonScale_SkipButton.gameObject.SetActive(false);
		}

        string AssetBundlesName = m_TextureAssetBundleNames[m_nCurrentPage];
        AssetBundlesName += ".unity3d";
        Debug.Log(string.Format("message: {0},{1}", m_nCurrentPage, AssetBundlesName));

        LMHAssetBundleManager.Instance.RequestLoadAssetBundle(AssetBundlesName, onLoadAssetBundleComplete, 0);
	}

	void onLoadAssetBundleComplete(bool bSuccess, LMHAssetBundleData loadedAssetBundle, string strFileName, int nUserKey)
	{
		if(bSuccess)
		{
			// Stored before the type check, so the bundle is released on the next unload even when
			// its main asset is not a texture.
			m_loadedAssetBundle = loadedAssetBundle;

			if (loadedAssetBundle.m_AssetBundle.mainAsset is Texture2D)
			{
				m_UITexture_Tutorial.mainTexture = loadedAssetBundle.m_AssetBundle.mainAsset as Texture2D;

				// Fades in from 0 to 1 over 0.075 seconds, and onFadeInFinished then accepts page
				// input again.
				m_UITexture_Tutorial.alpha = 0;
				UITweener tweener = TweenAlpha.Begin(m_UITexture_Tutorial.gameObject, 0.075f, 1);
				if(tweener != null)
				{
					EventDelegate.Add(tweener.onFinished, onFadeInFinished, true);
				}    
			}
		}
		else
		{
			m_bLoading = false;
		}

		// Arrows are updated whether or not the load succeeded; the left arrow shows only after
		// page 0, and the last page hides both arrows and plays the start prompt and its sound.
		if(m_nCurrentPage < m_TextureAssetBundleNames.Length -1)
		{
			m_UISprite_LeftArrow.gameObject.SetActive (m_nCurrentPage > 0);
			m_UISprite_RightArrow.gameObject.SetActive (true);

			m_TweenAlpha_Arrows.ResetToBeginning ();
			m_TweenAlpha_Arrows.PlayForward ();
		}
		else
		{
			m_UISprite_LeftArrow.gameObject.SetActive (false);
			m_UISprite_RightArrow.gameObject.SetActive (false);

			m_TweenScale_Start.gameObject.SetActive(true);
			m_TweenScale_Start.ResetToBeginning();
			m_TweenScale_Start.PlayForward();

			PASoundManager.Instance.PlayAuioClip(m_AudioClip_StartMessage);

		}

	}

	void onFadeInFinished()
	{
		m_bLoading = false;
	}
}
