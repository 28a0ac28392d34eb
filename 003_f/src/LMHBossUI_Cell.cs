using static LMHGameData_Event;
using System.Collections.Generic;
using UnityEngine;
using Aspect = f;

/// <summary>
/// One row of the boss stage list; shows a stage's name, element, trait, reward and entry cost, and
/// listens for boss stage events that lower the mana cost. Guest accounts never subscribe to events
/// and see an attempt count instead of mana.
/// </summary>
public class LMHBossUI_Cell : LMUIWrapList_Molecule, LMHIEventObserver
{
    public UILabel m_Label_BossName;
    public UILabel m_Label_BossStatInfo;                            // 몬스터 특성((속성, 전략적 특징, 타입, 난이도))들
    public UISprite[] m_Sprite_Bg;
    public UISprite m_Sprite_BossFrame;
    public UISprite m_Sprite_Boss;                          //몬스터 일러스트
    public UISprite m_Sprite_FrameBg;                       // 프레임 배경
    public UILabel m_Label_Basic_MpUI_NeededMP;
    public UILabel m_Label_Reward;
    public UISprite m_Sprite_RewardIcon;
    public UILabel m_Label_NeededChanceForGhostUser;  // UI that shown for ghost user
    public UISprite m_Sprite_Property;
    public UISprite m_Sprite_Feature;
    public GameObject m_GO_ModeMP;
    public GameObject m_GO_ModeGhost;
    public UILabel m_Label_NeededSoul;
    public UILabel m_Label_MpDesc;

    private dranotra.BossStageInfo m_stageInfo;                //< 필요한 골드, 필요한 마나, 몬스터 종류, 몬스터 레벨, 골드 가중치, 경험치 가중치, unique_id, 커닝 상태, 보상, 스테이지 타입(일반,퀘스트,난이도), 보스사진

    // 그 외 사용되는 설정값들 
    private UITweener m_uiTweening;                       // 보스 클리어 애니메이션을 위한 Tweener
    private bool m_selectable;                            // 마나가 모자른 선택하려는 스테이지의 보스를 선택할 수 없도록 막기

    public GameObject m_GO_BasicMpUI;
    public GameObject m_GO_Event_MpUI;
    public GameObject m_GO_2DSpriteEvent;
    public UILabel m_Label_EventMpUI_BasicNeededMp;
    public UILabel m_Label_EventMpUI_EventNeededMp;

    bool m_isEvent = false;
    List<BossStageData> m_eventDataList = new List<BossStageData>();
    /// <summary>
    /// Both stay UNDEFINED_MANA_POINT until an active boss stage event supplies values for this
    /// stage's mode and id.
    /// </summary>
    ulong m_originManaPoint = BossStageData.UNDEFINED_MANA_POINT;
    ulong m_eventManaPoint = BossStageData.UNDEFINED_MANA_POINT;
    Color m_colorOriginMp = new Color32(63, 37, 19, 0xAA);
    Color m_colorEventMp = new Color32(22, 17, 156, 0xFF);

    /// <summary>
    /// Mana is stored scaled up and shown divided by this, so a required_mana_point of 250000 is
    /// shown as 25; the integer division drops any remainder.
    /// </summary>
    static ulong MP_DISPLAY_DENOMINATOR = 10000;

    /// <summary>
    /// Only Start and End for BOSS_STAGE are handled, and only for non-guest accounts; End of an event
    /// that covers this stage puts back its own cost and layout. Update changes nothing.
    /// </summary>
    void LMHIEventObserver.Receive(LMHEventScheduler.State state, Contents contents, List<EventData> dataList)
    {
        switch (state)
        {
            case LMHEventScheduler.State.Start:
                if(contents == Contents.BOSS_STAGE)
                {
                    if (false == PAGameDataManager.instance.GetCurrentAccount().IsGhostUser())
                    {
                        // An event with no entry for this stage's mode and id leaves the stage as
                        // it is.
                        if (false == setEventDataForThisStage(dataList))
                            break;

                        m_isEvent = true;

                        m_GO_2DSpriteEvent.SetActive(true);

                        // Original and event costs must be read before the stage's required mana
                        // is overwritten, because the overwrite takes its value from the event
                        // cost.
                        updateBasicManaPoint();
                        updateEventManaPoint();

                        // This writes into the shared BossStageInfo object, so anything else
                        // reading required_mana_point, including the list's affordability check,
                        // sees the event cost until the event ends.
                        updateNeededManaPointToEventPoint();
                        updatetMpUIGroupToEventUI();
                    }
                }
                break;
            case LMHEventScheduler.State.Update:
                break;
            case LMHEventScheduler.State.End:
                if (contents == Contents.BOSS_STAGE && m_isEvent)
                {
                    // Only an ended event with an entry for this stage's mode and id puts it back.
                    if (false == setEventDataForThisStage(dataList))
                        break;

                    m_isEvent = false;
                    m_GO_2DSpriteEvent.SetActive(false);
                    updateNeededManaPointToBasicPoint();
                    updateMpUIGroupToBasicUI();
                }
                break;
            default:
                break;
        }
    }

    #region properties
    public dranotra.BossStageInfo BossStageInfo
    {
        get { return m_stageInfo; }
    }

    public bool Selectable
    {
        get { return m_selectable; }
    }
    #endregion

    #region UIWrapList Molecule
    /// <summary>
    /// Called by the wrap list when this row is recycled for a new index; realIdx must be a valid
    /// index into the owner's StageInfoList.
    /// </summary>
    public override void Initialize(LMUIWrapList owner, int realIdx)
    {
        base.Initialize(owner, realIdx);

        LMHBossUI_List bossStageList = owner.gameObject.GetComponent<LMHBossUI_List>();

        if (bossStageList != null)
            Initialize(bossStageList.StageInfoList[realIdx]);
    }

    /// <summary>
    /// A null stage leaves the row as it was, including its active state and any earlier stage.
    /// </summary>
    public void Initialize(dranotra.BossStageInfo bossStageInfo)
    {
        if (null == bossStageInfo)
            return;

        gameObject.SetActive(true);
        m_stageInfo = bossStageInfo;

        if (false == PAGameDataManager.instance.GetCurrentAccount().IsGhostUser())
        {
            // Event state is reset before subscribing so a recycled row does not keep a previous
            // stage's event costs. RequestNotify may call Receive at once, which needs m_stageInfo
            // already set.
            initEventDatas(); // 이벤트 받아올 준비

            bool bAttach_isSuccess = LMHEventScheduler.GetInstance().AttachToSubject(this);
            LMHEventScheduler.GetInstance().RequestNotify(this);

            Debug.Log(Aspect.PartitionEditor.OpenAspect(24430)+" "+m_stageInfo.boss_monster_id);
        }

        // Runs after any event notification so m_isEvent picks the event or basic mana layout.
        setBossInfo();
    }

    private void initEventDatas()
    {
        m_eventDataList.Clear();
        m_isEvent = false;
        m_originManaPoint = BossStageData.UNDEFINED_MANA_POINT;
        m_eventManaPoint = BossStageData.UNDEFINED_MANA_POINT;
    }

    /// <summary>
    /// Subscription is only made for non-guest accounts, so only those detach here.
    /// </summary>
    public override void ClearMolecule()
    {
        if (false == PAGameDataManager.instance.GetCurrentAccount().IsGhostUser())
        {
            LMHEventScheduler.GetInstance().DetachFromSubject(this);
            Debug.Log(Aspect.PartitionEditor.OpenAspect(24525));
        }

        m_stageInfo = null;
    }
    #endregion

    /// <summary>
    /// bEnable is the stage's own unlock flag and bEnoughMana whether the player can pay; for
    /// guests the second flag means an attempt count is left. Colours are reapplied in full on
    /// every call because the list calls this every frame.
    /// </summary>
    public void SetEnable(bool bEnable, bool bEnoughMana)
    {
        // Selectable follows only bEnable, so a stage the player cannot afford can still be
        // picked.
        m_selectable = bEnable;

        if (bEnable)
        {
            m_Sprite_Bg[0].color = new Color32(255, 255, 255, 0xFF);
            m_Sprite_Bg[1].color = new Color32(255, 255, 255, 0xFF);
            m_Sprite_Bg[2].color = new Color32(255, 255, 255, 0xFF);
            m_Sprite_Bg[3].color = new Color32(255, 255, 255, 0xFF);
            m_Label_BossName.color = new Color32(255, 255, 255, 255);
            m_Sprite_BossFrame.color = new Color32(255, 255, 255, 255);
            m_Label_Reward.color = new Color32(45, 16, 0, 255);
            m_Sprite_RewardIcon.color = new Color32(255, 255, 255, 255);

            if (m_GO_ModeMP.activeSelf)
            {
                m_GO_ModeMP.GetComponent<UISprite>().color = new Color32(255, 255, 255, 0xFF);

                if (true == bEnoughMana)
                {
                    m_Label_Basic_MpUI_NeededMP.color = new Color32(65, 37, 19, 0xFF);
                    if (m_isEvent)
                    {
                        m_Label_EventMpUI_BasicNeededMp.color = m_colorOriginMp;
                        m_Label_EventMpUI_EventNeededMp.color = m_colorEventMp;
                    }

                    m_Label_MpDesc.gameObject.SetActive(false);
                    // The cost block sits at y 7 when affordable and moves up to y 17 to make room
                    // for the shortage message below it.
                    m_GO_ModeMP.transform.localPosition = new Vector3(m_GO_ModeMP.transform.localPosition.x, 7.0f, m_GO_ModeMP.transform.localPosition.z);
                }
                else
                {
                    m_Label_Basic_MpUI_NeededMP.color = new Color32(0xFF, 0, 0, 0xFF);
                    if (m_isEvent)
                    {
                        m_Label_EventMpUI_BasicNeededMp.color = new Color32(0xFF, 0, 0, 0xFF);
                        m_Label_EventMpUI_EventNeededMp.color = new Color32(0xFF, 0, 0, 0xFF);
                    }

                    m_Label_MpDesc.gameObject.SetActive(true);
                    m_Label_MpDesc.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, Aspect.PartitionEditor.OpenAspect(24620));
                    m_GO_ModeMP.transform.localPosition = new Vector3(m_GO_ModeMP.transform.localPosition.x, 17.0f, m_GO_ModeMP.transform.localPosition.z);
                }
            }
            if (m_GO_ModeGhost.activeSelf)
            {
                m_GO_ModeGhost.GetComponent<UISprite>().color = new Color32(255, 255, 255, 0xFF);

                if (bEnoughMana)
                {
                    m_Label_NeededSoul.color = new Color32(65, 37, 19, 0xFF);
                    m_Label_MpDesc.gameObject.SetActive(false);
                    m_GO_ModeGhost.transform.localPosition = new Vector3(m_GO_ModeGhost.transform.localPosition.x, 7.0f, m_GO_ModeGhost.transform.localPosition.z);
                }
                else
                {
                    m_Label_NeededSoul.color = new Color32(0xFF, 0, 0, 0xFF);
                    m_Label_MpDesc.gameObject.SetActive(true);
                    m_Label_MpDesc.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, Aspect.PartitionEditor.OpenAspect(24667));
                    m_GO_ModeGhost.transform.localPosition = new Vector3(m_GO_ModeGhost.transform.localPosition.x, 17.0f, m_GO_ModeGhost.transform.localPosition.z);
                }
            }
        }
        else
        {
            m_Sprite_Bg[0].color = new Color32(64, 64, 64, 0xFF);
            m_Sprite_Bg[1].color = new Color32(64, 64, 64, 0xFF);
            m_Sprite_Bg[2].color = new Color32(142, 142, 142, 0xFF);
            m_Sprite_Bg[3].color = new Color32(142, 142, 142, 0xFF);
            m_Label_BossName.color = new Color32(0, 0, 0, 135);
            m_Sprite_BossFrame.color = new Color32(255, 255, 255, 0x9B);

            m_Label_Reward.color = new Color32(0, 0, 0, 135);
            m_Sprite_RewardIcon.color = new Color32(255, 255, 255, 100);

            if (m_GO_ModeMP.activeSelf)
            {
                m_GO_ModeMP.GetComponent<UISprite>().color = new Color32(255, 255, 255, 100);

                m_Label_Basic_MpUI_NeededMP.color = new Color32(0, 0, 0, 255);
                if (m_isEvent)
                {
                    m_Label_EventMpUI_BasicNeededMp.color = new Color32(0, 0, 0, 255);
                    m_Label_EventMpUI_EventNeededMp.color = new Color32(0, 0, 0, 255);
                }

                m_Label_MpDesc.gameObject.SetActive(false);
            }
            if (m_GO_ModeGhost.activeSelf)
            {
                m_GO_ModeGhost.GetComponent<UISprite>().color = new Color32(255, 255, 255, 100);
                m_Label_NeededSoul.color = new Color32(0, 0, 0, 255);
                m_Label_MpDesc.gameObject.SetActive(false);
            }
        }
    }

    private void setBossInfo()
    {
        // Normal uses this default text; any level outside the three cases keeps it and also keeps
        // the frame colour left by the previous stage on a recycled row.
        string strBossStageDifficulty = Aspect.PartitionEditor.OpenAspect(24718);
        switch (m_stageInfo.boss_stage_level)
        {
            case dranotra.BossStageInfo.eBossStageLevel.EASY:
                {
                    m_Sprite_FrameBg.color = new Color32(255, 255, 255, 255);
                }
                break;

            case dranotra.BossStageInfo.eBossStageLevel.NORMAL:
                {
                    strBossStageDifficulty = Aspect.PartitionEditor.OpenAspect(24735);
                    m_Sprite_FrameBg.color = new Color32(12, 130, 45, 255);
                }
                break;

            case dranotra.BossStageInfo.eBossStageLevel.HARD:
                {
                    strBossStageDifficulty = Aspect.PartitionEditor.OpenAspect(24752);
                    m_Sprite_FrameBg.color = new Color32(221, 14, 13, 255);
                }
                break;
        }

        m_Label_BossName.text = string.Format(Aspect.PartitionEditor.OpenAspect(24769), strBossStageDifficulty, LMHDataTableManager.Instance.EnemyTable.GetEnemyNameText(m_stageInfo.boss_monster_id));
        // Shows the cost as stored at this point, which is the event cost if an event has already
        // overwritten it.
        m_Label_Basic_MpUI_NeededMP.text = string.Format(Aspect.PartitionEditor.OpenAspect(18957), m_stageInfo.required_mana_point / MP_DISPLAY_DENOMINATOR);

        // 보스 일러스트
        m_Sprite_Boss.spriteName = LMHDataTableManager.Instance.EnemyTable.GetEnemyData(m_stageInfo.boss_monster_id).m_ICONNAME;

        // IF 속성이 존재한다면
        if (m_Sprite_Property != null)
        {
            LMHDataDefine.eElemental monEleProperty = LMHDataTableManager.Instance.EnemyTable.GetEnemyProperty(m_stageInfo.boss_monster_id);

            switch (monEleProperty)
            {
                // Elements without an icon, and any unlisted value, hide the element sprite.
                default:
                    {
                        m_Sprite_Property.gameObject.SetActive(false);
                    }
                    break;

                case LMHDataDefine.eElemental.fire:
                    {
                        m_Sprite_Property.gameObject.SetActive(true);
                        m_Sprite_Property.spriteName = Aspect.PartitionEditor.OpenAspect(24788);
                    }
                    break;

                case LMHDataDefine.eElemental.water:
                    {
                        m_Sprite_Property.gameObject.SetActive(true);
                        m_Sprite_Property.spriteName = Aspect.PartitionEditor.OpenAspect(24803);
                    }
                    break;

                case LMHDataDefine.eElemental.wind:
                    {
                        m_Sprite_Property.gameObject.SetActive(true);
                        m_Sprite_Property.spriteName = Aspect.PartitionEditor.OpenAspect(24818);
                    }
                    break;

                case LMHDataDefine.eElemental.earth:
                    {
                        m_Sprite_Property.gameObject.SetActive(true);
                        m_Sprite_Property.spriteName = Aspect.PartitionEditor.OpenAspect(24833);
                    }
                    break;
            }
        }

        // IF 특징 아이콘이 존재한다면
        if (m_Sprite_Feature != null)
        {
            LMHDataDefine.eAttribute monAttriType = LMHDataTableManager.Instance.EnemyTable.GetEnemyAttribute(m_stageInfo.boss_monster_id);

            switch (monAttriType)
            {
                default:
                    {
                        m_Sprite_Feature.gameObject.SetActive(false);
                    }
                    break;
                case LMHDataDefine.eAttribute.strong_attack:
                    {
                        m_Sprite_Feature.gameObject.SetActive(true);
                        m_Sprite_Feature.spriteName = Aspect.PartitionEditor.OpenAspect(24848);
                    }
                    break;

                case LMHDataDefine.eAttribute.strong_defense:
                    {
                        m_Sprite_Feature.gameObject.SetActive(true);
                        m_Sprite_Feature.spriteName = Aspect.PartitionEditor.OpenAspect(24869);
                    }
                    break;

                case LMHDataDefine.eAttribute.physical_immune:
                    {
                        m_Sprite_Feature.gameObject.SetActive(true);
                        m_Sprite_Feature.spriteName = Aspect.PartitionEditor.OpenAspect(24890);
                    }
                    break;
            }
        }

        // 보상
        switch (m_stageInfo.main_rewad)
        {
#if false // eBossStageMainReward has no reward of this meaning
            case dranotra.BossStageInfo.eBossStageMainReward.item:
                {
                    m_Sprite_RewardIcon.gameObject.SetActive(false);
                }
                break;
#endif

            // Gold uses a 50 by 50 icon and the other icon rewards 40 by 40. Item rewards hide the
            // icon; unlisted reward types leave the previous row's icon showing.
#if false // eBossStageMainReward has no rewards of these meanings
            case dranotra.BossStageInfo.eBossStageMainReward.comf:
                {
                    m_Sprite_RewardIcon.gameObject.SetActive(true);
                    m_Sprite_RewardIcon.spriteName = Aspect.PartitionEditor.OpenAspect(18404);
                    m_Sprite_RewardIcon.width = 40;
                    m_Sprite_RewardIcon.height = 40;
                }
                break;

            case dranotra.BossStageInfo.eBossStageMainReward.potion:
                {
                    m_Sprite_RewardIcon.gameObject.SetActive(true);
                    m_Sprite_RewardIcon.spriteName = Aspect.PartitionEditor.OpenAspect(18513);
                    m_Sprite_RewardIcon.width = 40;
                    m_Sprite_RewardIcon.height = 40;
                }
                break;

            case dranotra.BossStageInfo.eBossStageMainReward.hasuir:
                {
                    m_Sprite_RewardIcon.gameObject.SetActive(true);
                    m_Sprite_RewardIcon.spriteName = Aspect.PartitionEditor.OpenAspect(24911);
                    m_Sprite_RewardIcon.width = 40;
                    m_Sprite_RewardIcon.height = 40;
                }
                break;
#endif

            case dranotra.BossStageInfo.eBossStageMainReward.WEAPON:
                {
                    m_Sprite_RewardIcon.gameObject.SetActive(true);
                    m_Sprite_RewardIcon.spriteName = Aspect.PartitionEditor.OpenAspect(24954);
                    m_Sprite_RewardIcon.width = 40;
                    m_Sprite_RewardIcon.height = 40;
                }
                break;

            case dranotra.BossStageInfo.eBossStageMainReward.CRYSTAL:
                {
                    m_Sprite_RewardIcon.gameObject.SetActive(true);
                    m_Sprite_RewardIcon.spriteName = Aspect.PartitionEditor.OpenAspect(18755);
                    m_Sprite_RewardIcon.width = 50;
                    m_Sprite_RewardIcon.height = 50;
                }
                break;
        }

        if (false == PAGameDataManager.instance.GetCurrentAccount().IsGhostUser())
        {
            m_GO_ModeMP.SetActive(true);
            m_GO_ModeGhost.SetActive(false);

            // The event cost labels are only filled in from Receive; here only the group is
            // switched.
            if (m_isEvent)
            {
                showEventMpUI();
            }
            else
            {
                m_GO_2DSpriteEvent.SetActive(false);
                showBasicMpUI();
            }
        }
        else
        {
            m_GO_ModeMP.SetActive(false);
            m_GO_ModeGhost.SetActive(true);

            m_GO_BasicMpUI.SetActive(false);
            m_GO_Event_MpUI.SetActive(false);

            m_Label_NeededChanceForGhostUser.text = Aspect.PartitionEditor.OpenAspect(5787);  // 도전시 소모되는 횟수
        }
    }

    #region update mana point

    void initManaPoints()
    {
        m_eventManaPoint = BossStageData.UNDEFINED_MANA_POINT;
        m_originManaPoint = BossStageData.UNDEFINED_MANA_POINT;
    }

    void updateMpUIGroupToBasicUI()
    {
        showBasicMpUI();

        if (null != m_stageInfo)
            m_Label_Basic_MpUI_NeededMP.text = string.Format(Aspect.PartitionEditor.OpenAspect(18957), m_stageInfo.required_mana_point / MP_DISPLAY_DENOMINATOR);
    }

    void showBasicMpUI()
    {
        m_GO_BasicMpUI.gameObject.SetActive(true);
        m_GO_Event_MpUI.gameObject.SetActive(false);
    }

    void updatetMpUIGroupToEventUI()
    {
        showEventMpUI();

        m_Label_EventMpUI_BasicNeededMp.text = string.Format(Aspect.PartitionEditor.OpenAspect(24991), m_originManaPoint / MP_DISPLAY_DENOMINATOR);
        m_Label_EventMpUI_EventNeededMp.text = string.Format(Aspect.PartitionEditor.OpenAspect(18957), m_eventManaPoint / MP_DISPLAY_DENOMINATOR);
    }

    void showEventMpUI()
    {
        m_GO_Event_MpUI.gameObject.SetActive(true);
        m_GO_BasicMpUI.gameObject.SetActive(false);
    }

    #endregion

    #region EventData
    void addEventData(EventData data)
    {
        BossStageData eventData = data as BossStageData;
        if (null != eventData)
            m_eventDataList.Add(eventData);
    }

    void clearEventData()
    {
        m_eventDataList.Clear();
    }

    /// <summary>
    /// The list is rebuilt from this notification alone, so a repeated Start does not stack entries
    /// from an earlier one; true when it has an entry for this stage's mode and id.
    /// </summary>
    bool setEventDataForThisStage(List<EventData> dataList)
    {
        clearEventData();

        foreach (EventData data in dataList)
            addEventData(data);

        return BossStageData.UNDEFINED_MANA_POINT != findEventManaFromEventList(convertToEventStageMode(m_stageInfo.boss_stage_level), m_stageInfo.boss_stage_id);
    }

    /// <summary>
    /// The stage's level becomes the event mode, and the first event entry with that mode decides
    /// the cost; later entries for the same mode are ignored.
    /// </summary>
    void updateBasicManaPoint()
    {
        if (null == m_stageInfo)
        {
            return;
        }

        m_originManaPoint = findOriginManaFromEventList(convertToEventStageMode(m_stageInfo.boss_stage_level), m_stageInfo.boss_stage_id);
    }

    void updateEventManaPoint()
    {
        if (null == m_stageInfo)
        {
            return;
        }

        m_eventManaPoint = findEventManaFromEventList(convertToEventStageMode(m_stageInfo.boss_stage_level), m_stageInfo.boss_stage_id);
    }

    void updateNeededManaPointToEventPoint()
    {
        if (null == m_stageInfo)
        {
            return;
        }

        m_stageInfo.required_mana_point = findEventManaPoint();
    }

    void updateNeededManaPointToBasicPoint()
    {
        if (null == m_stageInfo)
        {
            return;
        }

        m_stageInfo.required_mana_point = findBasicManaPoint();
    }

    /// <summary>
    /// A cost of UNDEFINED_MANA_POINT is looked up again once; if still missing, the undefined
    /// value is returned.
    /// </summary>
    ulong findBasicManaPoint()
    {
        if (m_originManaPoint == BossStageData.UNDEFINED_MANA_POINT)
        {
            updateBasicManaPoint();
            return m_originManaPoint;
        }

        return m_originManaPoint;
    }

    ulong findEventManaPoint()
    {
        if (m_eventManaPoint == BossStageData.UNDEFINED_MANA_POINT)
        {
            updateEventManaPoint();
            return m_eventManaPoint;
        }

        return m_eventManaPoint;

    }

    ulong findOriginManaFromEventList(dranotra.BossStageEvent.eStageMode mode, uint bossStageID)
    {
        foreach (BossStageData data in m_eventDataList)
        {
            if (data.Mode == mode)
                return data.FindOriginMana(bossStageID);
        }

        return BossStageData.UNDEFINED_MANA_POINT;
    }

    ulong findEventManaFromEventList(dranotra.BossStageEvent.eStageMode mode, uint bossStageID)
    {
        foreach (BossStageData data in m_eventDataList)
        {
            if (data.Mode == mode)
                return data.FindEventMana(bossStageID);
        }

        return BossStageData.UNDEFINED_MANA_POINT;
    }

    /// <summary>
    /// Unlisted levels become NONE, which only matches an event entry whose mode is NONE.
    /// </summary>
    dranotra.BossStageEvent.eStageMode convertToEventStageMode(dranotra.BossStageInfo.eBossStageLevel level)
    {
        switch (level)
        {
            case dranotra.BossStageInfo.eBossStageLevel.EASY:
                return dranotra.BossStageEvent.eStageMode.normal;

            case dranotra.BossStageInfo.eBossStageLevel.NORMAL:
                return dranotra.BossStageEvent.eStageMode.intermediate;

            case dranotra.BossStageInfo.eBossStageLevel.HARD:
                return dranotra.BossStageEvent.eStageMode.hard;

            default:
                return dranotra.BossStageEvent.eStageMode.NONE;
        }
    }
    #endregion
}
