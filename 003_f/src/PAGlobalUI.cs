/*
 * Runs the app-wide overlay UI that lives in the persistent scene: a full-screen fade sprite with
 * a touch-blocking collider, a network wait indicator with a timeout, and four message boxes for
 * general, network, retry and quit prompts. Other code starts a fade or the indicator and passes
 * in a callback. Update and LateUpdate then advance timers each frame and call the stored callback
 * once, clearing it first. The static Instance is set only once PADataManager exists, so code
 * reading it earlier sees null. Pause and resume save store data, recheck the update version and
 * may reset the account.
 */
using System;
using UnityEngine;

/// <summary>
/// 플레이에이리아 글로벌 UI 제어 스크립트 파일들 중 하나입니다.<br />
/// Persistent 씬의 루트게임오브젝트(PARoot)에 붙어있습니다.<br />
/// 네트워크 연결 확인, 네트워크 에러 핸들링, 글로벌 메시지박스 처리,<br />
/// 페이드인/페이드아웃 처리 등의 기능을 담당합니다.<br />
/// </summary>
public class PAGlobalUI : MonoBehaviour
{
    #region UI
    /// <summary>
    /// Its alpha follows a sine of the fade value: 0 leaves the screen clear and 1 covers it fully.
    /// </summary>
    [Tooltip("Fade in/out 처리를 하는 스프라이트")]
    public UISprite     m_UISprite_Fade;

    public UISprite     m_UISprite_Fade_LoadingIcon;

    [Tooltip("Fade in/out 진행 중에 터치를 막는 투명 오브젝트")]
    public GameObject   m_GO_FadeCollider;

    /// <summary>
    /// OnBackButtonPressed handles this box last, after the quit, network and retry boxes.
    /// </summary>
    public LMHMessageBox    m_Messagebox;

    public LMHMessageBox    m_Messagebox_Network;

    /// <summary>
    /// Shared by showRetryMessageBox and showPMPage; both wire its buttons to quit and retry.
    /// </summary>
    public LMHMessageBox    m_Messagebox_NetworkRetry;

    /// <summary>
    /// Used for the back-button quit prompt, the server-version mismatch and the failed update
    /// check; the back button cancels it before any other box.
    /// </summary>
    public LMHMessageBox    m_Messagebox_Quit;

    [Tooltip("네트워크 통신 에러 등의 이유로 네트워크 연결 재시도를 하는 중일 때 나타나는 화면입니다")]
    public UIPanel          m_UIPanel_Indicator;

    /// <summary>
    /// Starts at alpha 0 and is raised to 0.3 once the indicator has been shown for 3 seconds.
    /// </summary>
    public UISprite         m_UISprite_IndicatorBackground;

    [Tooltip("확인용, 나중에 지우기")]
    public UILabel          m_UILabel_ConnectTCP;

    #endregion
    #region Fade in/ out
    public enum eFadeInOut : int
    {
        None = 0,   // There's nothing
        FadeIn,     // Fade in
        FadeOut,    // Fade out
    };

    public delegate void OnFadeCompleteDelegate();
    #endregion

    #region Private Variables
    // Fade in/out
    private eFadeInOut  m_CurrentFadeMode   = eFadeInOut.None;
    /// <summary>
    /// 0 means no cover and 1 means full cover. Update moves it by 10 per second, so a full fade
    /// takes about 0.1 seconds once it starts.
    /// </summary>
    private float       m_fFadeValue        = 0f;

    /// <summary>
    /// True only while a request waits behind the indicator. LateUpdate runs the indicator timers
    /// only then, and the disconnect callbacks use it to decide whether to offer a retry.
    /// </summary>
    private bool        m_bShowNetworkIndicator             = false;
    /// <summary>
    /// Seconds left before LateUpdate forces a disconnect; set to 30 on show and to 1 by
    /// NetworkError_ReadSize0.
    /// </summary>
    private float       m_fNetworkIndicatorTimer            = 0f;
    /// <summary>
    /// Seconds left before the indicator background dims in.
    /// </summary>
    private float       m_fNetworkIndicatorTimer_BG         = 0f;

    private OnFadeCompleteDelegate  m_OnFadeCompleteDelegate     = null;

    public delegate void OnNetworkRetryDelegate();
    /// <summary>
    /// Called once on retry and cleared before the call; cleared without a call on quit or
    /// HideNetworkIndicator.
    /// </summary>
    private OnNetworkRetryDelegate  m_OnNetworkRetryDelegate = null;

    /// <summary>
    /// Set by CheckUpdateVersionFailed and consumed by the next Update, which shows the quit box.
    /// </summary>
    private bool        m_bCheckUpdateVersionFailed = false;
    /// <summary>
    /// Frames to hold before the fade value starts moving: 5 for FadeIn, 0 for FadeOut.
    /// </summary>
    private int         m_nFadeWaitTick = 0;
    #endregion

    /// <summary>
    /// UTC time of the last pause; compared on resume to decide whether to reset the account.
    /// </summary>
    private DateTime    m_PausedTime = DateTime.UtcNow;

    /// <summary>
    /// Puts every overlay in its idle state: indicator hidden with a clear background, fade sprite
    /// transparent, collider off, and no pending callbacks.
    /// </summary>
    void Awake()
    {
        m_bShowNetworkIndicator = false;
        m_UIPanel_Indicator.alpha = 1.0f;
        m_UIPanel_Indicator.gameObject.SetActive(false);
        m_UISprite_IndicatorBackground.alpha = 0f;

        // Fade in/out
        m_CurrentFadeMode   = eFadeInOut.None;
        m_fFadeValue        = 0f;
        m_UISprite_Fade.fillAmount  = 1f;
        m_UISprite_Fade.alpha       = 0f;

        m_GO_FadeCollider.SetActive(false);

        m_OnFadeCompleteDelegate     = null;

        m_bCheckUpdateVersionFailed = false;
    }

    void Start()
    {
        // Loads the managers scene additively when no data manager exists yet; Update then waits
        // for it to appear before setting Instance.
        if (PADataManager.Instance == null)
        {
            PAPersistent.PALoadLevelAdditive(PAPersistent.eGameSceneType.v2Scene060_Managers);
        }
    }

    public static PAGlobalUI Instance = null;
    /// <summary>
    /// Called from Update on the first frame where PADataManager.Instance is non-null while
    /// Instance is still null, so it runs once. It makes this object reachable through Instance,
    /// initializes the store and registers the connection-change handler.
    /// </summary>
    void onDataManagerLoaded()
    {
        Instance = this;
        // StoreHelper
        f.StoreHelper.Instance.initializeStore();

        LMNetworkManager.instance.m_ConnectionChangedDelegate = OnNetworkConnectionChanged;
    }

    void OnApplicationQuit()
    {
        // Store data is saved on quit only while the persistent object still exists.
        if (PAPersistent.Instance != null)
        {
            f.StoreHelper.Instance.Save();
            f.StoreHelper.Instance.RefreshAll();
        }
    }

    void OnApplicationPause(bool bPause)
    {
        // Saves the store before the app goes to the background and records the time for the
        // resume check.
        if (bPause == true)
        {
            f.StoreHelper.Instance.Save();
            f.StoreHelper.Instance.RefreshAll();

            m_PausedTime = DateTime.UtcNow;
        }
        else
        {
            // The update check runs one second after resume through Unity's Invoke, which finds
            // the method by name, so renaming checkUpdateVersion breaks this call.
            Invoke("checkUpdateVersion", 1.0f);

            if (LMHBattle.Instance != null)
            {
                if (LMHSceneGame.Instance != null)
                {
                    if (LMHSceneGame.Instance.CurrentGameMode != LMHSceneGame.eGameMode.Login)
                    {
                        if (PAGameDataManager.instance.GetAccountCount() > 0)
                        {
                            // For example, a 75-second pause gives 75 > 60 and calls
                            // AccountChanged, while 60 seconds or less keeps the current account.
                            // This happens only in a non-login game mode, with a battle instance
                            // present and at least one account.
                            double dSeconds = (DateTime.UtcNow - m_PausedTime).TotalSeconds;
                            if (dSeconds > 60.0)
                            {
                                LMHSceneGame.Instance.AccountChanged();
                            }
                        }
                    }
                }
            }
        }
    }

    #region Connection
    /// <summary>
    /// Clears the failure flag before asking for a new check, so only a failure from this check
    /// shows the quit box.
    /// </summary>
    void checkUpdateVersion()
    {
        m_bCheckUpdateVersionFailed = false;

        LMUpdateCheck.instance.CheckUpdateVersion();
    }

    /// <summary>
    /// Only records the failure; the next Update opens the box.
    /// </summary>
    public void CheckUpdateVersionFailed()
    {
        m_bCheckUpdateVersionFailed = true;
    }

    void showUpdateVersionFailed()
    {
        m_Messagebox_Quit.ShowMessageBox();
        m_Messagebox_Quit.SetMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "Common_text_015"));
        m_Messagebox_Quit.SetOneButtonMode(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "common_text_002"), OnNetworkDiffServerVersion_Quit);
    }
    #endregion

    public void OnStartNewScene()
    {
    }

    #region Show Network Indicator

    // Active 설정만 하는 경우...(임시)
    public void ShowNetworkIndicator_OnlyIndicator()
    {
        // Shows the panel without setting the flag, so no timeout, background dimming or retry is
        // armed.
        m_UIPanel_Indicator.gameObject.SetActive(true);
    }

    // 숨기기만 하는 경우...(임시)
    public void HideNetworkIndicator_OnlyIndicator()
    {
        // Leaves the panel up while the full indicator from ShowNetworkIndicator is active, so
        // this call cannot hide a pending request's indicator.
        if(m_bShowNetworkIndicator == false)
        {
            m_UIPanel_Indicator.gameObject.SetActive(false);
        }        
    }

    /// <summary>
    /// Arms a 30-second timeout and a 3-second delay before the background dims, and keeps the
    /// delegate to rerun the request if the user retries. Calling it again replaces the delegate
    /// and restarts both timers.
    /// </summary>
    public void ShowNetworkIndicator(OnNetworkRetryDelegate onNetworkRetryDelegate)
    {
        m_OnNetworkRetryDelegate = onNetworkRetryDelegate;
        m_bShowNetworkIndicator = true;

        m_UIPanel_Indicator.gameObject.SetActive(true);
        m_fNetworkIndicatorTimer = 30f;
        m_fNetworkIndicatorTimer_BG = 3f;
        m_UISprite_IndicatorBackground.alpha = 0f;
    }

    /// <summary>
    /// Also drops the retry delegate, so the request is not rerun after this.
    /// </summary>
    public void HideNetworkIndicator()
    {
        m_bShowNetworkIndicator = false;
        m_UIPanel_Indicator.gameObject.SetActive(false);
        m_fNetworkIndicatorTimer = 0f;
        m_fNetworkIndicatorTimer_BG = 0f;
        m_OnNetworkRetryDelegate = null;
    }

    public bool IsShowingNetworkIndicator()
    {
        return m_bShowNetworkIndicator;
    }
    #endregion

    /// <summary>
    /// A disconnect offers a retry only when a request was waiting behind the indicator; otherwise
    /// this method does nothing.
    /// </summary>
    public void OnNetworkDisconnected()
    {
        if( IsShowingNetworkIndicator() == true)
        {
            showRetryMessageBox();
        }        
    }

    /// <summary>
    /// When bChecked is true, the caller's message is shown with the same quit and retry buttons;
    /// otherwise the standard retry prompt appears. nFlag is not read here.
    /// </summary>
    void OnCheckPmPageComplete(bool bChecked, int nFlag, string strMsg)
    {
        if (bChecked == true)
        {
            showPMPage(strMsg);
        }
        else
        {
            showRetryMessageBox();
        }
    }

    #region Retry MsgBox
    void showRetryMessageBox()
    {
        // Clearing the flag stops the LateUpdate timeout while the user decides.
        m_bShowNetworkIndicator = false;
        m_UIPanel_Indicator.gameObject.SetActive(false);

        m_Messagebox_NetworkRetry.ShowMessageBox();
        m_Messagebox_NetworkRetry.SetMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "common_text_032"));
        // The first button quits the app and the second reruns the stored request.
        m_Messagebox_NetworkRetry.SetTwoButtonMode(
            PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "common_text_002"),
            PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "common_text_004"),
            OnNetworkRetry_Quit,
            OnNetworkRetry_Retry);
    }

    /// <summary>
    /// Works like showRetryMessageBox, but shows the message supplied by the caller.
    /// </summary>
    void showPMPage(string strPMMsg)
    {
        m_bShowNetworkIndicator = false;
        m_UIPanel_Indicator.gameObject.SetActive(false);

        m_Messagebox_NetworkRetry.ShowMessageBox();
        m_Messagebox_NetworkRetry.SetMessage(strPMMsg);
        m_Messagebox_NetworkRetry.SetTwoButtonMode(
            PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "common_text_002"),
            PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "common_text_004"),
            OnNetworkRetry_Quit,
            OnNetworkRetry_Retry);
    }
    #endregion

    #region Callback
    public void OnNetworkWasNotConnected()
    {
        // 네트워크가 안된 상태에서 시도한 경우 재시도가 뜨도록 하자.
        if (IsShowingNetworkIndicator() == true)
        {
            // Unlike a disconnect, no prompt is shown: the stored request is rerun at once.
            m_bShowNetworkIndicator = false;
            m_UIPanel_Indicator.gameObject.SetActive(false);

            OnNetworkRetry_Retry();
        }
    }

    public void OnNetworkConnectFailed()
    {
        // A failed connect is handled the same way as a disconnect.
        OnNetworkDisconnected();
    }

    void OnNetworkRetry_Quit()
    {
        m_OnNetworkRetryDelegate = null;

        PAPersistent.Instance.QuitApplication();
    }

    void OnNetworkRetry_Retry()
    {
        if (m_OnNetworkRetryDelegate != null)
        {
            // The delegate is copied and cleared before the call, so if it calls
            // ShowNetworkIndicator again, the new delegate it stores is kept.
            OnNetworkRetryDelegate onNetworkRetryDelegate = m_OnNetworkRetryDelegate;
            m_OnNetworkRetryDelegate = null;
            onNetworkRetryDelegate();
        }
    }

    public void NetworkError(string strError)
    {
        m_Messagebox_Network.AddLogMessage(strError);
    }

    public void NetworkError_ReadSize0()
    {
        // Cuts the remaining timeout to one second, so if the indicator is still up, LateUpdate
        // forces a disconnect about a second later.
        m_fNetworkIndicatorTimer = 1f;
    }
    #endregion

    /// <summary>
    /// Returns false only for server version 5, the value logged as the client version. Any other
    /// value hides the indicator, drops the retry delegate, opens the quit box and returns true so
    /// the caller can stop.
    /// </summary>
    public bool IsDifferentServerVersion(uint uiServerVersion)
    {
        if (uiServerVersion == 5u)
        {
            return false;
        }
        
        UnityEngine.Debug.Log( "Different version message box open..... already process stop");
        UnityEngine.Debug.Log( "Different version = " + uiServerVersion.ToString() );
        UnityEngine.Debug.Log( "Client version = " + 5u.ToString() );

        HideNetworkIndicator();

        m_Messagebox_Quit.ShowMessageBox();
        m_Messagebox_Quit.SetMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "Common_text_015"));
        m_Messagebox_Quit.SetOneButtonMode(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "common_text_002"), OnNetworkDiffServerVersion_Quit);

        return true;
    }

    void OnNetworkDiffServerVersion_Quit()
    {
        HideMessageBox_Quit();
        
        PAPersistent.Instance.QuitApplication();
    }

    #region MsgBox가 뜨면 화면 전환시 닫아야 하는 경우...
    public void CloseAllMessageBox()
    {
        m_Messagebox.ForceHideMessageBox();
        m_Messagebox_Network.ForceHideMessageBox();
        m_Messagebox_NetworkRetry.ForceHideMessageBox();
        m_Messagebox_Quit.ForceHideMessageBox();

    }
    #endregion

    #region FadeIn/Out , FadeCollider

    public bool IsInFadeMode()
    {
        return (m_CurrentFadeMode == eFadeInOut.None ? false : true);
    }

    /// <summary>
    /// Starts fully covered and uncovers the screen; the cover stays for 5 Update frames before it
    /// starts to lift. A new call replaces any fade and callback in progress.
    /// </summary>
    public void FadeIn(OnFadeCompleteDelegate fadeCompleteDel)
    {
        m_CurrentFadeMode = eFadeInOut.FadeIn;
        m_fFadeValue = 1f;

        DisableAllTouches();
        m_OnFadeCompleteDelegate = fadeCompleteDel;

        m_nFadeWaitTick = 5;
    }

    /// <summary>
    /// FadeOut
    /// </summary>
    /// <param name="fadeCompleteDel"> 페이드가 완료되었을 때 불러지는 delegate</param>
    /// <param name="bShowLoadingIcon"> 로딩 Ani 표시 여부</param>
    public void FadeOut(OnFadeCompleteDelegate fadeCompleteDel, bool bShowLoadingIcon)
    {
        // Sets the loading icon's visibility for this fade; it keeps that state after the fade
        // ends until ShowLoadingIcon, HideLoadingIcon or another FadeOut changes it.
        m_UISprite_Fade_LoadingIcon.gameObject.SetActive(bShowLoadingIcon);

        m_CurrentFadeMode = eFadeInOut.FadeOut;
        // Starts clear and begins moving on the next Update, because the wait tick is 0.
        m_fFadeValue = 0f;

        DisableAllTouches();
        m_OnFadeCompleteDelegate = fadeCompleteDel;

        m_nFadeWaitTick = 0;
    }

    public void ShowLoadingIcon()
    {
        m_UISprite_Fade_LoadingIcon.gameObject.SetActive(true);
    }

    public void HideLoadingIcon()
    {
        m_UISprite_Fade_LoadingIcon.gameObject.SetActive(false);
    }

    private void DisableAllTouches()
    {
        m_GO_FadeCollider.SetActive(true);
    }

    /// <summary>
    /// Releases touches only when no fade is running. FadeOut's completion never calls it, so
    /// touches stay blocked over the dark screen until a later FadeIn finishes.
    /// </summary>
    private void EnableAllTouches()
    {
        if (m_CurrentFadeMode == eFadeInOut.None)
            m_GO_FadeCollider.SetActive(false);
    }
    #endregion

    void Update()
    {
        // Each frame moves the fade value by deltaTime * 10. At 60 fps that is about 0.167 per
        // frame, so a fade finishes in about 6 frames after any wait.
        switch (m_CurrentFadeMode)
        {
            case eFadeInOut.FadeIn:
                {
                    if (m_nFadeWaitTick <= 0)
                    {
                        m_fFadeValue -= Time.deltaTime * 10f;
                    }
                    else
                    {
                        m_nFadeWaitTick--;
                    }

                    if (m_fFadeValue <= 0f)
                    {
                        m_fFadeValue = 0f;
                        m_CurrentFadeMode = eFadeInOut.None;
                        EnableAllTouches();

                        //FadeIn이 완료되면 FadeIcon도 확실히 꺼주자.
                        m_UISprite_Fade.alpha   = m_fFadeValue;

                        if (m_OnFadeCompleteDelegate != null)
                        {
                            // Callback is cleared before it runs. If it starts another fade, that
                            // new callback is kept for the chained fade.
                            OnFadeCompleteDelegate onFadeComplete = m_OnFadeCompleteDelegate;
                            m_OnFadeCompleteDelegate = null;
                            onFadeComplete();
                        }
                    }

                    // Maps the value through sin(v·π/2): v = 0.5 gives an alpha of about 0.71, so
                    // the cover changes fastest near clear. If a completion callback started a new
                    // fade, this line uses the new fade's value.
                    m_UISprite_Fade.alpha = Mathf.Sin(m_fFadeValue * Mathf.PI * 0.5f);
                }
                break;

            case eFadeInOut.FadeOut:
                {
                    if (m_nFadeWaitTick <= 0)
                    {
                        m_fFadeValue += Time.deltaTime * 10f;
                    }
                    else
                    {
                        m_nFadeWaitTick--;
                    }

                    if (m_fFadeValue >= 1f)
                    {
                        m_fFadeValue = 1f;
                        // Touches are not released here; see EnableAllTouches.
                        m_CurrentFadeMode = eFadeInOut.None;

                        //FadeOut이 완료되면 검게 만들자.
                        m_UISprite_Fade.alpha   = m_fFadeValue;

                        // Cleared before the call for the same reason as in the FadeIn branch.
                        if (m_OnFadeCompleteDelegate != null)
                        {
                            OnFadeCompleteDelegate onFadeComplete = m_OnFadeCompleteDelegate;
                            m_OnFadeCompleteDelegate = null;
                            onFadeComplete();
                        }
                    }

                    m_UISprite_Fade.alpha = Mathf.Sin(m_fFadeValue * Mathf.PI * 0.5f);
                }
                break;
        }

        // Polls each frame until the data manager exists, then finishes setup once.
        if (Instance == null)
        {
            if (PADataManager.Instance != null)
            {
                onDataManagerLoaded();
            }
        }

        #region Updater process
        // The update-failure box is opened here rather than inside CheckUpdateVersionFailed
        // itself.
        if (m_bCheckUpdateVersionFailed == true)
        {
            m_bCheckUpdateVersionFailed = false;
            showUpdateVersionFailed();
        }
        #endregion
    }

    void LateUpdate()
    {
        // The timers run only while the full indicator is flagged;
        // ShowNetworkIndicator_OnlyIndicator never starts them.
        if (IsShowingNetworkIndicator() == true)
        {
            if( m_fNetworkIndicatorTimer_BG > 0f)
            {
                m_fNetworkIndicatorTimer_BG -= Time.deltaTime;
                if( m_fNetworkIndicatorTimer_BG <= 0f)
                {
                    m_fNetworkIndicatorTimer_BG = 0f;
                    // With the 3-second delay set in ShowNetworkIndicator, the background reaches
                    // 0.3 alpha 3 seconds after the indicator appears.
                    m_UISprite_IndicatorBackground.alpha = 0.3f;
                }
            }

            // After 30 seconds, or 1 second after a zero-size read, the connection is forced
            // closed. This repeats each frame until the flag is cleared, for example by
            // showRetryMessageBox or HideNetworkIndicator.
            m_fNetworkIndicatorTimer -= Time.deltaTime;
            if (m_fNetworkIndicatorTimer <= 0f)
            {
                PANetwork.Instance.ForceDisconnect();
            }
        }
        
    }
    #region UI Callback

    void OnButtonClick(GameObject sender)
    { }

    /// <summary>
    /// AndroidBackKey 또는 백버튼 입력이 있을 때, 가장 로컬에서 처리해야할 메시지박스 코드.
    /// MsgBox -> Network -> NetworkRetry -> Quit
    /// </summary>
    public void OnBackButtonPressed()
    {
        // 1단계.  Quit
        if (m_Messagebox_Quit.IsShow == true)
        {
            // 승인이 필요.
            m_Messagebox_Quit.CancelMessageBox();
            return;
        }

        // 2단계.  Network
        if (m_Messagebox_Network.IsShow == true)
        {
            // Each check cancels one open box and returns, so one press closes only the top box in
            // the order quit, network, retry, local.
            m_Messagebox_Network.CancelMessageBox();
            return;
        }

        if (m_Messagebox_NetworkRetry.IsShow == true)
        {
            m_Messagebox_NetworkRetry.CancelMessageBox();
            return;
        }
        
        // 3단계.  Local
        if (m_Messagebox.IsShow == true)
        {
            m_Messagebox.CancelMessageBox();
            return;
        }

        //최종 확인
        if ((int)PAPersistent.Instance.CurrentSceneType < 5)
        {
            // Scene types whose integer value is below 5 open the quit prompt directly.
            ShowMessageBox_Quit();
        }
        // 또는 플레이에이리아일 때의 코드..
        else if (PAPersistent.Instance.CurrentSceneType == PAPersistent.eGameSceneType.v2Scene100_Game)
        {
            // The game scene gets the first chance to handle the press, and the quit prompt opens
            // only when it returns false. Any other scene type does nothing.
            if (LMHSceneGame.Instance.OnBackButtonPressed() == false)
            {
                ShowMessageBox_Quit();
            }
        }
    }

    #endregion

    #region Network callback
    void OnNetworkConnectionChanged(bool bIsConnected)
    {
    }
    #endregion

    #region Quit process
    void ShowMessageBox_Quit()
    {
        m_Messagebox_Quit.ShowMessageBox();
        m_Messagebox_Quit.SetMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "common_text_001"));
        // The first button has no callback; only the second one quits the app.
        m_Messagebox_Quit.SetTwoButtonMode(
            PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "common_text_004"), 
            PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "common_text_002"), 
            null,
            OnMessageBox_Quit_ButtonOk);
    }

    void HideMessageBox_Quit()
    {
        m_Messagebox_Quit.HideMessageBox();
    }

    /// <summary>
    /// Shared by the back-button quit prompt and ShowQuitMessageBox.
    /// </summary>
    void OnMessageBox_Quit_ButtonOk()
    {
        UnityEngine.Debug.Log("Quit Ok");
        HideMessageBox_Quit();
        PAPersistent.Instance.QuitApplication();
    }
    #endregion

    public void ShowQuitMessageBox( string strMsg)
    {
        m_Messagebox_Quit.ShowMessageBox();
        m_Messagebox_Quit.SetMessage( strMsg );
        // One-button version, whose only button quits the app.
        m_Messagebox_Quit.SetOneButtonMode(
            PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "common_text_002"), OnMessageBox_Quit_ButtonOk);
    }
}
