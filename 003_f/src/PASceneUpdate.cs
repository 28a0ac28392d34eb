/*
 * Drives the startup scene: it fades in a grade screen, runs the patch updater, then loads the
 * global UI and shows a banner and server notices before switching to the game scene. PATick is
 * the hub: while m_bShowGrade is set it only animates the grade fade; otherwise, with mPause
 * false, it polls the updater's progress and state, and with mPause true it walks the after-update
 * steps one frame at a time. The updater callbacks live in nested classes and reach the scene only
 * through static fields, which the confirm-download message box also sets. ProcessState runs only
 * while unpaused, so setting mPause stops further state handling.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using dranotra;
using UCUpdater;
using f;

public class PASceneUpdate : PAScene
{
    #region Variables
    public TextAsset m_TextAsset_String;

    public UILabel m_UILabel_Progress;
    public UISprite m_UISprite_Progress;
    public UILabel m_UILabel_ClientVersion;

    public UIPanel m_UIPanel_Title;
    public UIPanel m_UIPanel_Grade;
    public UIPanel m_UIPanel_Update;

    public PABanner m_PABanner;

    public LMHMessageBox m_MessagBox;

    public UILabel m_UILabel_UpdateProcessing;
    /// <summary>
    /// Only a default, because Awake replaces it with the progress sprite's width as laid out in
    /// the scene, and PATick scales that width by updater progress.
    /// </summary>
    int m_nProgressBarMaxWidth = 532;

    /// <summary>
    /// While false, PATick reads mUpdater.Progress every frame, so mUpdater needs to be non-null
    /// then; a failed Init, the error and critical states and a successful completion all set it
    /// true.
    /// </summary>
    bool mPause = false;

    //
    // Updater
    //
    UCUpdater.Updater mUpdater = null;

    //
    // After banner
    //
    bool m_bLoadGloalUI = false;
    /// <summary>
    /// m_bLoadGloalUI asks PATick to load the global UI scene once; m_bWaitGlobalUI then holds
    /// until the global UI, sound manager and store helper are ready, after which the banner and
    /// notices run.
    /// </summary>
    bool m_bWaitGlobalUI = false;

    //
    // Notice
    //
    List<Notice> m_listNotice;
    string m_strNoticeUrl = string.Empty;

    //
    // Grade
    //
    bool m_bShowGrade = false;
    /// <summary>
    /// Seconds into the grade animation; Tick_Grade advances it and treats 3.7 as the end, and
    /// PAInitializeScene jumps straight to 3.7 when the grade was already shown.
    /// </summary>
    float m_fShowGradeTime = 0.0f;

    //
    // Update message
    //
    string m_strUpdateProcessing = string.Empty;
    /// <summary>
    /// A negative value means the animated status label is off; HideUpdateProcessingLabel sets it
    /// to -1, and both Show methods restart it at 0.
    /// </summary>
    float m_fUpdateProcessingLabelChangeTime = -1.0f;

    //
    // Patch confirm
    //
    bool m_bShowConfirmDownload = false;
    /// <summary>
    /// These are static because the updater's callback objects below hold no reference to the
    /// scene; CheckBeforePatch writes the patch size, PATick reads it, and the confirm box's
    /// handlers set the start and cancel flags that CheckBeforePatch waits on.
    /// </summary>
    static long s_lPatchSize = 0L;
    static long s_lDownloadBytes = 0L;
    static bool s_bStartPatch = false;
    static bool s_bCancelPatch = false;

    static UCUpdater.Lip.DebugLog.LogFunc db;
    static UCUpdater.Lip.DebugLog.LogFunc dd;

    // Singleton
    public static PASceneUpdate Instance = null;

    public string String_UpdateError { get; private set; }
    public string String_NewVersion { get; private set; }
    public string String_WaitUpdate { get; private set; }
    public string String_QuitConfirm { get; private set; }

    public string String_Quit { get; private set; }
    public string String_Retry { get; private set; }
    public string String_Update { get; private set; }

    public string String_Download { get; private set; }
    public string String_Cancel { get; private set; }

    public string String_CheckUpdate { get; private set; }
    public string String_UpdateDownloading { get; private set; }
    public string String_UpdateConfirm { get; private set; }
    #endregion

    #region Awake, Initialize, Close, Destroy
    void Awake()
    {
        Instance = this;

        m_bShowGrade = false;

        m_UIPanel_Update.alpha = 0.0f;

        if (m_UIPanel_Grade != null)
            m_UIPanel_Grade.alpha = 0.0f;
        if (m_UIPanel_Title != null)
            m_UIPanel_Title.alpha = 0.0f;

        // The designed full width has to be read before the width is zeroed below; in the other
        // order the maximum would be 0 and the bar would never grow.
        m_nProgressBarMaxWidth = m_UISprite_Progress.width;

        m_UILabel_Progress.text = "0 %";
        m_UISprite_Progress.width = 0;

        HideUpdateProcessingLabel();
    }

    public override void PAInitializeScene()
    {
        // Without a grade panel there is nothing to animate, so the grade is marked as shown and
        // the branch below goes straight to ShowGradeFinished.
        if (m_UIPanel_Grade == null)
        {
            PAPersistent.Instance.GradeShowFinished = true;
        }

        initString();

        // Live servers show only the client version; any other server type also shows the type and
        // the build date.
        if (PAPersistent.Instance.SERVER_TYPE.StartsWith("live"))
        {
            m_UILabel_ClientVersion.text = PAPersistent.Instance.ClientVersion;
        }
        else
        {
            m_UILabel_ClientVersion.text = PAPersistent.Instance.SERVER_TYPE + " ver." + PAPersistent.Instance.ClientVersion + " (" + PAVersion.builddate;
        }
        
        // Once GradeShowFinished is set, entering the scene puts the grade clock at its end, shows
        // the update panel and starts the updater at once instead of fading.
        if( PAPersistent.Instance.GradeShowFinished == true )
        {
            m_bShowGrade = false;
            m_fShowGradeTime = 3.7f;

            m_UIPanel_Update.alpha = 1.0f;

            if (m_UIPanel_Grade != null)
                m_UIPanel_Grade.alpha = 0.0f;
            if (m_UIPanel_Title != null)
                m_UIPanel_Title.alpha = 1.0f;

            ShowGradeFinished();
        }
        else
        {
            m_bShowGrade = true;
            m_fShowGradeTime = 0.0f;

            m_UIPanel_Update.alpha = 0.0f;

            if (m_UIPanel_Grade != null)
                m_UIPanel_Grade.alpha = 0.0f;
            if (m_UIPanel_Title != null)
                m_UIPanel_Title.alpha = 0.0f;
        }

        // Done
        BaseFinishInitialize();

        return;
    }

    void initString()
    {
        // Every key read below must exist in the text asset, because the Dictionary indexer throws
        // KeyNotFoundException for a missing key and initialisation would stop; the keys
        // UpdateCheck and UpdateDownload do not match their property names.
        ByteReader reader = new ByteReader(m_TextAsset_String);
        Dictionary<string, string> dic = reader.ReadDictionary();

        String_UpdateError = dic["UpdateError"];
        String_NewVersion = dic["NewVersion"];
        String_WaitUpdate = dic["WaitUpdate"];
        
        String_QuitConfirm = dic["QuitConfirm"];

        String_Quit = dic["Quit"];
        String_Retry = dic["Retry"];
        String_Update = dic["Update"];
        String_Download = dic["Download"];
        String_Cancel = dic["Cancel"];

        String_CheckUpdate = dic["UpdateCheck"];
        String_UpdateDownloading = dic["UpdateDownload"];
        String_UpdateConfirm = dic["UpdateConfirm"];
    }

    public override void PACloseScene()
    {
        BaseFinishCloseScene();
    }

    public override void PADestroyAllResources()
    {
        Instance = null;
    }
    #endregion

    #region PANetwork
    /// <summary>
    /// The old updater is released before a new one is built, so only one instance is live, and
    /// mPause is cleared so PATick resumes polling.
    /// </summary>
    void RetryUpdate()
    {
        // Reset
        mPause = false;

        // Release update data
        if (this.mUpdater != null)
        {
            this.mUpdater.Release();
            this.mUpdater = null;
        }

        startUpdater();
    }

    void startUpdater()
    {
        // Init
        s_lPatchSize = 0L;
        // Resetting the statics shared with the callbacks keeps a previous attempt's patch size or
        // answer from reopening the confirm box or skipping the wait.
        s_lDownloadBytes = 0L;
        s_bStartPatch = false;
        s_bCancelPatch = false;
        m_bShowConfirmDownload = false;

        // Make common path (iOS platform)
        UCPath.CommonPath = Application.persistentDataPath + "/UpdateCheck/";

        // Info file path
        UCPath.FileInfoPath = UCPath.CommonPath + "File_Info_Msg.txt";

        // Make updater info
        string updaterInfo = string.Format( 
"/kUCUpdateServerAddr={0}\r\n" + 
"/kUCUpdateServerPort={1}\r\n" + 
"/kUCCompanyID={2}\r\n" + 
"/kUCGameID={3}\r\n" + 
"/kUCClientVersion={4}\r\n" + 
"/kUCVersionCheckEnable={5}\r\n" + 
"/kUCVersionCheckSequence={6}\r\n" + 
"/kUCUpdateLogSrvAddr={7}\r\n" + 
"/kUCUpdateRequestHashType=3"
            , PAPersistent.Instance.UPDATE_SERVER_ADDR
            , PAPersistent.Instance.UPDATE_SERVER_PORT
            , PAPersistent.Instance.UPDATE_COMPANY_ID
            , PAPersistent.Instance.UPDATE_GAME_ID
            , PAPersistent.Instance.ClientVersion
            , ((PAPersistent.Instance.UPDATE_VERSION_CHECK_ENABLE == true) ? 2 : 0)
            , PAPersistent.Instance.UPDATE_VERSION_CHECK_SEQUENCE
            , PAPersistent.Instance.UPDATE_UpdateLogSrvAddr
        );

        // Create updater info
        UpdaterInfo updaterinfo = Updater.CreateUpdaterInfo(updaterInfo);

        // Config
        Updater.Config config = new Updater.Config();
        // The info string above holds one key=value pair per line; the version-check setting is
        // passed as 2 or 0 rather than a bool. The connect timeout is 10000 ms, that is 10
        // seconds.
        config.UpdateServerConnectTimeoutMs = 10000;
        config.UpdaterInfo = updaterinfo;
        config.ExternLogFunc = delegate(string msg)
        {
            Debug.Log(msg);
        };
        config.ExternErrorLogFunc = delegate(string msg)
        {
            Debug.LogError(msg);
        };
        config.AllowGetCurrentTotalDownloadedBytes = true;
        config.DownloadRetryCount = 3;
        // Download progress comes back through DownloadStateCallback, and CheckBeforePatchCallback
        // holds the patch until the user answers the size prompt.
        config.DownloadStateCb = new DownloadStateCallback();
        config.CheckBeforePatchCallback = new CheckBeforePatchCallback();

        // Create
        mUpdater = new Updater();

        // Init
        if (!mUpdater.Init(config))
        {
            // A failed Init leaves no updater, so PATick has to stay paused; the retry box leads
            // to OnRetryClick and RetryUpdate, which rebuild everything.
            Debug.LogError("UC Internal Error Msg : Failed to Init");
            mPause = true;
            mUpdater.Release();
            mUpdater = null;
            showRetryMessageBox();
            return;
        }
        // Start
        bool bResult = mUpdater.Start();

        // Show UpdateCheck label
        ShowUpdateCheckProcessingLabel();
    }

    void OnApplicationQuit()
    {
        if (this.mUpdater != null)
        {
            this.mUpdater.Release();
            this.mUpdater = null;
        }
    }
    #endregion

    #region Show Grade

    void ShowGradeFinished()
    {
        // Runs once the grade is done. If the update server is off, or the single test version is
        // set, the updater is skipped and PATick goes directly to loading the global UI.
        PAPersistent.Instance.GradeShowFinished = true;

        // Make common path (iOS platform)
        UCPath.CommonPath = Application.persistentDataPath + "/UpdateCheck/";

        // Info file path
        UCPath.FileInfoPath = UCPath.CommonPath + "File_Info_Msg.txt";

        setNoBackupFlags();

        // Start updater
        if (PAPersistent.Instance.UseUpdateServer == true)
        {
            if (PAPersistent.Instance.m_SingleVersionForTest == false)
            {
                startUpdater();
            }
            else
            {
                mPause = true;

                // Go to game
                m_bLoadGloalUI = true;
            }
        }
        else
        {
            mPause = true;

            // Go to game
            m_bLoadGloalUI = true;
        }
    }

    void setNoBackupFlags()
    {
    }
    
    void Tick_Grade()
    {
        m_fShowGradeTime += Time.deltaTime;

        // Timeline in seconds: from 0 to 0.2 the grade and title fade in, until 2.8 they hold,
        // from 2.8 to 3.0 the grade fades out, from 3.0 to 3.5 only the title shows, from 3.5 to
        // 3.7 the update panel fades in, and at 3.7 the updater starts. The clock is clamped at
        // 3.7 so later reads stay at the end.
        if (m_fShowGradeTime >= 3.7f)
        {
            m_bShowGrade = false;

            m_fShowGradeTime = 3.7f;

            m_UIPanel_Update.alpha = 1.0f;

            // No null check is needed here: Tick_Grade runs only when m_bShowGrade is true, and a
            // missing grade panel forces GradeShowFinished, which leaves m_bShowGrade false.
            m_UIPanel_Grade.alpha = 0.0f;
            if (m_UIPanel_Title != null)
                m_UIPanel_Title.alpha = 1.0f;

            ShowGradeFinished();
        }
        else if (m_fShowGradeTime < 0.2f)
        {
            // Alpha rises at 5 per second and reaches 1 at 0.2; for example, t = 0.1 gives 0.5.
            m_UIPanel_Grade.alpha = m_fShowGradeTime * 5.0f;
            m_UIPanel_Update.alpha = 0.0f;
            if (m_UIPanel_Title != null)
                m_UIPanel_Title.alpha = m_fShowGradeTime * 5.0f;
        }
        else if (m_fShowGradeTime < 2.8f)
        {
            m_UIPanel_Grade.alpha = 1.0f;
            m_UIPanel_Update.alpha = 0.0f;
            if (m_UIPanel_Title != null)
                m_UIPanel_Title.alpha = 1.0f;
        }
        else if (m_fShowGradeTime < 3.0f)
        {
            // Mirrors the fade-in: t = 2.9 gives (3.0 - 2.9) * 5 = 0.5, and alpha reaches 0 at
            // 3.0.
            m_UIPanel_Grade.alpha = (3.0f - m_fShowGradeTime) * 5.0f;
            m_UIPanel_Update.alpha = 0.0f;
            if (m_UIPanel_Title != null)
                m_UIPanel_Title.alpha = 1.0f;
        }
        else if (m_fShowGradeTime < 3.5f)
        {
            m_UIPanel_Grade.alpha = 0.0f;
            m_UIPanel_Update.alpha = 0.0f;
            if (m_UIPanel_Title != null)
                m_UIPanel_Title.alpha = 1.0f;
        }
        else if (m_fShowGradeTime < 3.7f)
        {
            m_UIPanel_Grade.alpha = 0.0f;
            // Alpha starts at 0 at t = 3.5 and reaches 1 at 3.7; t = 3.6 gives 1 - 0.1 * 5 = 0.5.
            m_UIPanel_Update.alpha = 1.0f - (3.7f - m_fShowGradeTime) * 5.0f;
            if (m_UIPanel_Title != null)
                m_UIPanel_Title.alpha = 1.0f;
        }
    }

    #endregion

    #region Updater message

    void ShowUpdateCheckProcessingLabel()
    {
        // Restarting the timer at 0 is what makes PATick's check for a value of 0 or more begin
        // animating the dots.
        m_strUpdateProcessing = String_CheckUpdate;
        m_UILabel_UpdateProcessing.text = m_strUpdateProcessing;
        m_fUpdateProcessingLabelChangeTime = 0.0f;
    }

    void ShowUpdateProcessingLabel()
    {
        m_strUpdateProcessing = String_UpdateDownloading;
        m_UILabel_UpdateProcessing.text = m_strUpdateProcessing;
        m_fUpdateProcessingLabelChangeTime = 0.0f;
    }

    void HideUpdateProcessingLabel()
    {
        m_UILabel_UpdateProcessing.text = string.Empty;
        m_fUpdateProcessingLabelChangeTime = -1.0f;
    }

    void Tick_UpdateProcessingLabel()
    {
        string strText = m_strUpdateProcessing;
        // The timer advances 2 units per second and wraps at 5, so from 0 to 4 " ." pairs cycle
        // every 2.5 seconds; after 1.3 s the timer is 2.6, and two pairs are appended.
        m_fUpdateProcessingLabelChangeTime += (Time.deltaTime * 2.0f);
        int nDotNum = (int)Mathf.Repeat(m_fUpdateProcessingLabelChangeTime, 5.0f);
        for (int n = 0; n < nDotNum; n++)
        {
            strText += " .";
        }

        m_UILabel_UpdateProcessing.text = strText;
    }

    #endregion

    #region Tick / Banner

    protected override void PATick()
    {
        if (m_bShowGrade == true)
        {
            Tick_Grade();
            return;
        }

        if( m_fUpdateProcessingLabelChangeTime >= 0.0f )
        {
            Tick_UpdateProcessingLabel();
        }

        if (this.mPause == false)
        {
            // Update UI
            m_UILabel_Progress.text = ((int)(this.mUpdater.Progress * 100.0f)).ToString() + " %";
            // Progress is a fraction from 0 to 1: 0.4 gives the label "40 %" and a width of
            // (int)(0.4 * 532) = 212 with the default maximum.
            m_UISprite_Progress.width = (int)((this.mUpdater.Progress) * m_nProgressBarMaxWidth);

            // CheckBeforePatch sets s_lPatchSize from the updater's side, and on the first frame
            // it is positive the confirm box opens once; m_bShowConfirmDownload guards this and is
            // reset by startUpdater. A zero size never opens the box, since the callback then
            // proceeds without asking.
            if (m_bShowConfirmDownload == false)
            {
                if (s_lPatchSize > 0L)
                {
                    m_bShowConfirmDownload = true;

                    HideUpdateProcessingLabel();

                    ShowMessageBox_ConfirmDownload();
                }
            }

            // Check state
            if (this.mUpdater != null)
                ProcessState(this.mUpdater.StateCode);
        }
        else
        {
            // These after-update steps advance one per frame: first the global UI scene is loaded
            // if it is absent, then its dependencies are awaited. An open message box is closed
            // first and the load is put off to the next frame.
            if (m_bLoadGloalUI == true)
            {
                if (m_MessagBox.IsShow == true)
                {
                    m_MessagBox.CancelMessageBox();

                    return;
                }

                if (PAGlobalUI.Instance == null)
                {
                    // Load Global UI
                    PAPersistent.PALoadLevelAdditive(PAPersistent.eGameSceneType.v2Scene050_GlobalUI);
                }

                m_bLoadGloalUI = false;
                m_bWaitGlobalUI = true;
            }
            else if (m_bWaitGlobalUI == true)
            {
                if (PAGlobalUI.Instance != null)
                {
                    if (PASoundManager.Instance != null)
                    {
                        // The banner starts only once the global UI, sound manager and store
                        // helper all exist, and until then this branch re-checks every frame.
                        // Without a banner, or with the single test version, the notice flow
                        // begins directly.
                        if (StoreHelper.Instance.IsInitialized == true)
                        {
                            if (PAPersistent.Instance.m_SingleVersionForTest == false)
                            {
                                // Play banner
                                if (m_PABanner != null)
                                    m_PABanner.ShowBanner(OnBannerStarted, OnBannerFinished);
                                else
                                    OnBannerFinished();
                            }else
                            {
                                OnBannerFinished();
                            }

                            m_bWaitGlobalUI = false;
                        }
                    }
                }
            }
        }
    }

    void OnBannerStarted()
    {
    }

    /// <summary>
    /// Notices need the game config, so a config-only login runs first and StartNotice is its
    /// completion callback.
    /// </summary>
    void OnBannerFinished()
    {
        // Request notice
        PANetwork.Instance.DoLoginForOnlyGameConfig(StartNotice);
    }
    #endregion

    #region PANetwork 
    void StartNotice()
    {
        PANetwork.Instance.DoRequestNotice(OnNoticeComplete);
    }

    void OnNoticeComplete( List<Notice> listNotice )
    {
        m_listNotice = listNotice;

        if (m_listNotice != null)
        {
            Debug.Log("------------------- Notice List : " + m_listNotice.Count);
            foreach (Notice notice in m_listNotice)
            {
                Debug.Log("[" + notice.notice_id + "]" + notice.text);
                Debug.Log("[" + notice.notice_id + "]" + notice.url);
                Debug.Log("[" + notice.notice_id + "]" + notice.notice_end_time);
            }
        }

        // A null list goes straight to the game scene; a non-null but empty list reaches the same
        // end through OnNoticeShowNext.
        if (m_listNotice == null)
        {
            OnNoticeFinished();
        }
        else
        {
            OnNoticeShowNext();
        }
    }

    void OnNoticeShowNext()
    {
        // Each call shows the head notice and removes it; both button callbacks call back into
        // this method, so each press advances one notice until the list is empty and the game
        // scene is set.
        if (m_listNotice.Count == 0)
        {
            OnNoticeFinished();
            return;
        }

        PAGlobalUI.Instance.m_Messagebox.ShowMessageBox();
        PAGlobalUI.Instance.m_Messagebox.SetMessage(m_listNotice[0].text);

        if (m_listNotice[0].url.Length > 0)
        {
            // The URL is saved here because the notice is removed from the list before
            // OnNoticeLinkUrl can run; the button labelled by common text 33 advances, and the one
            // labelled 31 opens the link.
            m_strNoticeUrl = m_listNotice[0].url;
            PAGlobalUI.Instance.m_Messagebox.SetTwoButtonMode(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "33"), PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "31"),
                OnNoticeShowNext, OnNoticeLinkUrl);
        }
        else
        {
            PAGlobalUI.Instance.m_Messagebox.SetOneButtonMode(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "33"),
                OnNoticeShowNext);
        }

        m_listNotice.RemoveAt(0);
    }

    void OnNoticeLinkUrl()
    {
        // After the saved link opens, the queue moves on, so the link button also advances to the
        // next notice.
        Application.OpenURL(m_strNoticeUrl);
        OnNoticeShowNext();
    }

    void OnNoticeFinished()
    {
        // goto Title scene
        PAPersistent.Instance.SetNextSceneType(PAPersistent.eGameSceneType.v2Scene100_Game);
    }

    void OnButtonClick(GameObject sender)
    {
        if (sender.name == "Button_GoToTitle")
        {
            PAPersistent.Instance.SetNextSceneType(PAPersistent.eGameSceneType.v2Scene100_Game);
        }
        else if (sender.name == "Button_Login")
        {
            // With the config already loaded the scene switches at once; otherwise a config-only
            // login runs first, and its callback does the switch.
            if (PANetwork.Instance.HaveConfig() == true)
            {
                PAPersistent.Instance.SetNextSceneType(PAPersistent.eGameSceneType.v2Scene100_Game);
            }
            else
            {
                PANetwork.Instance.DoLoginForOnlyGameConfig(OnLoginForGameConfigFinished);
            }
        }
    }

    void OnLoginForGameConfigFinished()
    {
        // goto Title scene
        PAPersistent.Instance.SetNextSceneType(PAPersistent.eGameSceneType.v2Scene100_Game);
    }

    void OnLoginCheckFinished(int nResultCode)
    {
        // Zero means success; any other code deletes the current account, saves the store helper
        // and shows a network error with the code appended. The next scene is set to the game
        // scene in both branches.
        if (nResultCode == 0)
        {
            // go to Game scene
            PAPersistent.Instance.SetNextSceneType(PAPersistent.eGameSceneType.v2Scene100_Game);
        }
        else
        {
            // Delete current account
            PAGameDataManager.instance.DeleteCurrentAccount();

            StoreHelper.Instance.Save();

            // Server error
            PAGlobalUI.Instance.NetworkError(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "29") +
                "\n" + nResultCode.ToString() + ") ");

            // go to the Title scene.
            PAPersistent.Instance.SetNextSceneType(PAPersistent.eGameSceneType.v2Scene100_Game);
        }
    }

    #endregion

    #region Process State
    void ProcessState(UC_STATE_CODE _code)
    {
        // PATick calls this on every unpaused frame, so the complete, error and critical cases end
        // polling, either by setting mPause or by quitting; the unknown, current and patch states
        // just keep polling.
        switch (_code)
        {
        case UC_STATE_CODE.UC_STATE_UNKNOWN:
            break;

        case UC_STATE_CODE.UC_STATE_CURRENT:
            break;

        case UC_STATE_CODE.UC_STATE_PATCH:
            break;

        // s_bCancelPatch is set true only by OnCancelDownload, when the user declined the
        // patch-size prompt, so a complete state then quits instead of entering the game.
        case UC_STATE_CODE.UC_STATE_COMPLETE:
            //if patch completed successfully
            if (s_bCancelPatch == true)
            {
                OnExitClick();
            }
            else
            {
                mPause = true;

                // Go to game
                m_bLoadGloalUI = true;

                HideUpdateProcessingLabel();

                setNoBackupFlags();
            }
            break;

        case UC_STATE_CODE.UC_STATE_ERROR:
            //show ErrCode in ErrCode attribute 
            mPause = true;

            Debug.Log("Updater ErrCode : " + this.mUpdater.ErrCode);

            // The network exception code is logged only when it is nonzero; either way the user
            // gets the Quit/Retry box.
            if( this.mUpdater.NetworkExceptionCode != 0 )
            {
                Debug.Log("Updater NetworkExceptionCode : " + this.mUpdater.NetworkExceptionCode);
            }

            showRetryMessageBox();

            setNoBackupFlags();
            break;

        case UC_STATE_CODE.UC_STATE_CRITICAL:
            mPause = true;
            Debug.LogError("손상된 파일이 있습니다.면 재다운로드후 재시작하라는 신호 이거 적용하면 앱생명주기가 변경됨 S M versionCheck >>" + mUpdater.ClientLocalVersion + " : " + mUpdater.ClientReleaseVersion);
            // Compares version codes: when the release version is lower than the local one, the
            // game continues as after a completed update. Otherwise a new-version box offers to
            // quit or to open the store URL. Both paths then hide the label.
            int numSource = PAPersistent.GetVersionCode(mUpdater.ClientLocalVersion);
            int num = PAPersistent.GetVersionCode(mUpdater.ClientReleaseVersion);
            if(num < numSource)
            {
                Debug.Log("****************************************************Latest APK****************************************************");
                Debug.Log("****************************************************UpDate Latest APK****************************************************");
                mPause = true;

                // Go to game
                m_bLoadGloalUI = true;

                HideUpdateProcessingLabel();

                setNoBackupFlags();
            }
            else
            {
                m_MessagBox.ShowMessageBox();
                m_MessagBox.SetMessage(String_NewVersion);
                m_MessagBox.SetTwoButtonMode(String_Quit, String_Update, OnExitClick, OnAppstoreClick);
            }

            HideUpdateProcessingLabel();
            setNoBackupFlags();
            break;

        default:
            Debug.Log("PASceneUpdate.ProcessState example --------------------------- UC_STATE_CODE.UC_STATE_UNKNOWN: [1] , (2) , (3) , (4) , (5)");
            break;
        }
    }
    #endregion

    #region Message Boxes
    /// <summary>
    /// Releases any live updater and then asks PAPersistent to quit; the quit buttons of the retry,
    /// error, critical-state and quit boxes end here.
    /// </summary>
    void OnExitClick()
    {
        // Release update data
        if (this.mUpdater != null)
        {
            this.mUpdater.Release();
            this.mUpdater = null;
        }
        
        PAPersistent.Instance.QuitApplication();
    }

    void OnRetryClick()
    {
        RetryUpdate();
    }

    void OnAppstoreClick()
    {
        // The download URL is read from the updater, so mUpdater has to still be set, as it is in
        // the critical-state box that wires up this handler.
        Application.OpenURL(this.mUpdater.ClientDownloadURL);
        PAPersistent.Instance.QuitApplication();
    }

    #region Normal message

    public void ShowMessageBox_Quit()
    {
        // A second call while the box is open closes it instead of opening another; the Cancel
        // button is given a null callback.
        if (m_MessagBox.IsShow == true)
        {
            m_MessagBox.CancelMessageBox();
            return;
        }

        m_MessagBox.ShowMessageBox();
        m_MessagBox.SetMessage(String_QuitConfirm);
        m_MessagBox.SetTwoButtonMode(String_Cancel, String_Quit, null, OnExitClick);
    }

    public void ShowQuitMessageBox( string strMsg )
    {
        m_MessagBox.ShowMessageBox();
        m_MessagBox.SetMessage(strMsg);
        m_MessagBox.SetOneButtonMode(String_Quit, OnExitClick);
    }
    #endregion

    #region Confirm download

    void ShowMessageBox_ConfirmDownload()
    {
        m_MessagBox.ShowMessageBox();
        // Converts bytes to megabytes with a floor of 0.01 so tiny patches do not show as 0:
        // 5,242,880 bytes gives 5.0, while 1,000 bytes gives about 0.00095 and is raised to 0.01.
        // The value fills placeholder {0} of String_UpdateConfirm.
        double dbMB = (double)s_lPatchSize / 1024.0 / 1024.0;
        if (dbMB < 0.01)
        {
            dbMB = 0.01;
        }

        m_MessagBox.SetMessage(string.Format(String_UpdateConfirm, dbMB));
        // Quit here calls OnCancelDownload, which only sets the cancel flag and does not quit
        // directly; ProcessState quits if the updater then reports complete with that flag set.
        m_MessagBox.SetTwoButtonMode(String_Quit, String_Download, OnCancelDownload, OnConfirmDownload);
    }

    void OnConfirmDownload()
    {
        ShowUpdateProcessingLabel();

        // Setting s_bStartPatch ends the wait loop in CheckBeforePatch, so the patch goes ahead
        // and the dots label shows the downloading text.
        s_bStartPatch = true;
        s_bCancelPatch = false;
    }

    void OnCancelDownload()
    {
        s_bStartPatch = false;
        s_bCancelPatch = true;
    }
    #endregion

    #region Server error message or Alert
    // Show NotReceivedMarket 
    void OnCheckPmPageComplete(bool bChecked, int nFlag, string strMsg )
    {
        // Both outcomes offer Quit and Retry: a checked result shows the given message, and an
        // unchecked one shows the standard update-error text.
        if (bChecked)
        {
            showPMPage(strMsg);
        }
        else
        {
            showRetryMessageBox();
        }
    }

    void showRetryMessageBox()
    {
        m_MessagBox.ShowMessageBox();
        m_MessagBox.SetMessage(String_UpdateError);
        m_MessagBox.SetTwoButtonMode(String_Quit, String_Retry, OnExitClick, OnRetryClick);

        HideUpdateProcessingLabel();
    }

    void showPMPage( string strPMMsg )
    {
        m_MessagBox.ShowMessageBox();
        m_MessagBox.SetMessage(strPMMsg);
        m_MessagBox.SetTwoButtonMode(String_Quit, String_Retry, OnExitClick, OnRetryClick);

        HideUpdateProcessingLabel();
    }
    #endregion
    #endregion

    #region Updater callbacks
    /// <summary>
    /// Called by the updater before patching with the total patch size, which it passes to the
    /// scene through s_lPatchSize.
    /// </summary>
    class CheckBeforePatchCallback : Updater.IBeforePatch
    {
        bool Updater.IBeforePatch.CheckBeforePatch(long patchSize, Queue<UCUpdater.FileInfo> patchFiles)
        {
            PASceneUpdate.s_lPatchSize = patchSize;
            Debug.Log("CheckBeforePatch patchSize : " + patchSize);

            // A zero size returns true at once. Otherwise the loop spins without sleeping until
            // OnConfirmDownload sets s_bStartPatch (the method returns true) or OnCancelDownload
            // sets s_bCancelPatch (it returns false), so the call does not return until the user
            // answers.
            if (patchSize == 0L)
            {
                return true;
            }

            // Wait for user confirm
            while (PASceneUpdate.s_bStartPatch == false)
            {
                if (PASceneUpdate.s_bCancelPatch == true)
                {
                    return false;
                }
            }

            return true;
        }
    }

    class DownloadStateCallback : Updater.IDownloadState
    {
        void Updater.IDownloadState.StartDownload()
        {
        }

        void Updater.IDownloadState.Downloading(long downloadBytes)
        {
            // Adds each reported chunk to a running total, which startUpdater resets to 0 on every
            // attempt.
            PASceneUpdate.s_lDownloadBytes += downloadBytes;
        }

        void Updater.IDownloadState.StartDeCompress()
        {
        }

        void Updater.IDownloadState.EndDownloadProcess()
        {
        }
    }
    #endregion
}
