/*
 * Runs the options screen: it switches between an options panel and a credits panel, keeps the
 * volume sliders and the notification toggle in step with the settings held by StoreHelper, and
 * builds a scrolling credit roll from tagged text lines. StartLMHGameUI fills the labels and
 * controls and enters Options mode. The credit button goes through SetOptionMode into
 * initializeCredit, which builds the roll only once, and then into startCredit, which requests
 * every image bundle not yet loaded. Each load callback checks whether all images are ready and
 * only then shows the panel. StopLMHGameUI releases the bundles, so each new visit to the credits
 * loads them again.
 */
using UnityEngine;

public class LMHGameUI_Option : LMHGameUI
{
	public GameObject m_GO_Option;
	public GameObject m_GO_Credit;

	public LMUIButtonScale m_LMUIButtonScale_BackButton;
	public LMUIButtonScale m_LMUIButtonScale_BackCreditButton;
	

	public UISlider m_UISlider_BgmVol;
	public UILabel m_UILabel_BgmVol;

	public UISlider m_UISlider_FxVol;
	public UILabel m_UILabel_FxVol;

	public GameObject m_GO_ButtonNotiSystem_On;
	public GameObject m_GO_ButtonNotiSystem_Off;
	
	public PAUILabel m_UILabel_NotifyDesc;

	public UILabel m_UILabel_ClientVersion;

	public UISprite m_UISprite_AppLinkScrollArea;
	public BoxCollider m_BoxCollider_AppLinkScrollArea;
	public GameObject[] m_GO_AppLinkButtons;
	
	public TweenPosition m_TweenPositionCreditScroll;
	public GameObject m_GO_CreditParent;
	public GameObject m_GO_LabelCredit_t;
	public GameObject m_GO_LabelCredit_c;
	public GameObject m_GO_LabelCredit_n;
	public GameObject m_GO_LabelCredit_l;
	public GameObject m_GO_TextureCredit;
	/// <summary>
	/// Set once the credit labels have been cloned; Start and SetOptionMode both call
	/// initializeCredit, and without this flag the roll would be built twice.
	/// </summary>
	bool m_bInitializedCredit = false;
	
	public GameObject m_GO_Privacy;
	public string m_StringPrivacyUrl;
	
	/// <summary>
	/// One image line of the credit roll; a null m_LoadedAssetBundle means the image is not loaded
	/// yet, and m_nIdx is the key handed to the bundle loader.
	/// </summary>
	class cCreditTexture
	{
		public int m_nIdx;
		public string m_strFileName;
		public UITexture m_UITexture;
		public LMHAssetBundleData m_LoadedAssetBundle;
	};
	System.Collections.Generic.List<cCreditTexture> m_listCreditTexture = new System.Collections.Generic.List<cCreditTexture>();
	
	public enum eOptionMode
	{
		None,
		Options,
		Credit,
	};
	/// <summary>
	/// While the mode is None, the slider callbacks ignore changes, so hiding the screen cannot
	/// write settings.
	/// </summary>
	private eOptionMode m_OptionMode = eOptionMode.None;
	
	/// <summary>
	/// Time of the last accepted effects-volume change, used to space out the preview sound.
	/// </summary>
	private float m_fPrevFxVolChangedTime = 0.0f;
	
	void Start()
	{
		m_GO_Privacy.SetActive(false);
		
		int nAppCount = 0;
		for( int i = 0; i < m_GO_AppLinkButtons.Length; ++i )
		{
			m_GO_AppLinkButtons[i].SetActive(false);
		}
		
		// Each app takes 160 units of width, with a floor of 640: 5 apps give 800, while 3 apps
		// give 480, which is raised to 640; the collider is then sized to match the sprite at
		// height 200.
		int nAreaWidth = nAppCount * 160;
		if( nAreaWidth < 640 )
		{
			nAreaWidth = 640;
		}
		
		m_UISprite_AppLinkScrollArea.width = nAreaWidth;
		m_BoxCollider_AppLinkScrollArea.size = new Vector3( nAreaWidth, 200, 0 );
		
		
		initializeCredit();
		
	}

	public override void StartLMHGameUI()
	{
		// A server type that starts with this prefix shows only the client version; any other type
		// also has the build date appended.
		if (PAPersistent.Instance.SERVER_TYPE.StartsWith(f.PartitionEditor.OpenAspect(7241)))
		{
			m_UILabel_ClientVersion.text = f.PartitionEditor.OpenAspect(33018) + PAPersistent.Instance.ClientVersion;
		}
		else
		{
			m_UILabel_ClientVersion.text = f.PartitionEditor.OpenAspect(33018) + PAPersistent.Instance.ClientVersion + f.PartitionEditor.OpenAspect(7253) + PAVersion.builddate;
		}
		
		SetOptionMode(eOptionMode.Options);
		SetVolumes();
		SetNotifySystems();
		
		LMHSceneGame.Instance.OnCompleteBattleChangeGameMode();
	}

	public override void StopLMHGameUI()
	{
		// Bundles are released first and the mode is set to None after, which hides both panels
		// and stops the slider handlers.
		removeAllCreditTextures();
		
		SetOptionMode(eOptionMode.None);
	}
	
	void SetOptionMode( eOptionMode optionMode )
	{
		m_OptionMode = optionMode;
		switch( m_OptionMode )
		{
		case eOptionMode.None:
			m_GO_Option.SetActive(false);
			m_GO_Credit.SetActive(false);
			break;
		case eOptionMode.Options:
			m_GO_Option.SetActive(true);
			m_GO_Credit.SetActive(false);
			break;
		// This case does not switch the panels itself; startCredit_go does that once every image
		// has loaded, so the options panel stays visible while loading.
		case eOptionMode.Credit:
			initializeCredit();
			startCredit();
			break;
		}
	}
	
	// 볼륨 설정 UI 갱신
	void SetVolumes()
	{
		m_UISlider_BgmVol.value = f.StoreHelper.Instance.BGM_Vol;
		m_UISlider_FxVol.value = f.StoreHelper.Instance.Fx_Vol;
		
		SetVolumeLabel();		
	}
	
	void SetVolumeLabel()
	{
		// A slider at 0 or below shows a fixed text; any other value is put into a format string.
		if( 0 >= m_UISlider_BgmVol.value )
		{
			m_UILabel_BgmVol.text = f.PartitionEditor.OpenAspect(33035);
		}
		else
		{
			m_UILabel_BgmVol.text = string.Format( f.PartitionEditor.OpenAspect(33042), m_UISlider_BgmVol.value );
		}
		
		if( 0 >= m_UISlider_FxVol.value )
		{
			m_UILabel_FxVol.text = f.PartitionEditor.OpenAspect(33035);
		}
		else
		{
			m_UILabel_FxVol.text = string.Format( f.PartitionEditor.OpenAspect(33042), m_UISlider_FxVol.value );
		}
	}
	
	
	// 알림 설정 UI 갱신
	void SetNotifySystems()
	{
		if( true == f.StoreHelper.Instance.NotySystem_On )
		{
			m_GO_ButtonNotiSystem_On.SetActive(true);
			m_GO_ButtonNotiSystem_Off.SetActive(false);

			m_UILabel_NotifyDesc.ClearTextTag();
			m_UILabel_NotifyDesc.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, f.PartitionEditor.OpenAspect(33055));
		}
		else
		{
			m_GO_ButtonNotiSystem_On.SetActive(false);
			m_GO_ButtonNotiSystem_Off.SetActive(true);

			m_UILabel_NotifyDesc.ClearTextTag();
			m_UILabel_NotifyDesc.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, f.PartitionEditor.OpenAspect(33118));
		}
	}
	
	/// <summary>
	/// In credit mode the credit back button is clicked, and in any other mode the main back button
	/// is; the method always returns true.
	/// </summary>
	public override bool OnBackButtonPressed()
	{
		if( eOptionMode.Credit == m_OptionMode )
		{
			m_LMUIButtonScale_BackCreditButton.OnClick();
		}
		else
		{
			m_LMUIButtonScale_BackButton.OnClick();
		}
		
		return true;
	}
	
	/// <summary>
	/// Works out which button was pressed by comparing the sender's GameObject name.
	/// </summary>
	void OnButtonClick(GameObject sender)
	{
		string strName = sender.name;
		if( strName == f.PartitionEditor.OpenAspect(27118) )
		{
			LMHSceneGame.Instance.ChangeGameMode( LMHSceneGame.eGameMode.Battle_Normal );
		}
		else if( strName == f.PartitionEditor.OpenAspect(33183) )
		{
			LMHSceneGame.Instance.ChangeGameMode( LMHSceneGame.eGameMode.Tutorial );
		}
		else if( strName == f.PartitionEditor.OpenAspect(33214) )
		{
			SetOptionMode(eOptionMode.Credit );
		}
		else if( strName == f.PartitionEditor.OpenAspect(33241) )
		{
			SetOptionMode(eOptionMode.Options);
		}
		else if( strName == f.PartitionEditor.OpenAspect(33276) )
		{
			Application.OpenURL( m_StringPrivacyUrl );
		}
	}
	
	void OnToggleButtonClick(GameObject sender)
	{
		if( sender.name == f.PartitionEditor.OpenAspect(33305) )
		{
			f.StoreHelper.Instance.ToggleNotySystem();
		}
		
		// The toggle UI is refreshed whether or not the sender matched.
		SetNotifySystems();
	}
	
	public void OnBgmVolChanged()
	{
		if( eOptionMode.None == m_OptionMode )
		{
			return;
		}
		
		// The 0.01 threshold skips callbacks where the slider already holds the stored value, for
		// example after SetVolumes writes it, so the setting is not saved again.
		if( Mathf.Abs(f.StoreHelper.Instance.BGM_Vol - m_UISlider_BgmVol.value) > 0.01f )
		{
			f.StoreHelper.Instance.SetBGM_Vol(m_UISlider_BgmVol.value);
			
			SetVolumeLabel();
		}
	}
	
	public void OnFxVolChanged()
	{
		if( eOptionMode.None == m_OptionMode )
		{
			return;
		}
		
		if( Mathf.Abs(f.StoreHelper.Instance.Fx_Vol - m_UISlider_FxVol.value) > 0.01f )
		{
			f.StoreHelper.Instance.SetFx_Vol(m_UISlider_FxVol.value);
			
			// The sound plays when more than 0.1 s has passed since the last change, or when the
			// slider is at its maximum. The time is stamped on every accepted change, so drag
			// events 0.05 s apart stay silent until the slider reaches 1.0.
			if( Time.time - m_fPrevFxVolChangedTime > 0.1f || 1.0f <= m_UISlider_FxVol.value )
			{
				PASoundManager.Instance.PlayUiSound(PASoundManager.eUiSound.ClickBack);
			}
			
			m_fPrevFxVolChangedTime = Time.time;
			
			SetVolumeLabel();
		}
	}
	
	/// <summary>
	/// Acts only when the sender has the button component with a non-empty first data string and
	/// the app runs on Android. It then puts that string into a Java static field and calls a
	/// method on the Java object.
	/// </summary>
	void OnAppIconClick( GameObject sender )
	{
		LMUIButtonScale uiButtonScale = sender.GetComponent<LMUIButtonScale>();
		if( null != uiButtonScale )
		{
			if( 0 < uiButtonScale.m_AdditionalDatas.Length )
			{
				if( 0 < uiButtonScale.m_AdditionalDatas[0].Length )
				{
					if( RuntimePlatform.Android == Application.platform )
					{
						Debug.Log( f.PartitionEditor.OpenAspect(33340) + uiButtonScale.m_AdditionalDatas[0] );
						AndroidJavaClass _AndroidJavaClass = new AndroidJavaClass( f.PartitionEditor.OpenAspect(1283) );
						if( null != _AndroidJavaClass )
						{
							AndroidJavaObject _AndroidJavaObject = _AndroidJavaClass.GetStatic<AndroidJavaObject>( f.PartitionEditor.OpenAspect(1344) );
							if( null != _AndroidJavaObject )
							{
								_AndroidJavaObject.SetStatic<string>( f.PartitionEditor.OpenAspect(33383), uiButtonScale.m_AdditionalDatas[0] );
								_AndroidJavaObject.Call(f.PartitionEditor.OpenAspect(33420));
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Parses lines of the form "[x]text", with the flag at index 1 and the token starting at index
	/// 3. Lines of 4 characters or fewer, lines not in bracket form, and lines starting with one
	/// prefix are all skipped. fY starts at 100 and moves down as items are placed.
	/// </summary>
	void initializeCredit()
	{
		if( m_bInitializedCredit )
		{
			return;
		}
		if( null == PAPersistent.Instance )
		{
			return;
		}
		
		float fY = 100;
		
		ByteReader sr = new ByteReader( PADataManager.Instance.CreditTextBytes );
		while(sr.canRead)
		{
			string strLine = sr.ReadLine();
			if( null == strLine )
			{
				break;
			}
			
			if( strLine.StartsWith( f.PartitionEditor.OpenAspect(33445) ) )
			{
				continue;
			}
			
			if( 4 >= strLine.Length )
			{
				continue;
			}
			
			if( '[' != strLine[0] )
			{
				continue;
			}
			
			if( ']' != strLine[2] )
			{
				continue;
			}
			
			char chFlag = strLine[1];
			string strToken = strLine.Substring(3);
			
			// 텍스트 표시
			if( 't' == chFlag || 'c' == chFlag || 'n' == chFlag || 'l' == chFlag )
			{
				GameObject goBase = m_GO_LabelCredit_n;
				float fX = 0;
				switch( chFlag )
				{
				case 't':
					goBase = m_GO_LabelCredit_t; 
					fY -= 100;
					break;
				case 'c':
					goBase = m_GO_LabelCredit_c; 
					fY -= 100;
					break;
				case 'n':
					goBase = m_GO_LabelCredit_n; 
					fX = 100;
					fY -= 20;
					break;
				case 'l':
					goBase = m_GO_LabelCredit_l; 
					fY -= 20;
					break;
				}
				
				GameObject goNew = Instantiate(goBase) as GameObject;
				goNew.transform.parent = m_GO_CreditParent.transform;
				goNew.transform.localScale = Vector3.one;
				goNew.transform.localPosition = new Vector3( fX, fY, 0 );
				
				PAUILabel uiLabel = goNew.GetComponent<PAUILabel>();
				uiLabel.text = strToken;
				
				switch( chFlag )
				{
				case 't':
					break;
				case 'c':
					fY -= 20;
					break;
				case 'n':
					fY -= 20;
					break;
				case 'l':
					fY -= 20;
					break;
				}
			}
			// 간격
			else if( 's' == chFlag )
			{
				int nPadding = 0;
				// An unparsable padding value leaves 0, so fY does not change.
				System.Int32.TryParse( strToken, out nPadding );
				fY -= nPadding;
			}
			// 이미지 표시
			else if( 'p' == chFlag )
			{
				// Expects "file,width,height". The image is centred at x 320 and hangs below fY;
				// for example, a height of 101 gives a pivot of 50 through integer division.
				string[] stringToken = strToken.Split(',');
				if( 3 == stringToken.Length )
				{
					int nWidth = 0;
					int nHeight = 0;
					System.Int32.TryParse( stringToken[1], out nWidth );
					System.Int32.TryParse( stringToken[2], out nHeight );
					float fPivotY = nHeight/2;
					
					GameObject goNew = Instantiate(m_GO_TextureCredit) as GameObject;
					goNew.transform.parent = m_GO_CreditParent.transform;
					goNew.transform.localScale = Vector3.one;
					goNew.transform.localPosition = new Vector3( 320, fY - fPivotY, 0 );
					
					UITexture uiTexture = goNew.GetComponent<UITexture>();
					uiTexture.width = nWidth;
					uiTexture.height = nHeight;
					fY -= nHeight;
					
					cCreditTexture ct = new cCreditTexture();
					// The index equals the list count when the entry is added, so each entry gets
					// its own key during parsing.
					ct.m_nIdx = m_listCreditTexture.Count;
					ct.m_strFileName = stringToken[0];
					ct.m_UITexture = uiTexture;
					ct.m_LoadedAssetBundle = null;
					m_listCreditTexture.Add(ct);
				}
			}
		}
		
		// A roll that ends above -1000 does not scroll. For longer rolls, fY = -1500 gives a
		// target y of 570.
		if( -1000 < fY )
		{
			m_TweenPositionCreditScroll.to = new Vector3( 0, 0, 0 );
		}
		else
		{
			m_TweenPositionCreditScroll.to = new Vector3( 0, (fY+930)*-1, 0 );
		}
		
		// The templates are hidden only after cloning, so the clones stay active.
		m_GO_LabelCredit_t.SetActive( false );
		m_GO_LabelCredit_c.SetActive( false );
		m_GO_LabelCredit_n.SetActive( false );
		m_GO_LabelCredit_l.SetActive( false );
		m_GO_TextureCredit.SetActive( false );
		
		m_bInitializedCredit = true;
	}
	
	void startCredit()
	{
		if( false == m_bInitializedCredit )
		{
			return;
		}
		if( null == PAPersistent.Instance )
		{
			return;
		}
		
		// An empty image list counts as loaded, so the credits show at once.
		if(checkAllCreditTexturesLoaded())
		{
			startCredit_go();
		}
		else
		{
			foreach( cCreditTexture ct in m_listCreditTexture )
			{
				if( null == ct.m_LoadedAssetBundle )
				{
					LMHAssetBundleManager.Instance.RequestLoadAssetBundle( ct.m_strFileName, onLoadAssetBundleComplete, ct.m_nIdx );
				}
			}
		}
	}
	
	void onLoadAssetBundleComplete(  bool bSuccess, LMHAssetBundleData loadedAssetBundle, string strFileName, int nUserKey )
	{
		// nUserKey is the entry's m_nIdx, which stays its own when an earlier entry is removed.
		cCreditTexture creditTexture = m_listCreditTexture.Find( ct => ct.m_nIdx == nUserKey );
		if( bSuccess )
		{
			// The bundle is stored even when its main asset is not a Texture2D, so the entry still
			// counts as loaded.
			creditTexture.m_LoadedAssetBundle = loadedAssetBundle;
			
			if( loadedAssetBundle.m_AssetBundle.mainAsset is Texture2D )
			{
				creditTexture.m_UITexture
					.mainTexture = loadedAssetBundle.m_AssetBundle.mainAsset as Texture2D;
			}
		}
		else
		{
			Debug.LogError(f.PartitionEditor.OpenAspect(33450) + strFileName);
			// A failed entry is removed from the list so the all-loaded check can still pass
			// without its image.
			m_listCreditTexture.Remove(creditTexture);
		}
		
		if(checkAllCreditTexturesLoaded())
		{
			startCredit_go();
		}
	}
	
	void removeAllCreditTextures()
	{
		// Entries stay in the list. Each one's texture link is cleared before its bundle is
		// deleted, and the bundle reference is reset so the next startCredit requests it again.
		foreach( cCreditTexture ct in m_listCreditTexture )
		{
			if( null != ct.m_LoadedAssetBundle )
			{
				// 텍스쳐 연결 끊기
				ct.m_UITexture.mainTexture = null;
				
				// 텍스쳐에 대한 번들 삭제 요청
				LMHAssetBundleManager.Instance.DeleteAssetBundle( ct.m_strFileName );
				ct.m_LoadedAssetBundle = null;
			}
		}
	}
	
	bool checkAllCreditTexturesLoaded()
	{
		foreach( cCreditTexture ct in m_listCreditTexture )
		{
			if( null == ct.m_LoadedAssetBundle )
			{
				return false;
			}
		}
		return true;
	}
	
	void startCredit_go()
	{
		m_GO_Option.SetActive(false);
		m_GO_Credit.SetActive(true);
		
		if( null != m_TweenPositionCreditScroll )
		{
			// Resetting before playing restarts the scroll from the top on every visit.
			m_TweenPositionCreditScroll.ResetToBeginning();
			m_TweenPositionCreditScroll.PlayForward();
		}		
	}
}
