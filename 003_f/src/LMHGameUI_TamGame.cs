/*
 * Runs a ball-drawing mini-game screen. On start it plays a looping ambience, builds a pool of
 * physics balls inside a container, captures a set of drop-ball sprites, fills the character cards
 * and works out how many games the selected character's mana allows. The start button moves to
 * WaitServer, which sends a play request. The callback stores the ack packet and enters Playing,
 * where Update alternates impulse kicks on the pooled balls with dropping one sprite per
 * hunting-point entry. When no drop sprite is still animating, Result shows a reward popup, while
 * LateUpdate keeps every rigidbody inside a radius around the first ball's start.
 */
using UnityEngine;
using System;
using dranotra;

public class LMHGameUI_TamGame : LMHGameUI
{
    //--------------------------------------------------------------------------------------------	
    [System.Serializable]
    public class cCharacter
    {
        /// <summary>
        /// Widgets for one character card; setCharacters and selectCharacter index these by account
        /// character slot, and setMP fills only the first three.
        /// </summary>
        public LMUIButtonImage m_CharacterSelectButton = null;
        public UISprite m_UISprite_Character = null;
        public UISprite m_UISprite_Selected = null;
        public GameObject m_GO_MP = null;
        public UISprite m_UISprite_GaugeMP = null;
        public UILabel m_UILabel_MP = null;
    }
    //--------------------------------------------------------------------------------------------	
    public class cDropBall
    {
        /// <summary>
        /// Phases advanced by onTickDropBall: Drop moves from the shared start point to the target,
        /// Bounce makes shrinking hops, Wait adds a short pause, and Finished marks it done; None
        /// is the idle value set by resetDropBalls.
        /// </summary>
        public enum eState
        {
            None = 0,
            Drop,
            Bounce,
            Wait,
            Finished,
        }

        public GameObject m_GO_DropBall = null;
        /// <summary>
        /// Target position and scale are read once from the scene placement in initDropBalls,
        /// before the ball is ever moved.
        /// </summary>
        public Vector3 m_vecTargetPos;
        public Vector3 m_vecScale;
        /// <summary>
        /// Normalized progress from 0 to 1 within the current phase, reset to 0 at each phase
        /// change.
        /// </summary>
        public float m_fTime;
        public eState m_State;
        public int m_nBounceCount;
    }

    public LMUIButtonScale m_LMUIButtonScale_BackButton = null;
    public LMUIButtonImage m_LMUIButtonImage_ResultOk = null;

    public GameObject m_GO_Tip = null;
    public LMUIButtonMessage m_LMUIButtonMessage_CloseTip = null;

    public GameObject m_GO_Balls = null;
    public GameObject m_GO_Ball_TAM = null;
    public GameObject m_GO_Ball_EXP = null;
    public GameObject m_GO_Ball_ITEM = null;

    /// <summary>
    /// Card slots; selectCharacter treats the array index as the account character index.
    /// </summary>
    public cCharacter[] m_Characters = null;
    /// <summary>
    /// The MP gauge width is MinWidth plus (MaxWidth - MinWidth) times the mana ratio, so an empty
    /// gauge still shows MinWidth.
    /// </summary>
    public int m_nGaugeMP_MinWidth = 0;
    public int m_nGaugeMP_MaxWidth = 0;

    public UILabel m_UILabel_GameCount = null;
    public UILabel m_UILabel_GameCountMana = null;
    public LMUIButtonImage m_ButtonImage_Start = null;

    public UITweener m_Tween_Dragon = null;

    //-------------
    public GameObject m_GO_Collider = null;
    public GameObject m_GO_DropBallStartPosition = null;
    public GameObject[] m_GO_DropBalls = null;

    public GameObject m_GO_Popup_Result = null;

    public AudioClip m_AudioClip_TamAmb = null;
    public AudioClip m_AudioClip_TamShake = null;
    public AudioClip m_AudioClip_TamSuccess = null;
    public AudioClip m_AudioClip_DoorOpen = null;
    public AudioClip m_AudioClip_BallDrop = null;

    AudioSource m_AudioSource = null;

    /// <summary>
    /// Number of games to play in one request, kept between 1 and the number of drop balls by
    /// resetGameCount and betOneGameCount.
    /// </summary>
    uint m_uiGameCount = 1;

    /// <summary>
    /// Countdown until the next kick in Playing; reset to 0.1 or 0.12 seconds after each kick.
    /// </summary>
    float m_fShowTime = 0.1f;
    /// <summary>
    /// Kicks left before the next drop; Update and changeState reseed it.
    /// </summary>
    int m_nRotateCount = 20;

    /// <summary>
    /// Every pooled rigidbody, plus per-tier pools that dropBall hides one at a time.
    /// </summary>
    Rigidbody2D[] m_RB_Balls = null;
    GameObject[] m_GO_TamBalls = null;
    GameObject[] m_GO_ExpBalls = null;
    GameObject[] m_GO_ItemBalls = null;

    /// <summary>
    /// Cleared on start so LateUpdate gives the pool one random kick on its first frame.
    /// </summary>
    bool m_bBallInitied = false;
    /// <summary>
    /// Centre and radius that LateUpdate clamps balls to; initBalls replaces these defaults on its
    /// first run.
    /// </summary>
    Vector2 m_vec2_RBPos_zero = Vector2.zero;
    float m_fRBDist_set = 0.24f;
    float m_fRBDist_max = 0.25f;

    enum eState
    {
        None = 0,
        Ready,
        WaitServer,
        Playing,
        Result,
    }
    /// <summary>
    /// Screen phase; Update and LateUpdate do nothing while it is None.
    /// </summary>
    eState m_State = eState.None;
    //--------------------------------------------------------------------------------------------	
    ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET m_ackPacket = null;
    /// <summary>
    /// Index of the next hunting-point entry to show as a drop ball; it also counts drops already
    /// made.
    /// </summary>
    int m_nCurrentShowBallIdx = 0;
    float m_fPlayTime = 0.0f;
    /// <summary>
    /// Set when a play response carried new hunting info, so that leaving the screen reloads the
    /// account instead of just switching mode.
    /// </summary>
    bool m_bHuntingInfoChaged = false;
    //--------------------------------------------------------------------------------------------	
    public override void StartLMHGameUI()
    {
        m_GO_Tip.SetActive(false);

        // The component's AudioSource carries the looping ambience at the stored effects volume;
        // other clips go through the sound manager.
        m_AudioSource = GetComponent<AudioSource>();
        m_AudioSource.volume = f.StoreHelper.Instance.Fx_Vol;
        m_AudioSource.clip = m_AudioClip_TamAmb;
        m_AudioSource.loop = true;
        m_AudioSource.Play();

        //
        initBalls();
        // Must run before setCharacters and resetGameCount, because the game-count math reads
        // m_aDropBalls.Length and would fail on a null array.
        initDropBalls();
        
        setCharacters();
        resetGameCount();

        m_Tween_Dragon.ResetToBeginning();
        m_Tween_Dragon.enabled = false;

        //
        m_bBallInitied = false;
        // Ready hides the collider and the result popup and puts every drop ball back at the start
        // point.
        changeState(eState.Ready);

        // Pauses background music for the mini-game; StopLMHGameUI resumes it.
        PASoundManager.Instance.PauseBGM();
        m_bHuntingInfoChaged = false;

        LMHSceneGame.Instance.OnCompleteBattleChangeGameMode();
    }
    //--------------------------------------------------------------------------------------------	
    public override void StopLMHGameUI()
    {
        m_AudioSource.Stop();

        // Set directly instead of through changeState, so no state setup runs; None stops the work
        // in Update and LateUpdate.
        m_State = eState.None;
        m_GO_Collider.SetActive(false);
        m_Tween_Dragon.ResetToBeginning();
        m_Tween_Dragon.enabled = false;

        PASoundManager.Instance.ResumeBGM();
    }
    //--------------------------------------------------------------------------------------------	
    void initBalls()
    {
        // On later starts the pool already exists, so only the transforms of the pooled balls are
        // moved back to the container origin.
        if (null != m_RB_Balls)
        {

            foreach (Rigidbody2D r in m_RB_Balls)
            {
                r.gameObject.transform.localPosition = Vector3.zero;
            }
        }
        else
        {
            // The clamp centre is the TAM ball's start, and the radius is its distance to the ITEM
            // ball, with 5% slack; for a distance of 0.24 the limit becomes 0.252.
            m_vec2_RBPos_zero = m_GO_Ball_TAM.rigidbody2D.position;
            m_fRBDist_set = (m_GO_Ball_ITEM.rigidbody2D.position - m_vec2_RBPos_zero).magnitude * 1.0f;
            m_fRBDist_max = m_fRBDist_set * 1.05f;

            // The templates are made dynamic before cloning so that every copy is simulated.
            m_GO_Ball_TAM.rigidbody2D.isKinematic = false;
            m_GO_Ball_ITEM.rigidbody2D.isKinematic = false;
            m_GO_Ball_EXP.rigidbody2D.isKinematic = false;

            // Pool sizes are 20 TAM, 3 EXP and 3 ITEM; slot 0 of each pool is the scene ball and
            // the loop fills the rest with clones parented under m_GO_Balls.
            m_GO_TamBalls = new GameObject[20];
            m_GO_ExpBalls = new GameObject[3];
            m_GO_ItemBalls = new GameObject[3];
            m_GO_TamBalls[0] = m_GO_Ball_TAM;
            m_GO_ExpBalls[0] = m_GO_Ball_EXP;
            m_GO_ItemBalls[0] = m_GO_Ball_ITEM;

            for (int i = 1; i < 20; i++)
            {
                GameObject go = Instantiate(m_GO_TamBalls[0]) as GameObject;
                go.transform.parent = m_GO_Balls.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;
                m_GO_TamBalls[i] = go;

                // The smaller pools share the loop and are only filled for i = 1 and 2.
                if (i < 3)
                {
                    go = Instantiate(m_GO_ExpBalls[0]) as GameObject;
                    go.transform.parent = m_GO_Balls.transform;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localScale = Vector3.one;
                    m_GO_ExpBalls[i] = go;

                    go = Instantiate(m_GO_ItemBalls[0]) as GameObject;
                    go.transform.parent = m_GO_Balls.transform;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localScale = Vector3.one;
                    m_GO_ItemBalls[i] = go;
                }
            }
            // Collects every Rigidbody2D under the container; moveBalls, LateUpdate and
            // activeBalls all work on this list.
            m_RB_Balls = m_GO_Balls.GetComponentsInChildren<Rigidbody2D>();
        }
    }
    //--------------------------------------------------------------------------------------------	
    void activeBalls()
    {
        // Re-enables the pooled balls that dropBall hid; called when entering Result.
        for (int i = 0; i < m_RB_Balls.Length; ++i)
        {
            m_RB_Balls[i].gameObject.SetActive(true);
        }
    }
    //--------------------------------------------------------------------------------------------	
    cDropBall[] m_aDropBalls = null;
    Vector3 m_vecDropBallStartPosition = Vector3.zero;
    void initDropBalls()
    {
        // Runs only once, because later calls would read positions that resetDropBalls and
        // dropBall have already moved.
        if (null == m_aDropBalls)
        {
            m_vecDropBallStartPosition = m_GO_DropBallStartPosition.transform.localPosition;
            
            m_aDropBalls = new cDropBall[m_GO_DropBalls.Length];
            for (int i = 0; i < m_aDropBalls.Length; ++i)
            {
                m_aDropBalls[i] = new cDropBall();
                m_aDropBalls[i].m_GO_DropBall = m_GO_DropBalls[i];
                m_aDropBalls[i].m_vecTargetPos = m_GO_DropBalls[i].transform.localPosition;
                m_aDropBalls[i].m_vecScale = m_GO_DropBalls[i].transform.localScale;
                m_aDropBalls[i].m_nBounceCount = 0;
                // Hidden until dropBall shows it.
                m_aDropBalls[i].m_GO_DropBall.SetActive(false);
            }
        }
    }
    //--------------------------------------------------------------------------------------------	
    void resetDropBalls()
    {
        // Returns every drop ball to idle, at the start point with unit scale, hidden.
        for (int i = 0; i < m_aDropBalls.Length; ++i)
        {
            m_aDropBalls[i].m_fTime = 0.0f;
            m_aDropBalls[i].m_State = cDropBall.eState.None;
            m_aDropBalls[i].m_nBounceCount = 0;
            m_aDropBalls[i].m_GO_DropBall.transform.localPosition = m_vecDropBallStartPosition;
            m_aDropBalls[i].m_GO_DropBall.transform.localScale = Vector3.one;
            m_aDropBalls[i].m_GO_DropBall.SetActive(false);
        }
    }
    //--------------------------------------------------------------------------------------------	
    void setCharacters()
    {
        PAGameData_Account Account = PAGameDataManager.instance.GetCurrentAccount();
        // With no account or no characters it leaves the cards as they are and skips selection and
        // MP display.
        if (null == Account)
            return;
        if (Account.GetCharacterCount() <= 0)
            return;

        for (int i = 0; i < m_Characters.Length; i++)
        {
            // Slots past the account's character count are hidden, including their MP widgets.
            if (Account.GetCharacterCount() > i)
            {
                m_Characters[i].m_UISprite_Character.gameObject.SetActive(true);
                m_Characters[i].m_UISprite_Character.spriteName = Account.GetCharacter(i).GetCharacterSpriteName();
                m_Characters[i].m_GO_MP.SetActive(true);
            }
            else
            {
                m_Characters[i].m_UISprite_Character.gameObject.SetActive(false);
                m_Characters[i].m_GO_MP.SetActive(false);
            }
        }

        // Re-selects the saved character, which also recomputes the game count for that
        // character's mana.
        selectCharacter(PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacterIdx());

        setMP();
    }
    //--------------------------------------------------------------------------------------------	
    void selectCharacter(int nIdx)
    {
        // Only an empty account is rejected here; the range of nIdx is checked by the callers in
        // OnButtonClick.
        if (PAGameDataManager.instance.GetCurrentAccount().GetCharacterCount() == 0)
            return;

        // The choice is stored on the account so that GetLastSelectedCharacter in the game-count
        // math reads it.
        PAGameDataManager.instance.GetCurrentAccount().SetLastSelectedCharIdx(nIdx);

        for (int i = 0; i < m_Characters.Length; i++)
        {
            if (i == nIdx)
            {
                m_Characters[i].m_UISprite_Selected.gameObject.SetActive(true);
            }
            else
            {
                m_Characters[i].m_UISprite_Selected.gameObject.SetActive(false);
            }
        }

        // The affordable game count depends on the selected character's mana, so it is recomputed.
        resetGameCount();
    }
    //--------------------------------------------------------------------------------------------	
    void setMP()
    {
        // Mana is scaled down by 10000 for display. Example: a maximum of 500000 shows as 50; a
        // character at 200000 shows 50*200000/500000 = 20, giving "20/50", and with widths 10..210
        // the gauge is 200*0.4+10 = 90.
        uint uiTamGameMaxCount = PAGameDataManager.instance.GetCurrentAccount().AccountGrade.max_mana_point;
        uint uiTamDisplayMaxMana = uiTamGameMaxCount / 10000;

        for (int i = 0; i < PAGameDataManager.instance.GetCurrentAccount().GetCharacterCount(); ++i)
        {
            // Only the first three characters get a gauge, matching the card slots.
            if (i < 3)
            {
                uint uiCurDisplayMana = PAGameDataManager.instance.GetCurrentAccount().GetCharacter(i).DisplayManaPoint;
                uint uiDisplayMana = (uint)((float)uiTamDisplayMaxMana * (float)uiCurDisplayMana / (float)uiTamGameMaxCount);

                m_Characters[i].m_UILabel_MP.text = string.Format("{0}/{1}", uiDisplayMana, uiTamDisplayMaxMana);
                m_Characters[i].m_UISprite_GaugeMP.width = (int)((float)(m_nGaugeMP_MaxWidth - m_nGaugeMP_MinWidth) * ((float)uiDisplayMana / (float)uiTamDisplayMaxMana)) + m_nGaugeMP_MinWidth;
            }
        }
    }
    //--------------------------------------------------------------------------------------------	
    void betOneGameCount()
    {
        // Cycles the bet upward and wraps back to 1. Example: display mana 20 and a configured
        // cost of 50000 (5 after scaling) allow 20/5 = 4, so presses go 1,2,3,4,1.
        m_uiGameCount++;

        uint uiTamGameMaxCount = PAGameDataManager.instance.GetCurrentAccount().AccountGrade.max_mana_point;
        uint uiTamDisplayMaxMana = uiTamGameMaxCount / 10000;

        uint uiCurDisplayMana = PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter().DisplayManaPoint;
        uint uiDisplayMana = (uint)((float)uiTamDisplayMaxMana * (float)uiCurDisplayMana / (float)uiTamGameMaxCount);

        ulong uiCost = PANetwork.Instance.GetConfigAckPacket().mana_cost_per_tam_game / 10000;
        // Three caps are checked in turn: the maximum mana, the current mana, and the number of
        // drop balls available to show results; integer division floors each limit.
        if (m_uiGameCount > uiTamDisplayMaxMana / uiCost)
            m_uiGameCount = 1;
        if (m_uiGameCount > uiDisplayMana / uiCost)
            m_uiGameCount = 1;

        if (m_uiGameCount > m_aDropBalls.Length)
            m_uiGameCount = 1;

        checkGameCount();
    }
    //--------------------------------------------------------------------------------------------	
    void resetGameCount()
    {
        uint uiTamGameMaxCount = PAGameDataManager.instance.GetCurrentAccount().AccountGrade.max_mana_point;
        uint uiTamDisplayMaxMana = uiTamGameMaxCount / 10000;

        uint uiCurDisplayMana = PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter().DisplayManaPoint;
        uint uiDisplayMana = (uint)((float)uiTamDisplayMaxMana * (float)uiCurDisplayMana / (float)uiTamGameMaxCount);

        ulong uiCost = PANetwork.Instance.GetConfigAckPacket().mana_cost_per_tam_game / 10000;
        // Starts at the largest affordable count. Example: 20 display mana at cost 5 gives 4; 3
        // mana gives 0, which is raised to 1 and then shown as unaffordable by checkGameCount.
        m_uiGameCount = uiDisplayMana / (uint)uiCost;

        if (m_uiGameCount < 1)
            m_uiGameCount = 1;

        // Capped so every game has a drop ball to show.
        if (m_uiGameCount > m_aDropBalls.Length)
            m_uiGameCount = (uint)m_aDropBalls.Length;

        checkGameCount();
    }
    //--------------------------------------------------------------------------------------------	
    void checkGameCount()
    {
        uint uiTamGameMaxCount = PAGameDataManager.instance.GetCurrentAccount().AccountGrade.max_mana_point;
        uint uiTamDisplayMaxMana = uiTamGameMaxCount / 10000;

        uint uiCurDisplayMana = PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter().DisplayManaPoint;
        uint uiDisplayMana = (uint)((float)uiTamDisplayMaxMana * (float)uiCurDisplayMana / (float)uiTamGameMaxCount);

        ulong uiCost = PANetwork.Instance.GetConfigAckPacket().mana_cost_per_tam_game / 10000;

        // Shows the count and the total mana it costs.
        m_UILabel_GameCount.text = string.Format("탐사X{0}", m_uiGameCount);
        m_UILabel_GameCountMana.text = string.Format("사용 매너포인트 : {0}", m_uiGameCount * uiCost);

        // The start button is disabled when the total cost exceeds the current display mana; the
        // state checks avoid toggling it every frame, since Update calls this each frame.
        if (uiDisplayMana < m_uiGameCount * uiCost)
        {
            m_UILabel_GameCount.color = Color.gray;
            m_UILabel_GameCountMana.color = Color.gray;
            if (false == m_ButtonImage_Start.IsButtonDisabled())
                m_ButtonImage_Start.DisableButton();
        }
        else
        {
            m_UILabel_GameCount.color = Color.white;
            m_UILabel_GameCountMana.color = Color.white;
            if (m_ButtonImage_Start.IsButtonDisabled())
                m_ButtonImage_Start.EnableButton();
        }
    }
    //--------------------------------------------------------------------------------------------	
    void changeState(eState newState)
    {
        m_State = newState;

        // Each case sets the collider and result popup visibility for its phase before running its
        // own setup.
        switch (m_State)
        {
            case eState.None:
                {
                    m_GO_Collider.SetActive(false);
                    m_GO_Popup_Result.gameObject.SetActive(false);

                    resetDropBalls();
                }
                break;

            case eState.Ready:
                {
                    m_GO_Collider.SetActive(false);
                    m_GO_Popup_Result.gameObject.SetActive(false);

                    resetDropBalls();
                }
                break;

            case eState.WaitServer:
                {
                    // Collider on and request sent; the answer arrives in onPlayTamGameComplete.
                    m_GO_Collider.SetActive(true);
                    m_GO_Popup_Result.gameObject.SetActive(false);

                    playTamGame(m_uiGameCount);

                    // Shortens the physics step for the ball kicks; Result restores 0.02.
                    Time.fixedDeltaTime = 0.005f;
                }
                break;

            case eState.Playing:
                {
                    // Starting at 10 kicks, Update runs six tangential kicks, then four random
                    // ones, and the first ball drops on the last of these.
                    PASoundManager.Instance.PlayAuioClip(m_AudioClip_TamShake);

                    m_GO_Collider.SetActive(true);
                    m_GO_Popup_Result.gameObject.SetActive(false);

                    m_nCurrentShowBallIdx = 0;
                    m_fShowTime = 0.1f;
                    m_fPlayTime = 0.0f;
                    m_nRotateCount = 10;

                    m_Tween_Dragon.ResetToBeginning();
                    m_Tween_Dragon.PlayForward();
                }
                break;

            case eState.Result:
                {
                    // Restores the physics step before the pooled balls are re-enabled and the
                    // popup opens.
                    Time.fixedDeltaTime = 0.02f;
                    PASoundManager.Instance.PlayAuioClip_BgmVol(m_AudioClip_TamSuccess);
                    activeBalls();
                    m_GO_Collider.SetActive(true);
                    makeResultWindow(); 

                    m_Tween_Dragon.ResetToBeginning();
                }
                break;
        }
    }
    //--------------------------------------------------------------------------------------------	
    void dropBall()
    {
        // The drop sound plays even when the index has run past the drop-ball array.
        PASoundManager.Instance.PlayAuioClip(m_AudioClip_BallDrop);

        // Indexes past the array show nothing, but the index still advances at the end so that
        // Update keeps moving toward the last hunting point.
        if (m_nCurrentShowBallIdx < m_aDropBalls.Length)
        {
            m_aDropBalls[m_nCurrentShowBallIdx].m_State = cDropBall.eState.Drop;
            m_aDropBalls[m_nCurrentShowBallIdx].m_fTime = 0.0f;
            m_aDropBalls[m_nCurrentShowBallIdx].m_nBounceCount = 0;
            m_aDropBalls[m_nCurrentShowBallIdx].m_GO_DropBall.SetActive(true);
            m_aDropBalls[m_nCurrentShowBallIdx].m_GO_DropBall.transform.localPosition = m_vecDropBallStartPosition;
            m_aDropBalls[m_nCurrentShowBallIdx].m_GO_DropBall.transform.localScale = Vector3.one * 0.5f;

            // Defaults to the TAM pool when the drop ball has no UISprite.
            GameObject[] aBalls = m_GO_TamBalls;
            UISprite s = m_aDropBalls[m_nCurrentShowBallIdx].m_GO_DropBall.GetComponent<UISprite>();
            if (null != s)
            {
                // The point value is divided by 100 and then tiered: 5000 or more shows gold and
                // takes from the ITEM pool, 1000 or more shows silver and takes from the EXP pool,
                // and anything lower shows bronze. Example: 620000 gives 6200, which is gold.
                ulong uiHuntingPoint = m_ackPacket.hunting_point[m_nCurrentShowBallIdx].hunting_point / 100;
                if (uiHuntingPoint >= 5000)
                {
                    s.spriteName = "DropBall_Gold";
                    aBalls = m_GO_ItemBalls;
                }
                else
                if (uiHuntingPoint >= 1000)
                {
                    s.spriteName = "DropBall_Silver";
                    aBalls = m_GO_ExpBalls;
                }
                else
                {
                    s.spriteName = "DropBall_Bronze";
                    aBalls = m_GO_TamBalls;
                }
            }

            // Hides the first still-active ball of the chosen pool; if none is active, nothing is
            // hidden.
            for (int i = 0; i < aBalls.Length; i++)
            {
                if (true == aBalls[i].activeSelf)
                {
                    aBalls[i].SetActive(false);
                    break;
                }
            }
        }
        ++m_nCurrentShowBallIdx;
    }
    //--------------------------------------------------------------------------------------------	
    void onTickDropBall()
    {
        Vector3 pos = Vector3.zero;
        float fValue = 0.0f;
        float fScale = 1.0f;

        foreach (cDropBall d in m_aDropBalls)
        {
            switch (d.m_State)
            {
                case cDropBall.eState.Drop:
                    {
                        // The rate of 5 per second makes the fall last about 0.2 seconds.
                        d.m_fTime += Time.deltaTime * 5.0f;
                        if (d.m_fTime >= 1.0f)
                            d.m_fTime = 1.0f;

                        // x moves linearly while y follows 1 - cos, so the fall starts slow and
                        // speeds up toward the target height.
                        fValue = Mathf.Cos(d.m_fTime * Mathf.PI * 0.5f);

                        pos.x = m_vecDropBallStartPosition.x + ((d.m_vecTargetPos.x - m_vecDropBallStartPosition.x) * d.m_fTime);
                        pos.y = m_vecDropBallStartPosition.y + ((d.m_vecTargetPos.y - m_vecDropBallStartPosition.y) * (1.0f - fValue));
                        d.m_GO_DropBall.transform.localPosition = pos;

                        // The ball grows from half size at 5 per unit of progress until it reaches
                        // its scene scale; for a target scale of 1, that happens at t = 0.1.
                        fScale = 0.5f + (d.m_fTime * 5.0f);
                        if (fScale >= d.m_vecScale.x)
                            fScale = d.m_vecScale.x;
                        d.m_GO_DropBall.transform.localScale = Vector3.one * fScale;

                        if (d.m_fTime >= 1.0f)
                        {
                            d.m_State = cDropBall.eState.Bounce;
                            d.m_fTime = 0.0f;
                            d.m_nBounceCount = 0;
                        }
                    }
                    break;

                case cDropBall.eState.Bounce:
                    {
                        bounceBall(d);
                        // bounceBall raises the count after each hop, so after six hops (counts 0
                        // to 5) the ball is snapped to rest on its target.
                        if (d.m_nBounceCount > 5)
                        {
                            d.m_GO_DropBall.transform.localPosition = d.m_vecTargetPos;
                            d.m_State = cDropBall.eState.Wait;
                            d.m_fTime = 0.0f;
                        }
                    }
                    break;

                case cDropBall.eState.Wait:
                    {
                        // Pause of about 0.2 seconds before Finished, which Update waits for
                        // before showing Result.
                        d.m_fTime += Time.deltaTime * 5.0f;
                        if (d.m_fTime >= 1.0f)
                        {
                            d.m_State = cDropBall.eState.Finished;
                            d.m_fTime = 0.0f;
                        }
                    }
                    break;
            }
        }
    }
    //--------------------------------------------------------------------------------------------	
    void bounceBall(cDropBall dropBall)
    {
        // Each hop is faster than the last: hop 0 takes about 1/5 s and hop 5 about 1/10 s.
        dropBall.m_fTime += Time.deltaTime * (5.0f + (dropBall.m_nBounceCount));
        if (dropBall.m_fTime >= 1.0f)
            dropBall.m_fTime = 1.0f;

        Vector3 pos = dropBall.m_vecTargetPos;
        float fSinValue = Mathf.Sin(dropBall.m_fTime * Mathf.PI);
        // The height factor is 0.4 raised to the power of (hop + 1): 0.4 of the drop height for
        // hop 0, 0.16 for hop 1, and so on.
        float fBounceDelta = 1.0f;
        for (int i = 0; i < dropBall.m_nBounceCount + 1; ++i)
            fBounceDelta *= 0.4f;
        // sin over 0..π lifts the ball from the target and back down once per hop.
        pos.y = dropBall.m_vecTargetPos.y + ((m_vecDropBallStartPosition.y - dropBall.m_vecTargetPos.y) * fSinValue * fBounceDelta);
        dropBall.m_GO_DropBall.transform.localPosition = pos;

        if (dropBall.m_fTime >= 1.0f)
        {
            dropBall.m_fTime = 0.0f;
            dropBall.m_nBounceCount++;
        }
    }
    //--------------------------------------------------------------------------------------------	
    void makeResultWindow()
    {
        m_GO_Popup_Result.gameObject.SetActive(true);

        // init battle windows value
        LMHBattleUI_BattleReward LMHBattleUI_BattleReward = m_GO_Popup_Result.gameObject.GetComponent<LMHBattleUI_BattleReward>();
        // The popup receives the hunting points to list and showEmitter as its finish callback.
        if (null != LMHBattleUI_BattleReward)
            LMHBattleUI_BattleReward.InitializeTamGame(m_ackPacket.hunting_point, new LMHBattleUI_BattleReward.OnFinishMotion(showEmitter));
    }
    //--------------------------------------------------------------------------------------------	
    void showEmitter()
    {
        LMHBattle.Instance.MakeNewEmitter2();
    }

    public override bool OnBackButtonPressed()
    {
        // An open tip is closed first; otherwise back acts like the Back button in Ready or the OK
        // button in Result, and it is swallowed in any other state.
        if (m_GO_Tip.activeSelf)
        {
            m_LMUIButtonMessage_CloseTip.OnClick();
            return true;
        }

        if (eState.Ready == m_State)
        {
            m_LMUIButtonScale_BackButton.OnClick();
        }
        else if (eState.Result == m_State)
        {
            m_LMUIButtonImage_ResultOk.OnClick();
        }
        return true;
    }
    //--------------------------------------------------------------------------------------------	
    void OnButtonClick(GameObject sender)
    {
        // Buttons are dispatched by GameObject name, so renaming a button in the scene breaks its
        // case here.
        switch (sender.name)
        {
            case "Back_Button":
                {
                    // Leaving is only allowed in Ready. If a play response replaced hunting info,
                    // the account is reloaded; otherwise the normal battle mode is restored.
                    if (m_State == eState.Ready)
                    {
                        if (m_bHuntingInfoChaged)
                        {
                            LMHSceneGame.Instance.AccountChanged();
                        }
                        else
                        {
                            LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.Battle_Normal);
                        }
                    }
                }
                break;

            case "Card01":
                // Slot 0 needs no count check here, because selectCharacter itself rejects an
                // empty account.
                selectCharacter(0);
                break;
            case "Card02":
                if (PAGameDataManager.instance.GetCurrentAccount().GetCharacterCount() > 1)
                    selectCharacter(1);
                else
                    showNoCharacterButtonClickMsg();
                break;
            case "Card03":
                if (PAGameDataManager.instance.GetCurrentAccount().GetCharacterCount() > 2)
                    selectCharacter(2);
                else
                    showNoCharacterButtonClickMsg();
                break;

            case "TamBetOne":
                betOneGameCount();
                break;
            case "TamStartGame":
                {
                    // Play is refused while equipped items are at or above the configured
                    // inventory size.
                    int nMaxItemCount = System.Convert.ToInt32(PANetwork.Instance.GetConfigAckPacket().max_inventory_size);
                    if (PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetEquipItemCount() >= nMaxItemCount)
                    {
                        PAGlobalUI.Instance.m_Messagebox.AddLogMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, (uint)PADataManager.CommonTextFileIndex.Text_ItemInventory_Full));
                        return;
                    }

                    changeState(eState.WaitServer);
                }
                break;
            case "TamRetryGame":
                {
                    // Mana changed during play, so the affordable count is recomputed before
                    // returning to Ready.
                    resetGameCount();
                    changeState(eState.Ready);
                }
                break;
            case "TamTip":
                m_GO_Tip.SetActive(true);
                break;
            case "CloseTip":
                m_GO_Tip.SetActive(false);
                break;
        }
    }
    //--------------------------------------------------------------------------------------------	
    void showNoCharacterButtonClickMsg()
    {
        PAGlobalUI.Instance.m_Messagebox.AddLogMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, (uint)PADataManager.CommonTextFileIndex.CantSelect_UnableCharacter));
    }
    //--------------------------------------------------------------------------------------------	
    void moveBalls(int nMoveMethod)
    {
        // Applies one impulse per rigidbody according to the chosen pattern.
        foreach (Rigidbody2D r in m_RB_Balls)
        {
            switch (nMoveMethod)
            {
                case 1:
                default:
                    {
                        // Pattern 1: the force direction is the ball's position angle minus 90
                        // degrees, a tangent that swirls the balls around the container origin
                        // with strength 10.
                        float fAngle = Mathf.Atan2(r.transform.localPosition.y, r.transform.localPosition.x) - (Mathf.PI * 0.5f);
                        float fCos = Mathf.Cos(fAngle);
                        float fSin = Mathf.Sin(fAngle);
                        r.AddForce(10.0f * new Vector2(fCos, fSin), ForceMode2D.Impulse);
                    }
                    break;

                case 2:
                    {
                        // Pattern 2: a random direction in the upper half-plane with strength 0 to
                        // 5.
                        float fAngle = UnityEngine.Random.value * Mathf.PI;
                        float fCos = Mathf.Cos(fAngle);
                        float fSin = Mathf.Sin(fAngle);
                        r.AddForce(UnityEngine.Random.Range(0.0f, 5.0f) * new Vector2(fCos, fSin), ForceMode2D.Impulse);
                    }
                    break;

                case 3:
                    {
                        // Pattern 3: a random vector inside a circle of radius 10.
                        r.AddForce(UnityEngine.Random.insideUnitCircle * 10.0f, ForceMode2D.Impulse);
                    }
                    break;
                case 4:
                    {
                        // Pattern 4: the tangent from pattern 1, turned by up to 90 degrees either
                        // way, with strength 5 to 10.
                        float fAngle = Mathf.Atan2(r.transform.localPosition.y, r.transform.localPosition.x) - (Mathf.PI * 0.5f);

                        fAngle += (-(Mathf.PI * 0.5f)) + (UnityEngine.Random.value * Mathf.PI * 1.0f);
                        float fCos = Mathf.Cos(fAngle);
                        float fSin = Mathf.Sin(fAngle);
                        r.AddForce(UnityEngine.Random.Range(5.0f, 10.0f) * new Vector2(fCos, fSin), ForceMode2D.Impulse);
                    }
                    break;
            }
        }
    }
    //--------------------------------------------------------------------------------------------	
    void Update()
    {
        if (eState.None == m_State)
            return;
        
        //--------------------------------
        if(PAGameDataManager.instance.GetCurrentAccount().GetCharacterCount() > 0)
        {
            // MP and game count are refreshed every frame, so mana changes made by the play
            // response show up without other calls.
            setMP();
            checkGameCount();
        }

        if (eState.Playing == m_State)
        {
            // Plays the door sound once, on the frame where the play time crosses 0.7 seconds.
            if (m_fPlayTime < 0.7f)
            {
                if (m_fPlayTime + Time.deltaTime >= 0.7f)
                    PASoundManager.Instance.PlayAuioClip(m_AudioClip_DoorOpen);
            }
            m_fPlayTime += Time.deltaTime;
            onTickDropBall();
            // While entries remain, each expired countdown uses one kick. Counts of 4 or more give
            // tangential kicks every 0.1 s; below 4 they give random kicks every 0.12 s, and
            // reaching 0 drops a ball.
            if (m_nCurrentShowBallIdx < m_ackPacket.hunting_point.Count)
            {
                m_fShowTime -= Time.deltaTime;

                if (m_fShowTime < 0.0f)
                {
                    --m_nRotateCount;
                    if (m_nRotateCount < 4)
                    {
                        m_fShowTime = 0.12f;
                        moveBalls(3);
                        if (m_nRotateCount <= 0)
                        {
                            // Later drops wait 5 minus the drops done, clamped to 2..4 kicks: 4
                            // after the first drop, 3 after the second, and 2 after that.
                            m_nRotateCount = 5 - m_nCurrentShowBallIdx;
                            if (m_nRotateCount < 2)
                                m_nRotateCount = 2;
                            if (m_nRotateCount > 4)
                                m_nRotateCount = 4;

                            dropBall();
                        }
                    }
                    else
                    {
                        m_fShowTime = 0.1f;
                        moveBalls(1);
                    }
                }
            }
            else
            {
                // Once every entry has dropped, Result waits until no drop ball is still
                // animating; idle balls beyond the results count as done.
                bool bFinish = true;
                foreach (cDropBall d in m_aDropBalls)
                {
                    if(d.m_State == cDropBall.eState.None || d.m_State == cDropBall.eState.Finished)
                        continue;

                    bFinish = false;
                    break;
                }
                if (true == bFinish)
                {
                    changeState(eState.Result);
                }
            }
        }
    }
    //--------------------------------------------------------------------------------------------	
    void LateUpdate()
    {
        if (eState.None == m_State)
            return;

        // One random kick on the first frame after each start.
        if (false == m_bBallInitied)
        {
            m_bBallInitied = true;
            moveBalls(3);
        }

        float dist = 0.0f;
        foreach (Rigidbody2D rb in m_RB_Balls)
        {
            // A ball outside the maximum radius is put back at the set radius along the same
            // direction and its sprite is hidden for that frame. Example: with 0.24 and 0.252, a
            // ball at 0.3 moves to 0.24 and gets alpha 0.
            Vector2 diff = rb.position - m_vec2_RBPos_zero;
            dist = diff.magnitude;
            UISprite s = rb.gameObject.GetComponentInChildren<UISprite>();
            if (dist > m_fRBDist_max)
            {
                rb.position = m_vec2_RBPos_zero + (diff.normalized * m_fRBDist_set);
                if (null != s)
                    s.alpha = 0.0f;
            }
            else
            {
                // Balls inside the limit are made visible again, which undoes the hiding from an
                // earlier frame.
                if (null != s)
                    s.alpha = 1.0f;
            }
        }
    }
    //--------------------------------------------------------------------------------------------	
    void playTamGame(uint uiBallCount)
    {
        // One request asks for as many games as the current count; the result comes back through
        // onPlayTamGameComplete.
        PANetwork.Instance.GetTamGameNetwork().DoRequestPlayTamGame(uiBallCount, new PANetwork_2_TamGame.OnPlayTamGameDelegate(onPlayTamGameComplete));
    }
    //--------------------------------------------------------------------------------------------	
    void onPlayTamGameComplete(ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET ackPacket)
    {
        Debug.Log("<color=red>[Request Play Tam Game ack ReceiveData] : </color>" + ackPacket.result.ToString());
        foreach (HuntingPoint h in ackPacket.hunting_point)
        {
            Debug.Log("<color=red>[Request Play Tam Game hunting_point] : </color>" + h.hunting_point.ToString());
        }

        // Hunting info is replaced only when the response carries both the server time and the tam
        // data; the flag then makes the Back button reload the account.
        if (ackPacket.server_timeSpecified)
        {
            if (true == ackPacket.tamSpecified)
            {
                LMHBattle.Instance.ResetHuntingInfoAndTam(ackPacket.server_time, ackPacket.hunting_info_list, ackPacket.tam);
                m_bHuntingInfoChaged = true;
            }
        }

        // On failure the result code is shown and Ready resets the collider, popup and drop balls.
        if (ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_SUCCESS != ackPacket.result)
        {
            PAGlobalUI.Instance.m_Messagebox.AddLogMessage(ackPacket.result.ToString());
            changeState(eState.Ready);
            return;
        }

        // Stored before entering Playing, because Update and dropBall read the hunting points from
        // it.
        m_ackPacket = ackPacket;
        changeState(eState.Playing);
    }
}
