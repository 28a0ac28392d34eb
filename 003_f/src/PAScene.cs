/*
 * Base for scene scripts that must register with the persistent object before they run. Start
 * loads the persistent scene when it is missing, and Update polls until it exists, then reports
 * this scene through OnStateLoaded. The per-frame PATick starts only after PAStartScene.
 */
using UnityEngine;

/// <summary>
/// 주로 BoltStartup scene에서 쓰는 Scene 용 Monobehaviour입니다.<br />
/// 이 안에서 Scene과 Persistent의 공유 정보를 가져옵니다.<br />
/// </summary>
public abstract class PAScene : MonoBehaviour
{
    /// <summary>
    /// Reset by BaseStart and set by a subclass through BaseFinishInitialize.
    /// </summary>
    bool    m_bInitialized      = false;
    bool    m_bPlaying          = false;

    /// <summary>
    /// Set only when Start had to load the persistent scene; cleared after the one deferred
    /// OnStateLoaded call.
    /// </summary>
    bool    m_bCheckPersistentInstance  = false;     // Persistent가 나중에 생성되는 경우 체크하기 위한 계수
    bool    m_bSceneClosed              = false;

    protected PAScene()
    {
    }

    void Start()
    {
        BaseStart();
    }

    protected void BaseStart()
    {
        m_bInitialized = false;

        if (PAPersistent.Instance == null)
        {
            PAPersistent.PALoadLevelAdditive(PAPersistent.eGameSceneType.v2Scene000_Persistent);
            m_bCheckPersistentInstance = true;
        }
        else
        {
            PAPersistent.Instance.OnStateLoaded(this);
        }
    }

    protected void BaseFinishInitialize()
    {
        m_bInitialized = true;
    }

    protected void BaseFinishCloseScene()
    {
        m_bSceneClosed = true;
    }

    public abstract void PAInitializeScene();
    public virtual void PACloseSceneForce()
    { }
    public abstract void PACloseScene();   // 씬 거의 마지막에 실행되어 다 없애주는 함수
    public abstract void PADestroyAllResources();

    public void PAStartScene()
    {
        m_bPlaying = true;
    }

    public bool IsInitialized() { return m_bInitialized; }
    public bool IsPlaying() { return m_bPlaying; }
    public bool IsSceneClosed() { return m_bSceneClosed; }

    void Update()
    {
        // Once the scene is playing, the persistent check is no longer polled.
        if (m_bPlaying == true)
        {
            PATick();
        }
        else if (m_bCheckPersistentInstance == true)
        {
            if (PAPersistent.Instance != null)
            {
                m_bCheckPersistentInstance = false;
                PAPersistent.Instance.OnStateLoaded(this);
            }
        }
    }

    protected abstract void PATick();
}
