/*
 * Plays background music streamed from .ogg files under the persistent data folder, and short
 * one-shot effects, scaling each by the BGM_Vol and Fx_Vol values read from
 * f.StoreHelper.Instance. Awake registers the singleton and adds three AudioSources: one for
 * music, one for effects, and one that can bypass listener effects. Public calls such as
 * ChangeBgm, the ducking methods and PauseBGM mostly set flags and targets. Update then acts on
 * them each frame: it starts loaded streams, fades volumes, swaps or repeats tracks and destroys
 * released clips. PlayBgmStream calls StopBGM first, which queues the old clip for later
 * destruction.
 */
using UnityEngine;
using System.Collections.Generic;

public class PASoundManager : MonoBehaviour {

    public enum eBgmType
    {
        None = 0,
        Main,
        Battle,
        Success1,
        Success2,
        Fail
    }

    public enum eUiSound
    {
        None = 0,
        Click,
        ClickBack,
        OptionOpen,
        OptionBack,
        BossOpen,
        BossBack,
        Blacksmith,
        SkillSet,
        TamGame,
        LuckyPaper,
        QuestOpen,
        QuestBack,
        TamGameStart
    }

    /// <summary>
    /// Set in Awake to the most recently awoken instance; other code reaches the manager through
    /// it.
    /// </summary>
    public static PASoundManager Instance = null; 

    /// <summary>
    /// Assigned in the Inspector; PlayUiSound picks one of these per eUiSound value.
    /// </summary>
    public AudioClip m_AudioClip_Click;
    public AudioClip m_AudioClip_ClickBack;
    public AudioClip m_AudioClip_OptionOpen;
    public AudioClip m_AudioClip_OptionBack;
    public AudioClip m_AudioClip_BossOpen;
    public AudioClip m_AudioClip_BossBack;
    public AudioClip m_AudioClip_Blacksmith;
    public AudioClip m_AudioClip_SkillSet;
    public AudioClip m_AudioClip_TamGame;
    public AudioClip m_AudioClip_LuckPaper;
    public AudioClip m_AudioClip_QuestOpen;
    public AudioClip m_AudioClip_QuestBack;
    public AudioClip m_AudioClip_TamGameStart;

    /// <summary>
    /// Clip of the current music stream; StopBGM moves it to m_ListAudioClipsToDestroy instead of
    /// destroying it at once.
    /// </summary>
    private AudioClip m_AudioClip_BGM;
    private AudioSource m_AudioSource;
    /// <summary>
    /// Plays effects at the battle volume from GetBattleFxVol, or at Fx_Vol for PlayUiSound.
    /// </summary>
    private AudioSource m_AudioSource_Sub;
    /// <summary>
    /// Shared by PlayAuioClip_NoDucking and PlayAuioClip_BgmVol, each of which sets its own volume
    /// and bypass flag before playing.
    /// </summary>
    private AudioSource m_AudioSource_SubBgm;

    /// <summary>
    /// Music multiplier applied on top of BGM_Vol; ducking sets it to 0.4 or 1.0 and the fade in
    /// Update moves toward it.
    /// </summary>
    private float m_CurrentBgmVol = 0f;

    /// <summary>
    /// Ducking fade state; the time runs from 0 to 1 at twice the frame time, so a fade lasts half
    /// a second.
    /// </summary>
    private bool m_bBgmVolFade = false;
    private float m_fBgmVolFadeTime = 0;
    private float m_fBgmVolFade_From = 0;

    /// <summary>
    /// Heart fade state; the current value scales both music during the fade and effects through
    /// GetBattleFxVol.
    /// </summary>
    private bool m_bHeartVolFade = false;
    private float m_fHeartVolFadeTime = 0;
    private float m_fHeartVolFade_From = 0;
    private float m_fHeartVolFade_Current = 1.0f;
    private float m_fHeartVolFade_To = 0;
    

    /// <summary>
    /// Differs from m_NextBgmType only while a change is pending, which Update fades out over
    /// m_fBgmChangeTime_Total seconds.
    /// </summary>
    private eBgmType m_BgmType;
    private eBgmType m_NextBgmType;
    private float m_fBgmChangeTime;
    private float m_fBgmChangeTime_Total = 1;

    /// <summary>
    /// Set once a stream is requested; Update plays the clip when it reports ready, because a
    /// streamed clip can't start earlier.
    /// </summary>
    private bool m_bCheckReadyToPlay = false;
    /// <summary>
    /// The AudioSource never loops by itself, so this flag makes Update restart a looping track
    /// after it ends.
    /// </summary>
    private bool m_bCheckNextLobbyBgm = false;
    private float m_fCheckNextLobbyBgm_Time = 0;
    private bool m_bLoopBgm = false;

    private List<AudioClip> m_ListAudioClipsToDestroy = new List<AudioClip>();

    /// <summary>
    /// Alternates between 0 and 1 so that the Main type plays "Main" and "Main2" in turn.
    /// </summary>
    private int m_nLobbySoundCount = 0;

    AudioLowPassFilter m_AudioLowPassFilter;

    private string m_strResourceURL;

    private bool m_bPauseBGM = false;
    /// <summary>
    /// True only if PauseBGM actually paused a playing clip, so ResumeBGM restarts nothing that was
    /// already stopped.
    /// </summary>
    private bool m_bPauseBGM_NeedToResume = false;

    void Awake()
    {
        PASoundManager.Instance = this;
        m_AudioSource = gameObject.AddComponent<AudioSource>();
        m_AudioSource_Sub = gameObject.AddComponent<AudioSource>();
        m_AudioSource_SubBgm = gameObject.AddComponent<AudioSource>();

        // Ends with a slash, and PlayBgmStream adds another before the file name.
        m_strResourceURL = "file://" + Application.persistentDataPath + "/resource/sound/";
    }

    void Start()
    {
        // Volume settings are applied at start only when a store instance exists.
        if( f.StoreHelper.Instance != null )
        {
            SetBgmOnOff();
            SetFxOnOff();
        }

        // The low-pass filter goes on the listener's object, so it affects every source that does
        // not bypass listener effects; heart ducking alone enables it.
        AudioListener audioListener = GameObject.FindObjectOfType<AudioListener>();
        m_AudioLowPassFilter = audioListener.gameObject.AddComponent<AudioLowPassFilter>();
        m_AudioLowPassFilter.cutoffFrequency = 1000;
        m_AudioLowPassFilter.lowpassResonaceQ = 1;
        m_AudioLowPassFilter.enabled = false;
    }

    /// <summary>
    /// At zero volume the stream is stopped and released; otherwise a track is started only if none
    /// is loaded, replaying the current type.
    /// </summary>
    public void SetBgmOnOff()
    {
        Debug.Log("SetBgmOnOff=" + m_BgmType.ToString());
        m_AudioSource.volume = f.StoreHelper.Instance.BGM_Vol * m_CurrentBgmVol;

        if (f.StoreHelper.Instance.BGM_Vol <= 0)
        {
            StopBGM();
        }
        else if (m_AudioClip_BGM == null)
        {
            PlayBgmBytType(m_BgmType);
        }
    }

    /// <summary>
    /// While music plays, a positive volume just rescales it; zero volume, or nothing playing, goes
    /// through SetBgmOnOff.
    /// </summary>
    public void SetBgmVol()
    {
        if (m_AudioSource.isPlaying)
        {
            if (f.StoreHelper.Instance.BGM_Vol > 0)
            {
                m_AudioSource.volume = f.StoreHelper.Instance.BGM_Vol * m_CurrentBgmVol;
            }
            else
            {
                m_fCheckNextLobbyBgm_Time = 0;
	            SetBgmOnOff();
            }
        }
        else
        {
            SetBgmOnOff();
        }
    }

    public void SetFxOnOff()
    {
    }

    public void SetFxVol()
    {

    }

    /// <summary>
    /// Setting both types to Main keeps Update from starting a track change; the music ends at full
    /// BGM_Vol with a multiplier of 1, and any heart ducking is undone.
    /// </summary>
    public void StartBGM()
    {
        m_BgmType = eBgmType.Main;
        m_NextBgmType = eBgmType.Main;
	    if (m_AudioSource.isPlaying == false)
        {
            PlayBgmBytType(m_BgmType);
            m_CurrentBgmVol = 0;
        }

        m_AudioSource.volume = f.StoreHelper.Instance.BGM_Vol;
        m_CurrentBgmVol = 1.0f;

        m_fHeartVolFade_Current = 1.0f;
        m_AudioLowPassFilter.enabled = false;
    }

    /// <summary>
    /// Resets every playback flag so that Update neither starts nor repeats the dropped stream.
    /// </summary>
    private void StopBGM()
    {
        if (m_AudioClip_BGM != null)
        {
            m_ListAudioClipsToDestroy.Add(m_AudioClip_BGM);
            m_AudioClip_BGM = null;
        }
        m_bCheckReadyToPlay = false;
        m_bCheckNextLobbyBgm = false;
        m_fCheckNextLobbyBgm_Time = 0;
        m_bLoopBgm = false;

        m_AudioSource.Stop();
        m_AudioSource.clip = null;
    }

    /// <summary>
    /// GetAudioClip(false, true) requests a non-3D streaming clip. Loop stays false even for
    /// looping tracks; bLoop only lets Update restart the track after it ends. When BGM_Vol is zero
    /// nothing loads, but the heart multiplier and filter are reset either way.
    /// </summary>
    private void PlayBgmStream(string strFileName, bool bLoop)
    {
        StopBGM();

        if (f.StoreHelper.Instance.BGM_Vol > 0)
        {
            Debug.Log("LoadBGM: " + m_strResourceURL + "/" + strFileName + ".ogg");
            WWW www = new WWW(m_strResourceURL + "/" + strFileName + ".ogg");
            m_AudioClip_BGM = www.GetAudioClip(false, true);
            m_AudioSource.clip = m_AudioClip_BGM;
	        m_AudioSource.loop = false;

		    m_bCheckReadyToPlay = true;
            m_bLoopBgm = bLoop;
            m_bCheckNextLobbyBgm = false;
            m_fCheckNextLobbyBgm_Time = 0;
        }

        m_fHeartVolFade_Current = 1.0f;
        m_AudioLowPassFilter.enabled = false;
	}

    /// <summary>
    /// Fades the music from its present multiplier to 0.4 over half a second; from 1.0, a quarter
    /// second in gives 1.0 + (0.4 − 1.0) × 0.5 = 0.7 times BGM_Vol.
    /// </summary>
    public void StartDucking()
    {
        m_bBgmVolFade = true;
        m_fBgmVolFadeTime = 0;
        m_fBgmVolFade_From = m_CurrentBgmVol;
        m_CurrentBgmVol = 0.4f;
    }

    public void FinishDucking()
    {
        m_bBgmVolFade = true;
        m_fBgmVolFadeTime = 0;
        m_fBgmVolFade_From = m_CurrentBgmVol;
        m_CurrentBgmVol = 1.0f;
    }

    /// <summary>
    /// Jumps the fade to its end, so the next Update applies the target and clears the flag.
    /// </summary>
    public void FastDucking()
    {
        m_fBgmVolFadeTime = 1;
    }

    /// <summary>
    /// Always starts from full level and fades to a quarter, with the low-pass filter on at once.
    /// </summary>
    public void StartDucking_Heart()
    {
        m_bHeartVolFade = true;
        m_fHeartVolFadeTime = 0;
        m_fHeartVolFade_From = 1;
        m_fHeartVolFade_To = 0.25f;

        m_fHeartVolFade_Current = 1.0f;

        m_AudioLowPassFilter.enabled = true;
    }

    /// <summary>
    /// Fades back up from wherever the heart fade reached, and turns the filter off immediately
    /// rather than at the end.
    /// </summary>
    public void FinishDucking_Heart()
    {
        m_bHeartVolFade = true;
        m_fHeartVolFadeTime = 0;
        m_fHeartVolFade_From = m_fHeartVolFade_Current;
        m_fHeartVolFade_To = 1.0f;

        m_AudioLowPassFilter.enabled = false;
    }

    /// <summary>
    /// Fx_Vol times the heart multiplier; for example, 0.8 × 0.25 gives 0.2 at full heart ducking.
    /// </summary>
    public float GetBattleFxVol()
    {
        return f.StoreHelper.Instance.Fx_Vol * m_fHeartVolFade_Current;
    }

    /// <summary>
    /// While paused, Update neither starts a ready stream nor repeats a finished one.
    /// </summary>
    public void PauseBGM()
    {
        m_bPauseBGM = true;
        m_bPauseBGM_NeedToResume = false;
        if (m_AudioSource.clip != null)
        {
            if (m_AudioSource.isPlaying)
            {
                m_AudioSource.Pause();
                m_bPauseBGM_NeedToResume = true;
            }
        }
    }

    public void ResumeBGM()
    {
        if(m_bPauseBGM_NeedToResume)
            m_AudioSource.Play();
        m_bPauseBGM = false;
        m_bPauseBGM_NeedToResume = false;
    }

    /// <summary>
    /// Order matters: start ready streams, repeat finished lobby tracks, free queued clips, then
    /// apply the heart fade and the ducking fade or track change.
    /// </summary>
    void Update()
    {
        if (m_bCheckReadyToPlay)
        {
            if (m_bPauseBGM == false)
            {
                if (m_AudioSource.clip != null)
                {
                    if (m_AudioSource.isPlaying == false)
                    {
                        if (m_AudioSource.clip.isReadyToPlay == true)
                        {
                            m_AudioSource.Play();
                            m_bCheckReadyToPlay = false;
                            if (m_bLoopBgm)
                            {
                                m_bCheckNextLobbyBgm = true;
                            }
                        }
                    }
                }
            }
        }

        if(m_bCheckNextLobbyBgm)
        {
            if (m_bPauseBGM == false)
            {
                if (m_AudioSource.clip != null)
                {
                    if (m_AudioSource.isPlaying == false)
                    {
                        // Only "Main2" sets a countdown, of 60 seconds, so after it ends there is
                        // a minute of silence before "Main"; after "Main", "Main2" follows at
                        // once. The countdown runs only while nothing plays.
                        if(m_fCheckNextLobbyBgm_Time > 0)
                        {
                            m_fCheckNextLobbyBgm_Time -= Time.deltaTime;
                            if (m_fCheckNextLobbyBgm_Time <= 0)
                            {
                                m_fCheckNextLobbyBgm_Time = 0;
                            }
                        }
                        else
                        {
                            m_bCheckNextLobbyBgm = false;
                            StopBGM();
                            Debug.Log("Play Lobby BGM");
                            PlayBgmBytType(m_BgmType);
                        }
                    }
                }
            }
        }

        // A clip is destroyed only after it reports ready; one that isn't stays queued for a later
        // frame.
        for (int i=0; i<m_ListAudioClipsToDestroy.Count; i++)
        {
            if(m_ListAudioClipsToDestroy[i].isReadyToPlay)
            {
                GameObject.DestroyObject(m_ListAudioClipsToDestroy[i]);
                m_ListAudioClipsToDestroy.RemoveAt(i);
                i = 0;
            }
        }

        // Writes the music volume straight from BGM_Vol and the heart multiplier, without
        // m_CurrentBgmVol; the ducking fade below can overwrite it in the same frame.
        if (m_bHeartVolFade)
        {
            m_fHeartVolFadeTime += Time.deltaTime * 2.0f;
            if(m_fHeartVolFadeTime >= 1)
            {
                m_fHeartVolFadeTime = 1;
                m_bHeartVolFade = false;
            }

            m_fHeartVolFade_Current = m_fHeartVolFade_From + (m_fHeartVolFade_To - m_fHeartVolFade_From) * m_fHeartVolFadeTime;
            m_AudioSource.volume = f.StoreHelper.Instance.BGM_Vol * m_fHeartVolFade_Current;
        }

        // A running ducking fade takes priority; a pending track change waits until it ends.
        if (m_bBgmVolFade)
        {
            m_fBgmVolFadeTime += Time.deltaTime * 2.0f;
            if (m_fBgmVolFadeTime >= 1)
            {
                m_fBgmVolFadeTime = 1;
                m_bBgmVolFade = false;
            }

            m_AudioSource.volume = f.StoreHelper.Instance.BGM_Vol * (m_fBgmVolFade_From + (m_CurrentBgmVol - m_fBgmVolFade_From) * m_fBgmVolFadeTime);
        }
        else if (m_BgmType != m_NextBgmType)
        {
            m_fBgmChangeTime += Time.deltaTime;
            if (m_fBgmChangeTime >= m_fBgmChangeTime_Total)
            {
                m_fBgmChangeTime = m_fBgmChangeTime_Total;
                ChangeBgmComplete();
            }
            else
            {
                // Linear fade-out; with a total of 0.5 s, after 0.2 s the volume is BGM_Vol ×
                // multiplier × 0.6.
                m_AudioSource.volume = f.StoreHelper.Instance.BGM_Vol * (m_CurrentBgmVol * (m_fBgmChangeTime_Total - m_fBgmChangeTime) / m_fBgmChangeTime_Total);
            }
        }
    }

    /// <summary>
    /// Requesting the current type is ignored; another call mid-fade retargets and restarts the
    /// half-second timer.
    /// </summary>
    public void ChangeBgm(eBgmType bgmType)
    {
        if (m_BgmType == bgmType)
            return;

        Debug.Log("changeBGM= " + bgmType);
        m_NextBgmType = bgmType;
        m_fBgmChangeTime = 0;
        m_fBgmChangeTime_Total = 0.5f;
    }

    /// <summary>
    /// Public, so calling it directly swaps the track without the fade-out.
    /// </summary>
    public void ChangeBgmComplete()
    {
        StopBGM();
        m_BgmType = m_NextBgmType;
        PlayBgmBytType(m_BgmType);
    }

    /// <summary>
    /// None has no case, so only the volume line below runs for it.
    /// </summary>
    private void PlayBgmBytType(eBgmType bgmType)
    {
        switch (bgmType)
        {
            case eBgmType.Main:
                if (m_nLobbySoundCount == 0)
                {
                    PlayBgmStream("Main", true);
                }
                else
                {
                    PlayBgmStream("Main2", true);
                    m_fCheckNextLobbyBgm_Time = 60.0f;
                }
                // Flips the counter after each Main request, even when the stream wasn't loaded
                // because the volume was zero.
                m_nLobbySoundCount = (m_nLobbySoundCount + 1) % 2;
                break;

            case eBgmType.Battle:
                PlayBgmStream("Battle1", false);
                break;

            case eBgmType.Success1:
                PlayBgmStream("Success1", false);
                break;

            case eBgmType.Success2:
                PlayBgmStream("Success2", false);
                break;

            case eBgmType.Fail:
                {
                    // Random.value lies in 0 to 1, so each fail track has an even chance.
                    float rand = UnityEngine.Random.value;
                    if (rand < 0.5f)
                        PlayBgmStream("Fail1", false);
                    else
                        PlayBgmStream("Fail2", false);
                }
                break;
        }

        // Applies the current multiplier, so a track started during ducking begins at the ducked
        // level.
        m_AudioSource.volume = f.StoreHelper.Instance.BGM_Vol * m_CurrentBgmVol;
    }

    /// <summary>
    /// Uses Fx_Vol without the heart multiplier, and bypasses listener effects so the low-pass
    /// filter doesn't muffle it.
    /// </summary>
    public void PlayAuioClip_NoDucking(AudioClip ac)
    {
        if (f.StoreHelper.Instance.Fx_Vol > 0)
        {
            m_AudioSource_SubBgm.volume = f.StoreHelper.Instance.Fx_Vol;
            m_AudioSource_SubBgm.bypassListenerEffects = true;
            m_AudioSource_SubBgm.PlayOneShot(ac);
        }
    }

    public void PlayAuioClip(AudioClip ac)
    {
        if (GetBattleFxVol() > 0)
        {
            m_AudioSource_Sub.volume = GetBattleFxVol();
            m_AudioSource_Sub.PlayOneShot(ac);
        }
    }
    /// <summary>
    /// Only one pending clip is held; a later call before the delay ends replaces it, and the first
    /// Invoke to fire plays it and clears it.
    /// </summary>
    public void PlayAuioClipDelay(AudioClip ac, float fDelay)
    {
        if (GetBattleFxVol() > 0)
        {
            m_ac_PlayAuioClipDelay = ac;
            Invoke("onPlayAuioClipDelayComplete", fDelay);
        }
    }

    AudioClip m_ac_PlayAuioClipDelay = null;
    private void onPlayAuioClipDelayComplete()
    {
        if (m_ac_PlayAuioClipDelay != null)
        {
            // If the volume is zero when the delay ends, the clip stays held and is not played.
            if (GetBattleFxVol() > 0)
            {
                m_AudioSource_Sub.volume = GetBattleFxVol();
                m_AudioSource_Sub.PlayOneShot(m_ac_PlayAuioClipDelay);
                m_ac_PlayAuioClipDelay = null;
            }
        }
    }

    /// <summary>
    /// Plays at music volume with listener effects on, so the low-pass filter applies to it.
    /// </summary>
    public void PlayAuioClip_BgmVol(AudioClip ac)
    {
        if (f.StoreHelper.Instance.BGM_Vol > 0)
        {
            m_AudioSource_SubBgm.volume = f.StoreHelper.Instance.BGM_Vol;
            m_AudioSource_SubBgm.bypassListenerEffects = false;
            m_AudioSource_SubBgm.PlayOneShot(ac);
        }
    }

    public void PlayUiSound(eUiSound soundType)
    {
        if (f.StoreHelper.Instance.Fx_Vol <= 0)
            return;
        AudioClip ac = null;
        // The default label shares the Click branch, so None and any unlisted value play the click
        // clip.
        switch (soundType)
        {
            case eUiSound.Click:
                default:
                ac = m_AudioClip_Click;
                break;
            case eUiSound.ClickBack:
                ac = m_AudioClip_ClickBack;
                break;
            case eUiSound.OptionOpen:
                ac = m_AudioClip_OptionOpen;
                break;
            case eUiSound.OptionBack:
                ac = m_AudioClip_OptionBack;
                break;
            case eUiSound.BossOpen:
                ac = m_AudioClip_BossOpen;
                break;
            case eUiSound.BossBack:
                ac = m_AudioClip_BossBack;
                break;
            case eUiSound.Blacksmith:
                ac = m_AudioClip_Blacksmith;
                break;
            case eUiSound.SkillSet:
                ac = m_AudioClip_SkillSet;
                break;
            case eUiSound.TamGame:
                ac = m_AudioClip_TamGame;
                break;
            case eUiSound.LuckyPaper:
                ac = m_AudioClip_LuckPaper;
                break;
            case eUiSound.QuestOpen:
                ac = m_AudioClip_QuestOpen;
                break;
            case eUiSound.QuestBack:
                ac = m_AudioClip_QuestBack;
                break;
            case eUiSound.TamGameStart:
                ac = m_AudioClip_TamGameStart;
                break;
        }
        // Uses plain Fx_Vol, so UI sounds ignore heart ducking.
        m_AudioSource_Sub.volume = f.StoreHelper.Instance.Fx_Vol;
        m_AudioSource_Sub.PlayOneShot(ac);
    }
}
