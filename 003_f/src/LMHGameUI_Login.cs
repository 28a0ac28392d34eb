using UnityEngine;
using System.Collections;

public class LMHGameUI_Login : LMHGameUI
{
	public LMUIButtonScale m_LMUIButtonScale_BackButton;
	public GameObject m_GO_Login;

	public GameObject m_GO_Kor;
	
	public UIInput m_UIInput_ID;
	public UIInput m_UIInput_Password;
	
	public GameObject m_GO_AccountType1_On;
	public GameObject m_GO_AccountType1_Off;
	public GameObject m_GO_AccountType2_On;
	public GameObject m_GO_AccountType2_Off;
	
	public GameObject m_GO_ShowKeyboard1_On;
	public GameObject m_GO_ShowKeyboard1_Off;
	public GameObject m_GO_ShowKeyboard2_On;
	public GameObject m_GO_ShowKeyboard2_Off;
	
	public GameObject m_GO_Keyboard1;
	public GameObject m_GO_Keyboard2;
	
	public GameObject m_GO_LoginTop;
	public Vector3 m_vec_LoginTop_Up;
	public Vector3 m_vec_LoginTop_Down;
	
	public GameObject m_GO_Captcha;
	public UITexture m_UITexture_Captcha;
	public UIInput m_UIInput_Captcha;
	public Vector3 m_vec_Captcha_Up;
	public Vector3 m_vec_Captcha_Down;

	public string m_StringAccountUrl;
	
	public GameObject m_GO_Chn;
	public UITexture m_UITexture_Title_Chn;
	public GameObject m_GO_Login_Chn;
	
	public UIInput m_UIInput_ID_Chn;
	public UIInput m_UIInput_Password_Chn;
	
	public GameObject m_GO_Captcha_Chn;
	public UITexture m_UITexture_Captcha_Chn;
	public UIInput m_UIInput_Captcha_Chn;
	public UILabel m_UILabel_CaptchaDesc_Chn;
	public LMUIButtonImage m_Button_CancelCaptcha;
	
	private int m_nAccountType = 1;
	private int m_nShowKeyboard;
	
	private bool m_bCaptchaRequired;
	private string m_strCaptchaKey = string.Empty;
	
	public LMHGameUI_Login()
	{
	}
	
	/// <summary>
	/// Resets the screen to account type 1 with empty fields and no captcha. The native UI is then
	/// hidden and the platform login is started.
	/// </summary>
	public override void StartLMHGameUI()
	{
		PASoundManager.Instance.StartDucking();
		
		Show_ShowKeyboard(0, true);
		// The captcha panel is placed at its up position with no tween, so it never shows sliding
		// in on entry.
		m_GO_Captcha.transform.localPosition = m_vec_Captcha_Up;
		
		if( PAGameDataManager.instance.GetAccountCount() > 0 )
		{
			m_LMUIButtonScale_BackButton.gameObject.SetActive(true);
		}
		else
		{
			m_LMUIButtonScale_BackButton.gameObject.SetActive(false);
		}
		
		m_UIInput_ID.value = string.Empty;
		m_UIInput_Password.value = string.Empty;
		m_UIInput_Captcha.value = string.Empty;
		
		m_bCaptchaRequired = false;
		
		m_nAccountType = 1;
		
		m_GO_AccountType1_On.SetActive(true);
		m_GO_AccountType1_Off.SetActive(false);
		m_GO_AccountType2_On.SetActive(false);
		m_GO_AccountType2_Off.SetActive(true);
		
			m_GO_Kor.SetActive(true);
			m_GO_Chn.SetActive(false);
		
		LMHSceneGame.Instance.OnCompleteBattleChangeGameMode();

		m_GO_Login.SetActive(false);
		
		TencentLoginTrigger();
	}
	
	public override void StopLMHGameUI()
	{
	}
	
	/// <summary>
	/// Ducking stays on when going to Account or Tutorial, so the lowered sound continues on those
	/// screens.
	/// </summary>
	public override void StopLMHGameUI_Next(LMHSceneGame.eGameMode nextGameMode)
	{
		if( nextGameMode != LMHSceneGame.eGameMode.Account && nextGameMode != LMHSceneGame.eGameMode.Tutorial )
		{
			PASoundManager.Instance.FinishDucking();
		}
	}
	
	/// <summary>
	/// Back is handled only when an account exists, matching when the back button is shown.
	/// </summary>
	public override bool OnBackButtonPressed()
	{
		if( PAGameDataManager.instance.GetAccountCount() > 0 )
		{
			m_LMUIButtonScale_BackButton.OnClick();		
			return true;
		}

		return false;
	}
	
	private void OnButtonClick(GameObject sender)
	{
		if( sender.name == "BackButton" )
		{
			if( PAGameDataManager.instance.GetAccountCount() > 0 )
			{
				LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.Account);
			}
		}
		else if( sender.name == "Button_Login" )
		{
			OnLoginClick();
		}
		else if( sender.name == "Button_InputText_ID" )
		{
			UIInput uiInputID = sender.GetComponentInChildren<UIInput>(); 
			uiInputID.isSelected = true;
		}
		else if( sender.name == "Button_InputText_Password" )
		{
			UIInput uiInputPassword = sender.GetComponentInChildren<UIInput>();
			uiInputPassword.isSelected = true;
		}
		else if( sender.name == "Button_AccountType1" )
		{
			m_nAccountType = 1;
			m_GO_AccountType1_On.SetActive(true);
			m_GO_AccountType1_Off.SetActive(false);
			m_GO_AccountType2_On.SetActive(false);
			m_GO_AccountType2_Off.SetActive(true);
		}
		else if( sender.name == "Button_AccountType2" )
		{
			m_nAccountType = 2;
			m_GO_AccountType1_On.SetActive(false);
			m_GO_AccountType1_Off.SetActive(true);
			m_GO_AccountType2_On.SetActive(true);
			m_GO_AccountType2_Off.SetActive(false);
		}
		else if( sender.name == "Button_ShowKeyboard1" )
		{
			// The keyboard toggles do nothing while a captcha is shown, so the login block stays
			// up and out of the captcha panel's way.
			if( !m_bCaptchaRequired )
			{
				if( m_nShowKeyboard == 1 )
				{
					Show_ShowKeyboard(0, false);
				}
				else
				{
					Show_ShowKeyboard(1, false);
				}
			}
		}
		else if( sender.name == "Button_ShowKeyboard2" )
		{
			if( !m_bCaptchaRequired )
			{
				if( m_nShowKeyboard == 2 )
				{
					Show_ShowKeyboard(0, false);
				}
				else
				{
					Show_ShowKeyboard(2, false);
				}
			}
		}
		else if( sender.name == "Button_InputText_Captcha" )
		{
			UIInput uiInputCaptcha = sender.GetComponentInChildren<UIInput>();
			uiInputCaptcha.isSelected = true;
		}
		else if( sender.name == "Button_AccountDetail" )
		{
			Application.OpenURL(m_StringAccountUrl);
		}
	}
	
	/// <summary>
	/// nKeyboard 0 closes both keyboards, 1 or 2 opens that one and closes the other. bImmediate
	/// sets the login block position directly instead of tweening it over 0.1 s.
	/// </summary>
	private void Show_ShowKeyboard(int nKeyboard, bool bImmediate)
	{
		bool bShowKeyboard1 = false;
		bool bShowKeyboard2 = false;
		
		m_nShowKeyboard = nKeyboard;
		
		if( m_nShowKeyboard == 1 )
		{
			bShowKeyboard1 = true;
		}

		if( m_nShowKeyboard == 2 )
		{
			bShowKeyboard2 = true;
		}

		if( bShowKeyboard1 == false )
		{
			m_GO_ShowKeyboard1_On.SetActive(false);
			m_GO_ShowKeyboard1_Off.SetActive(true);
			m_GO_Keyboard1.SetActive(false);
		}
		else
		{
			m_GO_ShowKeyboard1_On.SetActive(true);
			m_GO_ShowKeyboard1_Off.SetActive(false);
			m_GO_Keyboard1.SetActive(true);
		}
		
		if( bShowKeyboard2 == false )
		{
			m_GO_ShowKeyboard2_On.SetActive(false);
			m_GO_ShowKeyboard2_Off.SetActive(true);
			m_GO_Keyboard2.SetActive(false);
		}
		else
		{
			m_GO_ShowKeyboard2_On.SetActive(true);
			m_GO_ShowKeyboard2_Off.SetActive(false);
			m_GO_Keyboard2.SetActive(true);
		}
		
		if( m_nShowKeyboard == 0 )
		{
			if( bImmediate )
			{
				m_GO_LoginTop.transform.localPosition = m_vec_LoginTop_Up;
			}
			else
			{
				TweenPosition tweenPosition = TweenPosition.Begin(m_GO_LoginTop, 0.1f, m_vec_LoginTop_Up);
			}
		}
		else
		{
			if( bImmediate )
			{
				m_GO_LoginTop.transform.localPosition = m_vec_LoginTop_Down;
			}
			else
			{
				TweenPosition tweenPosition = TweenPosition.Begin(m_GO_LoginTop, 0.1f, m_vec_LoginTop_Down);
			}
		}
	}
	
	private void OnLoginClick()
	{
		// Nothing is sent while the ID or password is empty, or while a captcha is required and
		// its field is empty.
		if( m_UIInput_ID.value.Length == 0 ||
		    m_UIInput_Password.value.Length == 0 ||
			(m_bCaptchaRequired && m_UIInput_Captcha.value.Length == 0) )
		{	
			return;
		}
		
		// Outside the single-version test mode the ID is sent to the server; in that mode no
		// request is made and the attempt is reported as RP_ERROR_LOGIN_ID_NOT_EXIST.
		if( PAPersistent.Instance.m_SingleVersionForTest == false )
		{
			string strID = m_UIInput_ID.value;
			if( m_nAccountType == 2 )
			{
				strID += "&";
			}
			else
			{
				if( strID.Contains("@") == false )
				{
					strID += "@_@";
				}
			}
			
			// While a captcha is required, the key from the server and the typed answer are sent
			// together with the credentials.
			if( m_bCaptchaRequired == false )
			{
				PANetwork.Instance.DoLogin(strID, m_UIInput_Password.value, OnLoginComplete);
			}
			else
			{
				PANetwork.Instance.DoLoginCaptcha(strID, m_UIInput_Password.value, m_strCaptchaKey, m_UIInput_Captcha.value, OnLoginComplete);
			}
		}
		else
		{
			OnLoginComplete((int)dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_LOGIN_ID_NOT_EXIST, string.Empty, string.Empty);
		}
	}

	public void OnTokenLoginClick(string strLoginInfo)
	{
		Debug.Log("devtag login token ");

		if(PAPersistent.Instance.m_SingleVersionForTest == false)
		{
			PANetwork.Instance.DoLoginToken(strLoginInfo, OnLoginComplete);
		}
		else
		{
			OnLoginComplete((int)dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_LOGIN_ID_NOT_EXIST, string.Empty, string.Empty);
		}		
	}

	/// <summary>
	/// Shared completion for password, captcha and token login. Success goes on to device
	/// registration and then the battle; any other result shows one message box, whose close button
	/// restarts the platform login.
	/// </summary>
	public void OnLoginComplete(int nResultCode, string strCaptchaKey, string strErrorNo)
	{
		dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult result = (dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult)nResultCode;
		if( result == dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_OK )
		{
			DoRegisterGCM();
		}
		else
		{
			string strMessageKey = "LobbyLogInMore1";
			
			PAGlobalUI.Instance.m_Messagebox.ShowMessageBox();
			
			// The error number "ERR-L-0005" takes priority over the result code when choosing the
			// message.
			if( string.IsNullOrEmpty(strErrorNo) == false && strErrorNo == "ERR-L-0005" )
			{
				strMessageKey = "Error_ERRL0005";
			}
			else
			{
				switch(result)
				{
					case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_LOGIN_ID_NOT_EXIST:
					{
						strMessageKey = "LoginBoxDesc1";
					}
					break;
					case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR:
					{
						strMessageKey = "LobbyLogInMore1";
					}
					break;
					case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_INVALID_PW_FORMAT:
					{
						strMessageKey = "LoginBoxDesc2";
					}
					break;
					case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_WRONG_PW:
					{
						strMessageKey = "LoginBoxDesc3";
					}
					break;
					case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_INVALID_CHATCHA_TEXT:
					{
						strMessageKey = "LoginBoxDesc4";
					}
					break;
					// Too many failed attempts is the only result that turns on the captcha, using
					// the key from this reply.
					case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_CHATCHA_REQUIRED:
					{
						strMessageKey = "LoginBoxDesc5";
						SetCaptchaRequired(strCaptchaKey);
					}
					break;
					case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_RESTRICTED_ACCOUNT:
					{
						strMessageKey = "AccountBlocked";
					}
					break;
					case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_ERROR_UNKNOWN:
					{
						strMessageKey = "MarketNeedUpdateDesc";
					}
					break;
#if false // eResult has no result of this meaning
					case dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.eResult_Fail_UpdateRequired:
					{
						strMessageKey = "MarketNeedUpdateDesc";
					}
					break;
#endif
					// Any result not listed, like RP_ERROR above, shows the generic
					// "LobbyLogInMore1" text.
					default:
					{
						strMessageKey = "LobbyLogInMore1";
					}
				break;
				}
			}
			
			PAGlobalUI.Instance.m_Messagebox.SetMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, strMessageKey));
			PAGlobalUI.Instance.m_Messagebox.SetOneButtonMode(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "OptionClose"), new LMHMessageBox.OnMessageBoxButtonClickDelegate(onLoginErrorOk));
		}
	}

	private void onLoginErrorOk()
	{
		TencentLoginTrigger();
	}
	
	/// <summary>
	/// Completion chain: device registration, then battle network init, then the switch to
	/// Battle_Normal. Each step starts only from the callback of the one before it.
	/// </summary>
	private void DoRegisterGCM()
	{
		PAGCM.Instance.CheckAccountGCM(new PAGCM.OnCheckAccountGCMDelegate(OnRegisterDeviceComplete));
	}
	
	private void OnRegisterDeviceComplete()
	{
		LMHSceneGame.Instance.ProcessBattleNetworkInit(new LMHSceneGame.OnCompleteBattleNetworkInit(OnComplete_ProcessBattleNetworkInit));
	}

	private void OnComplete_ProcessBattleNetworkInit()
	{
		LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.Battle_Normal);
	}
	
	/// <summary>
	/// Changing the ID drops the captcha, since the captcha key came from a failed attempt with the
	/// earlier ID.
	/// </summary>
	public void OnIDInputChanged()
	{
		if( m_bCaptchaRequired )
		{
			HideCaptcha();
		}
	}
	
	/// <summary>
	/// The keyboards are closed at once so the login block is up before the captcha panel slides
	/// down. The old image and answer are cleared so they never sit beside the new key.
	/// </summary>
	private void SetCaptchaRequired(string strCaptchaKey)
	{
		m_bCaptchaRequired = true;
		m_strCaptchaKey = strCaptchaKey;
		
		Debug.Log("devtag m_strCaptchaKey:" + m_strCaptchaKey);
		
		Show_ShowKeyboard(0, true);

		TweenPosition tweenPosition = TweenPosition.Begin(m_GO_Captcha, 0.1f, m_vec_Captcha_Down);
		
		m_UITexture_Captcha.mainTexture = null;
		m_UIInput_Captcha.value = string.Empty;
		
		// The image URL carries the captcha key from the server, with a fixed 200x60 size.
		wwwGetImg(PAPersistent.Instance.CAPTCHA_URL + "?awskey=" + m_strCaptchaKey + "&width=200&height=60");
	}

	void wwwGetImg(string strUrl)
	{
		WWW www = new WWW(strUrl);
		Coroutine cr = StartCoroutine(WaitForImg(www));
	}

	/// <summary>
	/// On error the texture stays null from SetCaptchaRequired, so the panel shows no image. The
	/// WWW is disposed on both paths.
	/// </summary>
	IEnumerator WaitForImg(WWW www)
	{
		yield return www;
		
		if (www.error == null)
		{
			Debug.Log("WWW Ok!: ");
			
			m_UITexture_Captcha.mainTexture = www.texture;
		}
		else
		{
			Debug.Log("WWW Error: " + www.error);
		}
		
		www.Dispose();
	}
	
	private void HideCaptcha()
	{
		m_bCaptchaRequired = false;
		m_strCaptchaKey = string.Empty;
		
		Show_ShowKeyboard(0, false);

		TweenPosition tweenPosition = TweenPosition.Begin(m_GO_Captcha, 0.1f, m_vec_Captcha_Up);
	}
	
	void TencentLoginTrigger()
	{
		Debug.Log("ISML_ST devtag TencentLoginTrigger");

		ModifyUI();
		CallTencentLoginTrigger();
	}

	/// <summary>
	/// The native UI is hidden before the platform login opens. Its navigation bar shows back
	/// navigation only when an account exists.
	/// </summary>
	void ModifyUI()
	{
		DisableLoginSceneUI();

		if(PAGameDataManager.instance.GetAccountCount() > 0)
		{
			TencentLoginMessenger.GetInstance().CallFunction("ShowNavigationBar");
		}
		else
		{
			TencentLoginMessenger.GetInstance().CallFunction("InvisibleNavigationBarAndBackButton");
		}		
	}
	
	void CallTencentLoginTrigger()
	{
		// The front entry of ErrInfo is sent as JSON with the trigger without being removed. Peek
		// throws if the queue is empty.
		string jsonString = LitJson.JsonMapper.ToJson(TencentLoginMessenger.GetInstance().ErrInfo.Peek());
		TencentLoginMessenger.GetInstance().CallFunction("StartTencentLoginTrigger", jsonString);	
	}

	void DisableLoginSceneUI()
	{
		m_LMUIButtonScale_BackButton.gameObject.SetActive(false);

		// Roots are looked up by name and skipped when absent. GameObject.Find only returns active
		// objects, so roots that are already hidden are skipped too.
		string[] loginUIObjectNames = {"ChnLoginUIRoot", "KorLoginUIRoot", "LoadingScreen"};
		
		for (int i = 0; i < loginUIObjectNames.Length; ++i)
		{
			GameObject uiRootObject = GameObject.Find(loginUIObjectNames[i]);
			if (uiRootObject)
			{
				uiRootObject.SetActive(false);
			}
		}
	}
}
