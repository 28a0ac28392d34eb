/*
 * Runs one battle unit, player or enemy, in a Unity scene. Awake builds its collider, state
 * objects and animation helper; InitializePlayer or InitializeEnemy then sets up its status and
 * skills. After that, controllers and the battle singleton drive it through the Command* methods.
 * State changes go through setCurrentState, which refuses to leave a stunned state, or
 * forceSetCurrentState, which ends the old state and begins the new one. Update ticks every stored
 * state, the controller, fixed-rate animation frames and skills; FixedUpdate ticks only the
 * current state. Death pays out the Pocket_* rewards and broadcasts controller events, and the
 * ISS_* members order sprites by y position.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Implements ILMHSpriteSort so the battle can order and hit-test characters; the ISS_* methods
/// near the end serve that interface.
/// </summary>
public class LMHCharacter : MonoBehaviour, ILMHSpriteSort
{
    //------------------------------------------------------------------
    public string m_CharacterName;
    
    /// <summary>
    /// If left unset in the inspector, Awake uses the parent of the Normal renderer. LateUpdate
    /// repositions it every frame, and InitializeEnemy scales it.
    /// </summary>
    public GameObject m_GO_SpriteRoot;

    /// <summary>
    /// Layered renderers for one character. Color, alpha and depth code skip any that are null, but
    /// Awake reads the Normal renderer when the sprite root is unset.
    /// </summary>
    public SpriteRenderer m_SpriteRenderer_Shadow;
    public SpriteRenderer m_SpriteRenderer_Normal;
    public SpriteRenderer m_SpriteRenderer_Normal2;
    public SpriteRenderer m_SpriteRenderer_Screen;
    public SpriteRenderer m_SpriteRenderer_Multiply;
    public SpriteRenderer m_SpriteRenderer_Outline;

    /// <summary>
    /// Palette entries picked by index in ChangeCharacterColorType; enemies find their index by
    /// matching m_TypeName against an element name.
    /// </summary>
    public LMHCharacterColor[] m_ArrayColors;

    public int m_CurrentColorTypeForDebug;

    /// <summary>
    /// Treated as the character's diameter in meters: radii are m_MeterSize * LMHBattle.m_OneMeter
    /// * 0.5, so 2 meters with a one-meter size of 100 units gives a radius of 100.
    /// </summary>
    public float m_MeterSize = 1;

	/// <summary>
	/// Gates target marks, buff icons, HP regeneration, weapon skill use, the HP floor in normal
	/// battles and the respawn rules.
	/// </summary>
	public bool m_IsPlayer;

    //------------------------------------------------------------------
    public int PlayerIdx { get; private set; }

    /// <summary>
    /// Created in Awake; Update asks it how many fixed animation frames the elapsed time covers.
    /// </summary>
    PAFPSTickManager m_TickManager;
    public PAFPSTickManager TickManager
    {
        get { return m_TickManager; }
    }

    LMHCharacterAnimation m_Animation;

    /// <summary>
    /// One state object per state type, built once in Awake. Every lookup is guarded by a None
    /// check, because None never gets an entry.
    /// </summary>
    protected Dictionary<LMHCharacterState.eCharacterStateType, LMHCharacterState> m_dictCharacterState;
    /// <summary>
    /// Compared against None before any dictionary access; only state changes write it.
    /// </summary>
    protected LMHCharacterState.eCharacterStateType m_currentCharacterStateType;
    
    public LMHAssetBundleData CharAssetBundleData { get; private set; }

    /// <summary>
    /// Octant index 0 to 7 written by LookAt and read by GetDirectionString; SetController puts it
    /// back to 5.
    /// </summary>
    int m_nDirection = 5;

    /// <summary>
    /// Starts at the spawn position in Awake and is replaced by CommandWalkTo.
    /// </summary>
    Vector3 m_vec_MoveTarget = Vector3.zero;

    public Vector3 MoveTarget
    {
        get { return m_vec_MoveTarget; }
    }

    LMHController m_Controller;

    LMHCharacter m_TargetCharacter;
    LMHCharacter m_LastTargetCharacter;
    /// <summary>
    /// The setter shows the target mark only for the current player character, and only when its
    /// controller asks for it. Every assignment also updates LastTargetCharacter, so the
    /// last-target mark stays in step.
    /// </summary>
    public LMHCharacter TargetCharacter
    {
        get 
        {
            return m_TargetCharacter;
        }
        set 
        {
            // Requires LMHBattle.Instance and, when the condition holds, a non-null controller.
            if (m_IsPlayer && LMHBattle.Instance.CurrentPlayerCharacter == this)
            {
                m_TargetCharacter = value;

                if (GetController().NeedToShowTargetMark())
                    LMHBattle.Instance.ShowAttackTargetMark(m_TargetCharacter);
            }
            else
            {
                m_TargetCharacter = value; 
            }

            // A non-null target becomes the last target. A null target reassigns the existing last
            // target to itself, which runs that setter again so its mark is refreshed without
            // losing the value.
            if (m_TargetCharacter != null)
                LastTargetCharacter = m_TargetCharacter;
            else
                LastTargetCharacter = LastTargetCharacter;
        }
    }
    /// <summary>
    /// For the current player character, the setter passes null to ShowLastAttackTargetMark while a
    /// current target exists, and the last target otherwise. Every other character only stores the
    /// value.
    /// </summary>
    public LMHCharacter LastTargetCharacter
    {
        get { return m_LastTargetCharacter; }
        set 
        {
            if (m_IsPlayer)
            {
                if (LMHBattle.Instance.CurrentPlayerCharacter == this)
                {
                    m_LastTargetCharacter = value;

                    if (GetController().NeedToShowTargetMark())
                    {
                        if (m_TargetCharacter != null)
                            LMHBattle.Instance.ShowLastAttackTargetMark(null);
                        else
                            LMHBattle.Instance.ShowLastAttackTargetMark(m_LastTargetCharacter);
                    }
                    // Returns early so the plain assignment below does not run a second time for
                    // the current player.
                    return;
                }
            }
            m_LastTargetCharacter = value;
        }
    }
    
    /// <summary>
    /// Players get four slots, of which slot 3 is the one read by the weapon-skill methods. Enemies
    /// get one slot per entry in their data; with no entries the array is left unchanged, null for
    /// a fresh enemy.
    /// </summary>
    LMHSkill[] m_aSkill;

    /// <summary>
    /// Indexes the array directly, so nSkillIdx must lie inside the array built by the initializer.
    /// </summary>
    public LMHSkill GetSkill(int nSkillIdx) { return m_aSkill[nSkillIdx]; }

    /// <summary>
    /// One palette entry, with a color for each tinted renderer layer; m_TypeName is the key
    /// matched by element lookup.
    /// </summary>
    [System.Serializable]
    public class LMHCharacterColor
    {
        public string m_TypeName;
        public Color m_ColorNormal;
        public Color m_ColorNormal2;
        public Color m_ColorScreen;
        public Color m_ColorMultiply;
    }

    LMHCharacterStatus m_CharacterStatus;

    public LMHCharacterStatus CharacterStatus
    {
        get { return m_CharacterStatus; }
    }

    /// <summary>
    /// Seconds left until the next boss-mode regeneration tick; it is reset to 3 seconds.
    /// </summary>
    float m_fHpRegenTime;

    public string PrefFileName { get; set; }

    CircleCollider2D m_CharacterCollider;

    /// <summary>
    /// Read by CommandRespawn: when set, a respawn removes the character through the battle instead
    /// of reviving it.
    /// </summary>
    bool m_bDestroyAfterDie;

    public bool IsBoss { get; private set; }

    public bool IsSemiBoss { get; private set; }

	public int PatrolRange { get; set; }

    /// <summary>
    /// Rewards carried by this character. CommandDeath pays out each non-zero value and sets it
    /// back to zero.
    /// </summary>
    public ulong Pocket_AccountExp { get; set; }
    public ulong Pocket_Crystal { get; set; }
    public ulong Pocket_HuntingPoint { get; set; }

    public ulong Pocket_ItemID { get; set; }        // 아이템 UID
    public uint  Pocket_ItemNameID { get; set; }    // 아이템 ID
    public ulong Pocket_ItemAmount { get; set; }    // 해당 아이템 획득량

    /// <summary>
    /// Spans -1024 to 1024 on both axes until SetSpawnArea replaces it.
    /// </summary>
    Rect m_Rect_SpawnArea = new Rect(-1024, -1024, 2048, 2048);

    /// <summary>
    /// Clips grouped in pairs; playSound plays one clip from each pair.
    /// </summary>
    [System.Serializable]
    public class cCharacterSound
    {
        public AudioClip m_AC_Attack_1;
        public AudioClip m_AC_Attack_2;
        public AudioClip m_AC_Attack_Voice_1;
        public AudioClip m_AC_Attack_Voice_2;

        public AudioClip m_AC_Damage_1;
        public AudioClip m_AC_Damage_2;
        public AudioClip m_AC_Damage_Voice_1;
        public AudioClip m_AC_Damage_Voice_2;

        public AudioClip m_AC_Death_1;
        public AudioClip m_AC_Death_2;
    }

    public cCharacterSound m_Sound;

    /// <summary>
    /// Taken from the sprite root in Awake, so the root must carry an AudioSource before any sound
    /// is played.
    /// </summary>
    AudioSource m_AudioSource;

    /// <summary>
    /// Runs before initialization and requires LMHBattle.Instance to exist already. The sprite root
    /// is resolved before the AudioSource is read from it, and all states are built before any
    /// command can switch state.
    /// </summary>
    void Awake()
    {
        m_CharacterCollider = gameObject.AddComponent<CircleCollider2D>();

        // Example: m_MeterSize 1 with a one-meter size of 64 gives a radius of 32; InitializeEnemy
        // later multiplies this by the enemy scale.
        m_CharacterCollider.radius = m_MeterSize * LMHBattle.m_OneMeter * 0.5f;
        m_CharacterCollider.sharedMaterial = LMHBattle.Instance.m_PhysicsMaterial2D;
    
        if (m_GO_SpriteRoot == null)
        {
            m_GO_SpriteRoot = m_SpriteRenderer_Normal.transform.parent.gameObject;
        }

        m_AudioSource = m_GO_SpriteRoot.GetComponent<AudioSource>();

        m_TickManager = new PAFPSTickManager();

        m_Animation = new LMHCharacterAnimation(this);

        m_vec_MoveTarget = transform.localPosition;

        m_dictCharacterState = new Dictionary<LMHCharacterState.eCharacterStateType, LMHCharacterState>();

        // Each state type listed here gets exactly one state object; a state type left off this
        // list would fail its dictionary lookups when entered.
        makeCharacterState(LMHCharacterState.eCharacterStateType.Wait);
        makeCharacterState(LMHCharacterState.eCharacterStateType.Walk);
        makeCharacterState(LMHCharacterState.eCharacterStateType.Attack);
        makeCharacterState(LMHCharacterState.eCharacterStateType.Skill);
        makeCharacterState(LMHCharacterState.eCharacterStateType.Damage);
        makeCharacterState(LMHCharacterState.eCharacterStateType.Stun);
        makeCharacterState(LMHCharacterState.eCharacterStateType.Death);

        // Hides the outline layer until something calls SetVisibleOutline(true).
        SetVisibleOutline(false);

        IsBoss = false;

        IsSemiBoss = false;

        PatrolRange = 10;

        Pocket_AccountExp = 0;
        Pocket_Crystal = 0;
        Pocket_HuntingPoint = 0;

        Pocket_ItemID = 0;
        Pocket_ItemNameID = 0;
        Pocket_ItemAmount = 0;
    }

    /// <summary>
    /// Shared first step of InitializePlayer and InitializeEnemy: it stores the asset data and
    /// resets the renderer materials.
    /// </summary>
    void InitializeCharacter(LMHAssetBundleData assetBundleData)
    {
        CharAssetBundleData = assetBundleData;

        LMHBattle.Instance.ResetCustomMaterial(m_SpriteRenderer_Shadow);
        LMHBattle.Instance.ResetCustomMaterial(m_SpriteRenderer_Normal);
        LMHBattle.Instance.ResetCustomMaterial(m_SpriteRenderer_Normal2);
        LMHBattle.Instance.ResetCustomMaterial(m_SpriteRenderer_Screen);
        LMHBattle.Instance.ResetCustomMaterial(m_SpriteRenderer_Multiply);
        LMHBattle.Instance.ResetCustomMaterial(m_SpriteRenderer_Outline);

        if (m_SpriteRenderer_Shadow != null)
        {
            // ISS_ChangeDepth never touches the shadow, so it keeps this fixed order.
            m_SpriteRenderer_Shadow.sortingOrder = 2;
        }

        // Enters Wait only when no state is active yet, so a character initialized a second time
        // keeps its current state.
        if (m_currentCharacterStateType == LMHCharacterState.eCharacterStateType.None)
            setCurrentState(LMHCharacterState.eCharacterStateType.Wait);

        createDebugLabel();
    }

    public bool m_ShowDebug;

    UILabel m_UILabel_Debug;

    void createDebugLabel()
    {
        m_ShowDebug = false;

        // The label is limited to the Windows and macOS editors.
        if (Application.platform == RuntimePlatform.WindowsEditor ||
            Application.platform == RuntimePlatform.OSXEditor)
        {
            if (m_ShowDebug)
            {
                GameObject goDebug = new GameObject();
                goDebug.name = "UILabel_DEBUG";
                goDebug.transform.parent = m_GO_SpriteRoot.transform;
                // Sits 10 units below the sprite root at a very high depth so it draws over the
                // sprites; Update writes HP, state and controller text into it.
                goDebug.transform.localPosition = new Vector3(0, -10, 0);
                goDebug.transform.localScale = Vector3.one;
                m_UILabel_Debug = goDebug.AddComponent<PAUILabel>();
                m_UILabel_Debug.trueTypeFont = PAPersistent.Instance.m_Font;
                m_UILabel_Debug.depth = 1000000;
                m_UILabel_Debug.effectStyle = UILabel.Effect.Outline;
                m_UILabel_Debug.effectDistance = Vector2.one;
                m_UILabel_Debug.effectColor = Color.black;
                m_UILabel_Debug.overflowMethod = UILabel.Overflow.ResizeFreely;
                m_UILabel_Debug.pivot = UIWidget.Pivot.Top;
                m_UILabel_Debug.fontSize = 10;
                m_UILabel_Debug.text = "UILabel_DEBUG";
            }
        }
    }

    /// <summary>
    /// InitializeCharacter must run before the status is created, and the status must exist before
    /// resetSkill or any HP query is used. The four slots are filled from fixed skill table IDs.
    /// </summary>
    public void InitializePlayer(int nPlayerIdx, LMHAssetBundleData assetBundleData)
    {
        PlayerIdx = nPlayerIdx;

        m_ShowDebug = true;

        InitializeCharacter(assetBundleData);

        m_CharacterStatus = new LMHCharacterStatus();

        CharacterStatus.InitializePlayer(this);

        m_aSkill = new LMHSkill[4];
        m_aSkill[0] = new LMHSkill();
        m_aSkill[0].InitializeSkill(this, 0, LMHDataTableManager.Instance.SkillTable.GetSkillData(20));
        m_aSkill[1] = new LMHSkill();
        m_aSkill[1].InitializeSkill(this, 1, LMHDataTableManager.Instance.SkillTable.GetSkillData(30));
		m_aSkill[2] = new LMHSkill();
		m_aSkill[2].InitializeSkill(this, 2, LMHDataTableManager.Instance.SkillTable.GetSkillData(40));
        m_aSkill[3] = new LMHSkill();
        m_aSkill[3].InitializeSkill(this, 3, LMHDataTableManager.Instance.SkillTable.GetSkillData(1));
    }

    /// <summary>
    /// Replaces the data of an existing slot; the slot index must already exist in m_aSkill.
    /// </summary>
    public void ChangeSkill( int nSlot , uint uiSkillID )
    {
        m_aSkill[nSlot].ChangeSkillData(LMHDataTableManager.Instance.SkillTable.GetSkillData(uiSkillID));
    }

    /// <summary>
    /// False for every enemy. For players, true when slot 3 holds skill data.
    /// </summary>
    public bool HaveWeaponSkill()
    {
        if (!m_IsPlayer)
            return false;

        return (m_aSkill[3].GetSkillData() != null);
    }

    /// <summary>
    /// Currently returns exactly what HaveWeaponSkill returns.
    /// </summary>
    public bool CanUseWeaponSkill()
    {
        if (HaveWeaponSkill())
            return true;

        return false;
    }

    /// <summary>
    /// Builds the status from the enemy ID, then applies that enemy's scale, element color and
    /// skill list.
    /// </summary>
    public void InitializeEnemy(uint uiEnemyID, LMHAssetBundleData assetBundleData)
    {
        PlayerIdx = 0;

        InitializeCharacter(assetBundleData);

        m_CharacterStatus = new LMHCharacterStatus();
        CharacterStatus.InitializeEnemy(this, uiEnemyID);

        // Example: m_MeterSize 1 with an enemy scale of 1.5 gives a collider radius of 0.75 m and
        // a 1.5x sprite root. GetRadius reads the character transform's scale instead, so it is
        // not affected by this.
        if (CharacterStatus.EnemyData.m_fScale != 1.0f)
        {
            m_CharacterCollider.radius = m_MeterSize * LMHBattle.m_OneMeter * 0.5f * CharacterStatus.EnemyData.m_fScale;
            m_GO_SpriteRoot.transform.localScale = Vector3.one * CharacterStatus.EnemyData.m_fScale;
        }

        // Recolors only when a palette exists and the enemy has an element; the lookup falls back
        // to index 0.
        if (m_ArrayColors.Length > 0)
        {
            if (CharacterStatus.EnemyData.m_COLORTYPE != LMHDataDefine.eElemental.none)
            {
                ChangeCharacterColorType(findArrayColorsIdxFromElemental(CharacterStatus.EnemyData.m_COLORTYPE));
            }
        }

        if (CharacterStatus.EnemyData.m_SKILL.Length > 0)
        {
            m_aSkill = new LMHSkill[CharacterStatus.EnemyData.m_SKILL.Length];

            for (int i = 0; i < CharacterStatus.EnemyData.m_SKILL.Length; i++)
            {
                m_aSkill[i] = new LMHSkill();
                // Slot indices follow the order of the enemy data, which CommandDeath relies on
                // when it searches for the final-spell skill by ID.
                m_aSkill[i].InitializeSkill(this, i, LMHDataTableManager.Instance.SkillTable.GetSkillData(CharacterStatus.EnemyData.m_SKILL[i].m_SkillID));
            }
        }
    }

    /// <summary>
    /// Records the boss flag that CommandDeath checks before calling OnBossDead in boss mode.
    /// </summary>
    public void SetBoss(bool bBoss)
    {
        IsBoss = bBoss;

        if (IsBoss)
        {
            if (!m_ShowDebug)
            {
                m_ShowDebug = true;
                createDebugLabel();
            }
        }
    }

    public void SetSemiBoss(bool bSemiBoss)
    {
        IsSemiBoss = bSemiBoss;

        if (IsSemiBoss)
        {
            if (!m_ShowDebug)
            {
                m_ShowDebug = true;
                createDebugLabel();
            }
        }
    }

    /// <summary>
    /// Maps the element to a palette name; an element not in the switch keeps the "FIRE" default.
    /// It returns the first matching index, or 0 when no entry matches.
    /// </summary>
    int findArrayColorsIdxFromElemental(LMHDataDefine.eElemental elemental)
    {
        string strElementName = "FIRE";

        switch (elemental)
        {
            case LMHDataDefine.eElemental.fire:
                strElementName = "FIRE";
                break;
            case LMHDataDefine.eElemental.earth:
                strElementName = "EARTH";
                break;
            case LMHDataDefine.eElemental.wind:
                strElementName ="WIND";
                break;
            case LMHDataDefine.eElemental.water:
                strElementName = "WATER";
                break;
        }

        for (int i = 0; i < m_ArrayColors.Length; i++)
        {
            if (m_ArrayColors[i].m_TypeName == strElementName)
                return i;
        }

        return 0;
    }

    /// <summary>
    /// Only resets skill and status skill data; nothing is destroyed here.
    /// </summary>
    public void DestroyAllResources()
    {
        resetSkill();
    }

    /// <summary>
    /// Destroys the previous controller before replacing it, then sends the unit to Stun or Wait
    /// and restores the default facing 5.
    /// </summary>
    public void SetController(LMHController controller)
    {
        if (m_Controller != null)
        {
            m_Controller.DestroyController();
        }

        m_Controller = controller;
        CommandWait();

        m_nDirection = 5;
    }

    public LMHController GetController()
    {
        return m_Controller;
    }
    
    /// <summary>
    /// Clearing the targets through their setters also updates the marks. After that it resets
    /// skills, restores full opacity, restarts the regeneration timer and returns to Wait or Stun.
    /// </summary>
    public void ResetCharacter()
    {
        TargetCharacter   = null;
        LastTargetCharacter = null;

        resetSkill();
        setSpriteAlpha(1.0f);
        m_fHpRegenTime = 3.0f;
        CommandWait();
    }

    /// <summary>
    /// Resets each non-null skill slot, then the status skill data; CharacterStatus must already
    /// exist.
    /// </summary>
    void resetSkill()
    {
        if (m_aSkill != null)
        {
            for (int i = 0; i < m_aSkill.Length; i++)
            {
                if (m_aSkill[i] != null)
                {
                    m_aSkill[i].ResetSkill();
                }
            }
        }

        CharacterStatus.ResetSkill();
    }

    public void AddBurstEffect(LMHEffect burst)
    {
        CharacterStatus.AddBurstEffect(burst);
    }

    public void RemoveBurstEffect(LMHEffect burst)
    {
        CharacterStatus.RemoveBurstEffect(burst);
    }

    /// <summary>
    /// The status records the buff first; the icon appears only for players in boss mode.
    /// </summary>
    public void AddBuffEffect(LMHEffect_Buff buff)
    {
        CharacterStatus.AddBuffEffect(buff);

        if (m_IsPlayer)
        {
            if (LMHBattle.Instance.IsInBossMode())
            {
                LMHBattle.Instance.m_BattleUI_Boss.m_BuffIconManager.AddBuffIcon(buff);
            }
        }
    }

    /// <summary>
    /// Updates only the boss-mode icon; the status is left untouched.
    /// </summary>
    public void ResetBuffEffectValue(LMHEffect_Buff buff)
    {
        if (m_IsPlayer)
        {
            if (LMHBattle.Instance.IsInBossMode())
            {
                LMHBattle.Instance.m_BattleUI_Boss.m_BuffIconManager.ResetBuffIcon(buff);
            }
        }
    }

    /// <summary>
    /// Removes the icon before the status drops the buff, mirroring the order used when adding.
    /// </summary>
    public void RemoveBuffEffect(LMHEffect_Buff buff)
    {
        if (m_IsPlayer)
        {
            if (LMHBattle.Instance.IsInBossMode())
            {
                LMHBattle.Instance.m_BattleUI_Boss.m_BuffIconManager.RemoveBuffIcon(buff);
            }
        }

        CharacterStatus.RemoveBuffEffect(buff);
    }

    public LMHEffect_Buff FindBuffEffect(LMHDataDefine.eCondition condition)
    {
        return CharacterStatus.FindBuffEffect(condition);
    }

    /// <summary>
    /// Steps the slot to the next skill in the table after its current ID; the slot must already
    /// hold data.
    /// </summary>
    public void DebugChangeSkill(int nSkillIdx)
    {
        uint uiSkillID = m_aSkill[nSkillIdx].GetSkillData().m_ID;
        m_aSkill[nSkillIdx].ChangeSkillData(LMHDataTableManager.Instance.SkillTable.DebugGetSkillDataNextOf(uiSkillID));
    }

    public bool IsAlive()
    {
        return CharacterStatus.IsAlive();
    }

    public bool IsDead()
    {
        return !CharacterStatus.IsAlive();
    }

    public bool IsMaxHP()
    {
        return CharacterStatus.IsMaxHP();
    }

    /// <summary>
    /// Example: m_MeterSize 1, a one-meter size of 64 and a transform x scale of 2 give 64. Only
    /// the x scale is used.
    /// </summary>
    public float GetRadius()
    {
        return m_MeterSize * LMHBattle.m_OneMeter * 0.5f * transform.localScale.x;
    }

    public void SetSpawnArea( Rect rectArea )
    {
        m_Rect_SpawnArea = rectArea;
    }

    public Rect GetSpawnArea()
    {
        return m_Rect_SpawnArea;
    }

    public void DestroyAfterDie( bool bDestroy )
    {
        m_bDestroyAfterDie = bDestroy;
    }

    public bool GetDestroyAfterDie()
    {
        return m_bDestroyAfterDie;
    }
    
    public LMHCharacterAnimation GetAnimation()
    {
        return m_Animation;
    }

    /// <summary>
    /// A second request for the same type is ignored, so each type keeps its first state object.
    /// </summary>
    void makeCharacterState(LMHCharacterState.eCharacterStateType stateType)
    {
        if (!m_dictCharacterState.ContainsKey(stateType))
        {
            m_dictCharacterState.Add(stateType, LMHCharacterState.MakeCharacterState(this, stateType));
        }
    }

    /// <summary>
    /// The Attack entry must be an LMHCharacterState_Attack; otherwise the cast yields null and the
    /// call throws.
    /// </summary>
    public float GetAttackDelayTime()
    {
        return (m_dictCharacterState[LMHCharacterState.eCharacterStateType.Attack] as LMHCharacterState_Attack).GetAttackDelayTime();
    }

    public void ResetAttackDelayTime()
    {
        (m_dictCharacterState[LMHCharacterState.eCharacterStateType.Attack] as LMHCharacterState_Attack).ResetAttackDelayTime();
    }

    /// <summary>
    /// Indexes at or past the palette length are ignored, and nType must not be negative. Each
    /// tinted layer takes its matching color, and transform.hasChanged is raised afterwards.
    /// </summary>
    public void ChangeCharacterColorType(int nType)
    {
        if (m_ArrayColors.Length <= nType)
            return;

        if (m_SpriteRenderer_Normal != null)
            m_SpriteRenderer_Normal.color = m_ArrayColors[nType].m_ColorNormal;

        if (m_SpriteRenderer_Normal2 != null)
            m_SpriteRenderer_Normal2.color = m_ArrayColors[nType].m_ColorNormal2;
 
        if (m_SpriteRenderer_Screen != null)
            m_SpriteRenderer_Screen.color = m_ArrayColors[nType].m_ColorScreen;

        if (m_SpriteRenderer_Multiply != null)
            m_SpriteRenderer_Multiply.color = m_ArrayColors[nType].m_ColorMultiply;

        if (m_SpriteRenderer_Outline != null)
        {
        }

        transform.hasChanged = true;
    }
    
    /// <summary>
    /// While the active state reports stun, the request is dropped without notice. That covers
    /// every target type, None included. Asking for the current type again ends and restarts it.
    /// </summary>
    protected void setCurrentState(LMHCharacterState.eCharacterStateType stateType)
    {
        if (m_currentCharacterStateType != LMHCharacterState.eCharacterStateType.None)
        {
            if (m_dictCharacterState[m_currentCharacterStateType].IsStun())
                return;
        }

        forceSetCurrentState(stateType);
    }

    /// <summary>
    /// The old state's OnEnd receives the new type and the new state's OnBegin receives the old
    /// one. None has no object, so leaving None skips OnEnd and entering None skips OnBegin.
    /// </summary>
    protected void forceSetCurrentState(LMHCharacterState.eCharacterStateType stateType)
    {
        if(m_currentCharacterStateType != LMHCharacterState.eCharacterStateType.None)
        {
            m_dictCharacterState[m_currentCharacterStateType].OnEnd(stateType);
        }

        LMHCharacterState.eCharacterStateType oldCharacterStateType = m_currentCharacterStateType;
        m_currentCharacterStateType = stateType;

        if (m_currentCharacterStateType != LMHCharacterState.eCharacterStateType.None)
        {
            m_dictCharacterState[m_currentCharacterStateType].OnBegin(oldCharacterStateType);
        }
    }

    public Vector3 GetPosition()
    {
        return transform.localPosition;
    }

    /// <summary>
    /// Forwards to the controller, which must be set.
    /// </summary>
    public void CommandTouch(LMHBattle.eTouchState touchState, Vector3 vecLocalPos)
    {
        m_Controller.CommandTouch(touchState, vecLocalPos);
    }

    /// <summary>
    /// Forced, so it overrides a stun state: a stun buff keeps the unit in Stun, and anything else
    /// puts it in Wait.
    /// </summary>
    public void CommandWait()
    {
        if (CharacterStatus.HaveStunBuff())
            forceSetCurrentState(LMHCharacterState.eCharacterStateType.Stun);
        else
            forceSetCurrentState(LMHCharacterState.eCharacterStateType.Wait);
    }

    /// <summary>
    /// Changes only alpha and keeps each layer's RGB tint. The shadow and outline renderers are
    /// left as they are.
    /// </summary>
    void setSpriteAlpha(float fAlpha)
    {
        Color color;

        if (m_SpriteRenderer_Normal != null)
        {
            color = m_SpriteRenderer_Normal.color;
            color.a = fAlpha;
            m_SpriteRenderer_Normal.color = color;
        }

        if (m_SpriteRenderer_Normal2 != null)
        {
            color = m_SpriteRenderer_Normal2.color;
            color.a = fAlpha;
            m_SpriteRenderer_Normal2.color = color;
        }

        if (m_SpriteRenderer_Multiply != null)
        {
            color = m_SpriteRenderer_Multiply.color;
            color.a = fAlpha;
            m_SpriteRenderer_Multiply.color = color;
        }

        if (m_SpriteRenderer_Screen != null)
        {
            color = m_SpriteRenderer_Screen.color;
            color.a = fAlpha;
            m_SpriteRenderer_Screen.color = color;
        }
    }

    /// <summary>
    /// Half opacity marks the hidden look. Targets are cleared, then a Hide event naming this
    /// character goes to every character's controller.
    /// </summary>
    public void CommandHide()
    {
        setSpriteAlpha(0.5f);
        TargetCharacter = null;
        LastTargetCharacter = null;

        LMHControllerEvent controllerEvent = new LMHControllerEvent();
        controllerEvent.m_ControllerEventType = LMHControllerEvent.eControllerEventType.Hide;
        controllerEvent.m_arg_Character = this;

        LMHBattle.Instance.SendControllerEventToAllCharacters(controllerEvent);
    }

    public void CommandFinishHide()
    {
        setSpriteAlpha(1.0f);
    }

    /// <summary>
    /// Decided by the Hide buff, not by the sprite alpha.
    /// </summary>
    public bool IsInHide()
    {
        return (FindBuffEffect(LMHDataDefine.eCondition.Hide) != null);
    }

    /// <summary>
    /// Goes through setCurrentState, so a stunned unit stays stunned.
    /// </summary>
    public void CommandAttack( LMHCharacter attackTarget)
    {
        setCurrentState(LMHCharacterState.eCharacterStateType.Attack);
    }

    /// <summary>
    /// Only reserves the skill; CommandUseSkill_Shot fires it later. The target is captured now
    /// from LastTargetCharacter, not at firing time.
    /// </summary>
    public void CommandUseSkill(int nSkillIdx)
    {
        m_nReservedSkillIdx = nSkillIdx;
        m_ReservedSkillTarget = LastTargetCharacter;
        setCurrentState(LMHCharacterState.eCharacterStateType.Skill);
    }

    int m_nReservedSkillIdx;
    LMHCharacter m_ReservedSkillTarget;

    /// <summary>
    /// Self-targeted skills always fire on this character. Other skills fire only when the reserved
    /// target is still set. The target is cleared afterwards, but the index is kept.
    /// </summary>
    public void CommandUseSkill_Shot()
    {
        if (m_aSkill[m_nReservedSkillIdx].GetSkillData().m_TARGET == LMHDataDefine.eSkillTarget.Self)
            m_aSkill[m_nReservedSkillIdx].UseSkill(this);
        else if( m_ReservedSkillTarget != null )
            m_aSkill[m_nReservedSkillIdx].UseSkill(m_ReservedSkillTarget);
            
        m_ReservedSkillTarget = null;

    }

    /// <summary>
    /// Slot 3 uses the current target, not the last one, and does nothing when either the skill
    /// data or the target is missing.
    /// </summary>
    public void CommandUseWeaponSkill()
    {
        if (m_aSkill[3].GetSkillData() == null)
            return;

        if (TargetCharacter != null)
        {
            m_aSkill[3].ForceUseSkill(TargetCharacter);
        }

    }

    public bool IsWaitState()
    {
        return m_currentCharacterStateType == LMHCharacterState.eCharacterStateType.Wait;
    }

    public bool IsAttackState()
    {
        return m_currentCharacterStateType == LMHCharacterState.eCharacterStateType.Attack;
    }

    public bool IsSkillState()
    {
        return m_currentCharacterStateType == LMHCharacterState.eCharacterStateType.Skill;
    }

    /// <summary>
    /// Asks the active state object whether it counts as stun, rather than comparing against the
    /// Stun type.
    /// </summary>
    public bool IsInStunState()
    {
        if (m_currentCharacterStateType != LMHCharacterState.eCharacterStateType.None)
        {
            return m_dictCharacterState[m_currentCharacterStateType].IsStun();
        }

        return false;
    }

    /// <summary>
    /// 공격하고 딜레이 있는 Animation 기준
    /// </summary>
    public bool IsAttackStateFinished()
    {
        if (IsAttackState())
        {
            return (m_dictCharacterState[m_currentCharacterStateType] as LMHCharacterState_Attack).IsAttackStateFinished();
        }

        return false;
    }

    /// <summary>
    /// 공격하고 딜레이 있는 Animation 기준
    /// </summary>
    public bool IsShowingAttackAnimation()
    {
        if (IsAttackState())
        {
            return (m_dictCharacterState[m_currentCharacterStateType] as LMHCharacterState_Attack).IsShowingAttackAnimation();
        }

        return false;
    }

    public bool IsDamageState()
    {
        return m_currentCharacterStateType == LMHCharacterState.eCharacterStateType.Damage;
    }

    /// <summary>
    /// The move target is stored even when a stun blocks the switch to Walk.
    /// </summary>
    public void CommandWalkTo(Vector3 vecTarget)
    {
        setCurrentState(LMHCharacterState.eCharacterStateType.Walk);
        m_vec_MoveTarget = vecTarget;
    }
    
    /// <summary>
    /// Dead units are not healed; the heal number appears only in boss mode.
    /// </summary>
    public void CommandHeal(int nHeal)
    {
        if (IsAlive())
        {
            CharacterStatus.AddHP(nHeal);

            if (LMHBattle.Instance.IsInBossMode())
            {
                LMHBattle.Instance.CreateDamageText(this, nHeal, LMHDamageText.eDamageTextType.Heal, LMHDamageText.eDamageReflectResist.None);
            }
        }
    }

    /// <summary>
    /// Dead units ignore damage. HP drops first. Outside boss mode a player cannot die: HP is
    /// raised back to 1. A death ends the method after death handling. Otherwise the unit either
    /// shows a damage animation or switches to Damage, and the controller learns the attacker.
    /// </summary>
    public void CommandDamage(LMHCharacter attackedBy, int nDamage, bool bCritical, LMHDamageText.eDamageReflectResist reflectResist)
    {
        if (IsDead())
            return;

        makeDamageEffect();

        CharacterStatus.AddHP(-nDamage);

        if (LMHBattle.Instance.IsInBossMode())
        {
            LMHBattle.Instance.CreateDamageText(this, nDamage, bCritical ? LMHDamageText.eDamageTextType.DamageCritical : LMHDamageText.eDamageTextType.Damage, reflectResist);
        }
        else if (m_IsPlayer)
            {
                // Example: a player with 5 HP taking 8 damage ends with 1 HP in normal battle,
                // while the same hit in boss mode is lethal.
                if (IsDead())
                {
                    CharacterStatus.SetHP(1);
                }
            }

        if (IsDead())
        {
            CommandDeath();


            if (LMHBattle.Instance.IsInNormalBattleMode())
            {
                // The NPC-death notice and drop go only to a player attacker whose account is not
                // a ghost user.
                if (attackedBy != null && attackedBy.m_IsPlayer)
                {
                    if (PAGameDataManager.instance.GetCurrentAccount().IsGhostUser() == false)
                    {
                        PAGameDataManager.instance.GetCurrentAccount().GetCharacter(attackedBy.PlayerIdx).OnNotifyNpcDeath(); 
                        LMHBattle.Instance.CreateGetItem(this, LMHGetItem.eItemType.Tam, 0);
                    }
                }
            }

            return;
        }

        // The active state may play the damage animation itself. Otherwise Damage is forced, which
        // replaces even a stun state.
        if (m_dictCharacterState[m_currentCharacterStateType].NeedToReceive_ShowDamageAnimation())
        {
            m_dictCharacterState[m_currentCharacterStateType].ShowDamageAnimation();
        }
        else
        {
            forceSetCurrentState(LMHCharacterState.eCharacterStateType.Damage);
        }

        if (m_Controller != null)
        {
            if (attackedBy != null)
            {
                LMHControllerEvent controllerEvent = new LMHControllerEvent();
                controllerEvent.m_ControllerEventType = LMHControllerEvent.eControllerEventType.AttackedBy;
                controllerEvent.m_arg_Character = attackedBy;

                m_Controller.OnControllerEvent( controllerEvent );
            }
        }
    }

    /// <summary>
    /// Enemies with a FinalSpell AI cast the matching skill at their current target with its
    /// cooldown cleared. Boss-mode death callbacks follow. Each pocketed reward is then paid out
    /// and zeroed. Finally HP is set to 0, the character is disabled and Death is forced.
    /// </summary>
    public void CommandDeath()
    {
        if (CharacterStatus.EnemyData != null)
        {
            LMHDataTable_Enemy.LMHEnemyAI lastSpellAI = CharacterStatus.EnemyData.FindAI(LMHDataDefine.eAI.FinalSpell);

            if (lastSpellAI != null)
            {
                if (TargetCharacter != null)
                {
                    for (int i = 0; i < m_aSkill.Length; i++)
                    {
                        // Matches the skill ID against the AI value; the first match fires, and
                        // every slot must hold skill data.
                        if (m_aSkill[i].GetSkillData().m_ID == lastSpellAI.m_Value)
                        {
                            Debug.Log(name + ":FinalSpell USE Skill:" + m_aSkill[i].GetSkillData().m_NAME + " TO " + TargetCharacter.name);
                            m_aSkill[i].ResetCooltime();
                            m_aSkill[i].UseSkill(TargetCharacter);
                            break;
                        }
                    }
                }
            }

            if (LMHBattle.Instance.IsInBossMode())
            {
                if (IsBoss)
                {
                    LMHBattle.Instance.OnBossDead();
                }

                LMHBattle.Instance.m_BattleUI_Boss.OnMonsterDead(m_CharacterName);
            }
        }

        if (Pocket_HuntingPoint > 0)
        {
            PANetwork.Instance.GetBossStageNetwork().AddReward_HuntingPoint(Pocket_HuntingPoint);
            // The cast happens before the division. Example: 250 hunting points add 2 reward
            // icons, and 99 adds 0.
            LMHBattle.Instance.m_BattleUI_Boss.AddRewardTam((int)Pocket_HuntingPoint / 100);
            Pocket_HuntingPoint = 0;
            LMHBattle.Instance.CreateGetItem(this, LMHGetItem.eItemType.Tam, 0);
        }

        if (Pocket_Crystal > 0)
        {
            PANetwork.Instance.GetBossStageNetwork().AddReward_Crystal(Pocket_Crystal);
            LMHBattle.Instance.m_BattleUI_Boss.AddRewardCrystal((int)Pocket_Crystal);
            Pocket_Crystal = 0;
            LMHBattle.Instance.CreateGetItem(this, LMHGetItem.eItemType.Crystal, 0);
        }

        // An instant item is used on the boss-mode player right away. Any other item is reported
        // to the network by its UID and counted in the UI by amount. All three item fields are
        // cleared whether or not the item was found.
        if (Pocket_ItemNameID > 0)
        {
            LMHDataTable_Item.LMHItemData itemData = LMHDataTableManager.Instance.ItemTable.GetItemData(Pocket_ItemNameID);
            if (itemData != null)
            {
                LMHBattle.Instance.CreateGetItem(this, LMHGetItem.eItemType.Item, Pocket_ItemNameID);

                if (itemData.m_InventoryType != LMHDataDefine.eInventoryType.instance)
                {
                    PANetwork.Instance.GetBossStageNetwork().AddReward_Item(Pocket_ItemID);
                    LMHBattle.Instance.m_BattleUI_Boss.AddRewardItem((int)Pocket_ItemAmount);
                }
                else
                {
                    LMHBattle.Instance.GetBossModePlayer().UseInstanceItem(itemData);
                }
                Pocket_ItemID = 0;
                Pocket_ItemNameID = 0;
                Pocket_ItemAmount = 0;
            }
            else
            {
                Pocket_ItemID = 0;
                Pocket_ItemNameID = 0;
                Pocket_ItemAmount = 0;
            }
        }

        if (Pocket_AccountExp > 0)
        {
            PANetwork.Instance.GetBossStageNetwork().AddReward_AccountExp(Pocket_AccountExp);
            Pocket_AccountExp = 0;
        }

        // Set explicitly because CommandDeath can also be called while HP is still above zero.
        CharacterStatus.SetHP(0);

        if (LMHBattle.Instance.IsInBossMode())
        {
            if (!m_IsPlayer)
            {
                // Each enemy death in boss mode adds 0.05 to the fever gauge.
                LMHBattle.Instance.m_BattleUI_Boss.AddFeverGauge(0.05f);
            }
        }

        // Targets are dropped and the Dead event is broadcast before the Death state begins.
        DisableCharacter();

		forceSetCurrentState(LMHCharacterState.eCharacterStateType.Death);

        if (m_IsPlayer)
        {
            if (LMHBattle.Instance.IsInBossMode())
            {
                // Clears the player's status skill data and every buff and debuff icon.
                CharacterStatus.ResetSkill();
                LMHBattle.Instance.m_BattleUI_Boss.m_BuffIconManager.RemoveAllBuffAndDebuffIcons();
            }
        }
    }

    /// <summary>
    /// Only instance-type items apply, and the item's condition is started as a buff on this
    /// character.
    /// </summary>
    public void UseInstanceItem(LMHDataTable_Item.LMHItemData itemData)
    {
        if (itemData == null )
            return;

        if (itemData.m_InventoryType != LMHDataDefine.eInventoryType.instance)
            return;

        LMHSkillInstance_BuffOnly skillInstance = new LMHSkillInstance_BuffOnly();
        skillInstance.StartSkillInstant(this, itemData.GetCondition(), itemData.m_EFFECT_CONDITION);   
    }

    /// <summary>
    /// Clears both targets and the status skill data, then tells every character's controller that
    /// this one died.
    /// </summary>
    public void DisableCharacter()
    {
        TargetCharacter = null;
        LastTargetCharacter = null;
        CharacterStatus.ResetSkill();

        LMHControllerEvent controllerEvent = new LMHControllerEvent();
        controllerEvent.m_ControllerEventType = LMHControllerEvent.eControllerEventType.Dead;
        controllerEvent.m_arg_Character = this;

		LMHBattle.Instance.SendControllerEventToAllCharacters(controllerEvent);
    }

	/// <summary>
	/// Returns false only when an unforced respawn is asked for while the character is on screen. A
	/// boss-mode player skips the screen and destroy checks. When m_bDestroyAfterDie is set, the
	/// character is removed instead and true is returned.
	/// </summary>
	public bool CommandRespawn( bool bForce )
	{
		if( m_IsPlayer == false || LMHBattle.Instance.IsInBossMode() == false )
		{
			if( bForce == false )
			{
				if( LMHBattle.Instance.IsInScreen( GetPosition() ) == true )
				{
					return false;
				}
			}
			
			if( m_bDestroyAfterDie == true )
			{
				// Switching to None ends the active state without beginning another, unless a stun
				// blocks it.
				setCurrentState( LMHCharacterState.eCharacterStateType.None );
				LMHBattle.Instance.DestroyCharacter( this );
				return true;
			}
		}
	
        CharacterStatus.SetHPToMaxHP();

        // Uses setCurrentState, so a unit still in a stun state keeps that state.
        setCurrentState( LMHCharacterState.eCharacterStateType.Wait );

        // A boss-mode player revives in place under a hide buff; everyone else moves to a random
        // spawn position.
        if (m_IsPlayer && LMHBattle.Instance.IsInBossMode())
        {
            makeHideBuff();
        }
        else
        {
            transform.localPosition = LMHBattle.Instance.GetRandomSpawnPos(this, true, null, 0);
        }

        // The controller hears about the respawn only after HP, state and position are set.
        if (GetController() != null)
        {
            LMHControllerEvent controllerEvent = new LMHControllerEvent();
            controllerEvent.m_ControllerEventType = LMHControllerEvent.eControllerEventType.Respawn;
            controllerEvent.m_arg_Character = this;

            GetController().OnControllerEvent(controllerEvent);
        }

		return true; 	
	}

    /// <summary>
    /// The Hide condition is certain to apply, lasts 3 seconds and has a value of 0. It is started
    /// on the battle's boss-mode player, and a visual effect is created at this character.
    /// </summary>
    void makeHideBuff()
    {
        LMHSkillInstance_BuffOnly skillInstance = new LMHSkillInstance_BuffOnly();

        LMHDataDefine.cConditionData cConditionData = new LMHDataDefine.cConditionData();
        cConditionData.m_CONDITION = LMHDataDefine.eCondition.Hide;
        cConditionData.m_CONDITION_PROB = 1.0f;
        cConditionData.m_CONDITION_VALUE = 0.0f;
        cConditionData.m_TIMER = 3.0f;

        skillInstance.StartSkillInstant(LMHBattle.Instance.GetBossModePlayer(), cConditionData, 0);
        

        LMHEffect effect = LMHEffect.CreateEffect(null, 32, this);
    }

    void makeDamageEffect()
    {

    }

    /// <summary>
    /// Only the active state gets the physics-rate tick.
    /// </summary>
    void FixedUpdate()
    {
        if (m_currentCharacterStateType != LMHCharacterState.eCharacterStateType.None)
        {
            m_dictCharacterState[m_currentCharacterStateType].OnFixedTick();
        }
    }

    /// <summary>
    /// Order per frame: every state ticks, with a separate call for the inactive ones; then the
    /// controller; then zero or more fixed animation frames; then each skill with the frame time.
    /// Boss-mode regeneration and the debug text come last.
    /// </summary>
    void Update()
    {
        foreach (var keyValue in m_dictCharacterState)
        {
            if (keyValue.Key == m_currentCharacterStateType)
            {
                keyValue.Value.OnTick();
            }
            else
            {
                keyValue.Value.OnTick_NotCurrentState();
            }
        }
        
        if (m_Controller != null)
        {
            m_Controller.OnTick();
        }

        // The tick manager can report zero frames on a fast frame or several on a slow one; each
        // becomes one UpdateAnimation call.
        int nFrameCount = TickManager.Update(Time.deltaTime);

        for (int i = 0; i < nFrameCount; ++i)
        {
            UpdateAnimation();
        }

        if (m_aSkill != null)
        {
            for (int i = 0; i < m_aSkill.Length; i++)
            {
                if (m_aSkill[i] != null)
                {
                    m_aSkill[i].OnTick(Time.deltaTime);
                }
            }
        }

        if (m_IsPlayer)
        {
            if (LMHBattle.Instance.IsInBossMode())
            {
                if (IsAlive() && !IsMaxHP())
                {
                    m_fHpRegenTime -= Time.deltaTime;

                    if (m_fHpRegenTime <= 0.0f)
                    {
                        // Adding 3 instead of resetting keeps any overshoot. Example: a timer at
                        // -0.1 becomes 2.9. The heal casts the grade before dividing, so grade 12
                        // heals 1 + 2 = 3 HP.
                        m_fHpRegenTime += 3.0f;

                        CommandHeal(1 + (int)PAGameDataManager.instance.GetCurrentAccount().AccountGrade.grade / 5);
                    }
                }
                else
                {
                    // Full, dead or non-boss-mode time restarts the timer, so regeneration waits a
                    // full 3 seconds after HP first drops.
                    m_fHpRegenTime = 3.0f;
                }
            }
        }

        if( m_ShowDebug )
        {
            if( m_UILabel_Debug != null )
            {
                // Reads the controller, so a debug label needs a controller set.
                m_UILabel_Debug.text = string.Format("{0}[{1}]>{2} : {3}",
                                                      CharacterStatus.GetHP() ,
                                                      m_currentCharacterStateType.ToString() ,
                                                      GetController().GetControllername() ,
                                                      GetController().GetControllerStateDebugMsg());
            }
        }
    }

    /// <summary>
    /// Offsets the sprite root by y * (m_fMapAspectRatio - 1), so the sprite is drawn at y scaled
    /// by the aspect ratio while the transform keeps unscaled y. Example: y 100 and ratio 0.5 give
    /// an offset of -50. The root's x and z offsets are set to 0.
    /// </summary>
    void LateUpdate()
    {
        Vector3 vec = Vector3.zero;

        float z = transform.localPosition.y;
        vec.y = -z + z * LMHBattle.m_fMapAspectRatio;

        m_GO_SpriteRoot.transform.localPosition = vec;   
    }

    /// <summary>
    /// Turns the angle to the point, from -180 to 180 degrees, into one of eight 45-degree sectors.
    /// Examples: right at 0 degrees is 3, up at 90 is 1, down at -90 is 5, and left at 180 is 7. A
    /// point at the character's own position gives angle 0, so 3.
    /// </summary>
    public void LookAt(Vector3 vecLookAt)
    {
        Vector3 vecDir = vecLookAt - GetPosition();
        float fDirDeg = Mathf.Atan2(vecDir.y, vecDir.x) * 180 / Mathf.PI;

        if (fDirDeg > 180 - 22.5f)
            m_nDirection = 7;
        else if (fDirDeg > 180 - 67.5f)
            m_nDirection = 0;
        else if (fDirDeg > 180 - 112.5f)
            m_nDirection = 1;
        else if (fDirDeg > 180 - 157.5f)
            m_nDirection = 2;
        else if (fDirDeg > 180 - 202.5f)
            m_nDirection = 3;
        else if (fDirDeg > 180 - 247.5f)
            m_nDirection = 4;
        else if (fDirDeg > 180 - 292.5f)
            m_nDirection = 5;
        else if (fDirDeg > 180 - 337.5f)
            m_nDirection = 6;
        else
            m_nDirection = 7;
    }

    /// <summary>
    /// Advances the shared animation helper, then lets the active state update its own animation.
    /// </summary>
    void UpdateAnimation()
    {
        m_Animation.tickAnimation();

        if (m_currentCharacterStateType != LMHCharacterState.eCharacterStateType.None)
        {
            m_dictCharacterState[m_currentCharacterStateType].UpdateAnimation();
        }
    }

    /// <summary>
    /// Maps the eight directions onto five sprite names and a horizontal flip; any out-of-range
    /// value falls back to the direction-5 result.
    /// </summary>
    public void GetDirectionString(out string strDir, out bool bFlipX)
    {
        switch (m_nDirection)
        {
            case 0: strDir = "R"; bFlipX = true; break;
            case 1: strDir = "B"; bFlipX = false; break;
            case 2: strDir = "R"; bFlipX = false; break;
            case 3: strDir = "BR"; bFlipX = false; break;
            case 4: strDir = "BRF"; bFlipX = false; break;
            case 5: strDir = "BRFF"; bFlipX = false; break;
            case 6: strDir = "BRF"; bFlipX = true; break;
            case 7: strDir = "BR"; bFlipX = true; break;
            default: strDir = "BRFF"; bFlipX = false; break;
        }
    }

    /// <summary>
    /// Each layer takes nDepth * 10 plus 0 to 3. Living units add 1000, which puts them above dead
    /// ones for depths below 100. Example: a living unit at depth 3 gets 1030 to 1033, and its
    /// status sprites get 1035 and 1037. The outline stays at 2000.
    /// </summary>
    public void ISS_ChangeDepth(int nDepth)
    {
        if (IsDead())
        {
            if (m_SpriteRenderer_Normal != null)
            {
                m_SpriteRenderer_Normal.sortingOrder = nDepth * 10 + 0;
            }
            if (m_SpriteRenderer_Normal2 != null)
            {
                m_SpriteRenderer_Normal2.sortingOrder = nDepth * 10 + 1;
            }
            if (m_SpriteRenderer_Multiply != null)
            {
                m_SpriteRenderer_Multiply.sortingOrder = nDepth * 10 + 2;
            }
            if (m_SpriteRenderer_Screen != null)
            {
                m_SpriteRenderer_Screen.sortingOrder = nDepth * 10 + 3;
            }
            if (m_SpriteRenderer_Outline != null)
            {
                m_SpriteRenderer_Outline.sortingOrder = 2000;
            }
        }
        else
        {
            if (m_SpriteRenderer_Normal != null)
            {
                m_SpriteRenderer_Normal.sortingOrder = 1000 + nDepth * 10 + 0;
            }
            if (m_SpriteRenderer_Normal2 != null)
            {
                m_SpriteRenderer_Normal2.sortingOrder = 1000 + nDepth * 10 + 1;
            }
            if (m_SpriteRenderer_Multiply != null)
            {
                m_SpriteRenderer_Multiply.sortingOrder = 1000 + nDepth * 10 + 2;
            }
            if (m_SpriteRenderer_Screen != null)
            {
                m_SpriteRenderer_Screen.sortingOrder = 1000 + nDepth * 10 + 3;
            }
            if (m_SpriteRenderer_Outline != null)
            {
                m_SpriteRenderer_Outline.sortingOrder = 2000;
            }

            CharacterStatus.ChangeSpriteDepth(1000 + nDepth * 10 + 5, 1000 + nDepth * 10 + 7);
        }
    }

    /// <summary>
    /// Orders by local y alone; compareObj must be a MonoBehaviour, or the cast yields null and the
    /// call throws.
    /// </summary>
    public int ISS_CompareSortPositionTo(ILMHSpriteSort compareObj)
    {
        Vector3 vecCurrent = GetPosition();
                
        return vecCurrent.y.CompareTo((compareObj as MonoBehaviour).transform.localPosition.y);
    }

    public LMHBattle.eSpriteType ISS_GetSpriteType()
    {
        return m_IsPlayer ? LMHBattle.eSpriteType.Player : LMHBattle.eSpriteType.Enemy;
    }

    /// <summary>
    /// True for a live unit whose center is within its radius plus fCheckRadius of vecPos.
    /// </summary>
    public bool ISS_IsIn_Bottom(Vector3 vecPos, float fCheckRadius)
    {
        if (IsDead())
            return false;

        if ((vecPos - transform.localPosition).magnitude > (GetRadius() + fCheckRadius))
            return false;

        return true;
    }

    /// <summary>
    /// Like ISS_IsIn_Bottom but with twice the radius, giving a larger hit area.
    /// </summary>
    public bool ISS_IsIn_Body(Vector3 vecPos, float fCheckRadius)
    {
        if (IsDead())
            return false;

        if ((vecPos - transform.localPosition).magnitude > (GetRadius() * 2 + fCheckRadius))
            return false;

        return true;
    }

    public void SetVisibleOutline(bool bVisible)
    {
        // Characters without an outline renderer ignore this.
        if (m_SpriteRenderer_Outline == null)
            return;

        m_SpriteRenderer_Outline.enabled = bVisible;
    }

    // 사운드 //////////////////////////////////////////////////////////////////

    public void PlayAudioClipSound(AudioClip ac)
    {
        // Applies the current battle effects volume before playing, with no probability or null
        // checks.
        m_AudioSource.volume = PASoundManager.Instance.GetBattleFxVol();
        m_AudioSource.PlayOneShot(ac);
    }

    /// <summary>
    /// Silent when the effects volume is 0. When fProb is below 1 the clip plays with that
    /// probability, so 0.5 plays about half the time. If only one clip is set it is used; if both
    /// are set either is picked with even odds.
    /// </summary>
    private void playSound(AudioClip ac1, AudioClip ac2, float fProb)
    {
        if (PASoundManager.Instance.GetBattleFxVol() <= 0.0f)
            return;

        if (fProb < 1.0f)
        {
            if( Random.value > fProb )
                return;
        }

        if (ac1 == null)
        {
            if (ac2 == null)
                return;
        }

        AudioClip audioClip = null;

        if (ac1 != null && ac2 == null)
        {
            audioClip = ac1;
        }
        else if (ac1 == null && ac2 != null)
        {
            audioClip = ac2;
        }
        else
        {
            if (Random.value < 0.5f)
            {
                audioClip = ac1;
            }
            else
            {
                audioClip = ac2;
            }
        }

        m_AudioSource.volume = PASoundManager.Instance.GetBattleFxVol();
        m_AudioSource.PlayOneShot(audioClip);
    }

    public void PlaySound_Attack()
    {
        // The effect sound always plays; the voice line plays about half the time.
        playSound(m_Sound.m_AC_Attack_1, m_Sound.m_AC_Attack_2, 1.0f);
        playSound(m_Sound.m_AC_Attack_Voice_1, m_Sound.m_AC_Attack_Voice_2, 0.5f);
    }

    public void PlaySound_Damage()
    {
        playSound(m_Sound.m_AC_Damage_1, m_Sound.m_AC_Damage_2, 1.0f);
        playSound(m_Sound.m_AC_Damage_Voice_1, m_Sound.m_AC_Damage_Voice_2, 0.5f);
    }

    public void PlaySound_Death()
    {
        playSound(m_Sound.m_AC_Death_1, m_Sound.m_AC_Death_2, 1.0f);
    }
}
