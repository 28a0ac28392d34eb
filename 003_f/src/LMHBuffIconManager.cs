/*
 * Creates, lays out and removes status icons by cloning a hidden template icon. Passive icons are
 * added by condition, and only when the atlas has a matching sprite. Buff and debuff icons are
 * driven by buff effects, whose condition decides the list they go into. Reset and remove requests
 * look up the icon by condition and hand it to the icon's own animation. An icon takes itself out
 * of its list through OnBuffIconRemoved once it has faded out. Every frame, Update gives each
 * listed icon a slot in a row and slides it toward that slot.
 */
using UnityEngine;

public class LMHBuffIconManager : MonoBehaviour
{
    public LMHBuffIcon             m_BuffIcon;

    private System.Collections.Generic.List<LMHBuffIcon>           m_listPassiveBuff                   = new System.Collections.Generic.List<LMHBuffIcon>();
    private System.Collections.Generic.List<LMHBuffIcon>           m_listBuff                          = new System.Collections.Generic.List<LMHBuffIcon>();
    private System.Collections.Generic.List<LMHBuffIcon>           m_listDebuff                        = new System.Collections.Generic.List<LMHBuffIcon>();

    /// <summary>
    /// Horizontal spacing between icon slots; both the layout and the slide speed derive from it.
    /// </summary>
    private Vector3                m_vecPositionGap                    = new Vector3( 36f, 0f, 0f );

    //-------------------------------------------------------------------
    private void Awake()
    {
        // The template stays hidden; its clones therefore start inactive and are switched on
        // explicitly after being placed.
        m_BuffIcon.gameObject.SetActive(false);
    }

    public void ClearIcons()
    {
        foreach( LMHBuffIcon icon in m_listPassiveBuff )
        {
            // Destroy is deferred to the end of the frame, so the lists can still be walked here
            // and then emptied below.
            Destroy( icon.gameObject );
        }
        foreach( LMHBuffIcon icon in m_listBuff )
        {
            Destroy( icon.gameObject );
        }
        foreach( LMHBuffIcon icon in m_listDebuff )
        {
            Destroy( icon.gameObject );
        }

        m_listPassiveBuff.Clear();
        m_listBuff.Clear();
        m_listDebuff.Clear();
    }

    /// <summary>
    /// 패시브 아이콘 추가하기.
    /// </summary>
    /// <param name="conditionType"></param>
    public void AddPassiveBuffIcon( LMHDataDefine.eCondition conditionType )
    {
        // sprite가 없으면 생성할 필요없다.
        string strSpriteName = m_BuffIcon.GetBuffIconSpriteName(LMHBuffIcon.eBuffIconType.Passive, conditionType);
        if( string.IsNullOrEmpty(strSpriteName) )
        {
            return;
        }

        // The clone is parented here at local zero, which movePosition treats as a freshly added
        // icon and snaps to its slot.
        GameObject iconObject = Instantiate(m_BuffIcon.gameObject) as GameObject;

        LMHBuffIcon buffIcon = iconObject.GetComponent<LMHBuffIcon>();
        iconObject.transform.parent        = transform;
        iconObject.transform.localScale    = Vector3.one;
        iconObject.transform.localPosition = Vector3.zero;

        if( buffIcon != null )
        {
            buffIcon.gameObject.SetActive(true);

            // Passive icons appear one after another: the delay is 0.5 s plus 0.1 s per passive
            // icon already listed, so the third one waits 0.7 s.
            buffIcon.InitBuffIcon( LMHBuffIcon.eBuffIconType.Passive, conditionType, 0.5f + m_listPassiveBuff.Count * 0.1f );

            m_listPassiveBuff.Add( buffIcon );
        }
    }

    // buff icon 찾기.
    private LMHBuffIcon.eBuffIconType findBuffType( LMHEffect_Buff buff )
    {
        // Only the listed conditions map to Buff or Debuff; anything else yields None, which the
        // callers below ignore.
        switch(buff.ConditionData.m_CONDITION)
        {
        case LMHDataDefine.eCondition.AttackDamage:
        case LMHDataDefine.eCondition.AttackSpeed:
        case LMHDataDefine.eCondition.CriticalBuff:
        case LMHDataDefine.eCondition.Defense:
        case LMHDataDefine.eCondition.MoveSpeed:
        case LMHDataDefine.eCondition.Speed:
            return LMHBuffIcon.eBuffIconType.Buff;

        case LMHDataDefine.eCondition.AttackDamageDown:
        case LMHDataDefine.eCondition.AttackSpeedDown:
        case LMHDataDefine.eCondition.DefenseDown:
        case LMHDataDefine.eCondition.MoveSpeedDown:
            return LMHBuffIcon.eBuffIconType.Debuff;
        }

        return LMHBuffIcon.eBuffIconType.None;
    }

    /// <summary>
    /// 버프 디버프 추가하기.
    /// </summary>
    /// <param name="buff"></param>
    public void AddBuffIcon( LMHEffect_Buff  buff )
    {
        LMHBuffIcon.eBuffIconType buffType = findBuffType( buff );
        if( buffType == LMHBuffIcon.eBuffIconType.None || buffType == LMHBuffIcon.eBuffIconType.Passive )
        {
            return;
        }

        // Unlike passives, no sprite or duplicate check is made, so one condition can end up with
        // two icons.
        GameObject iconObject = Instantiate(m_BuffIcon.gameObject) as GameObject;

        LMHBuffIcon buffIcon = iconObject.GetComponent<LMHBuffIcon>();
        iconObject.transform.parent        = transform;
        iconObject.transform.localScale    = Vector3.one;
        iconObject.transform.localPosition = Vector3.zero;

        if( buffIcon != null )
        {
            buffIcon.gameObject.SetActive(true);

            // Buffs and debuffs appear at once, with zero delay.
            buffIcon.InitBuffIcon( buffType, buff.ConditionData.m_CONDITION, 0f );

            if( buffType == LMHBuffIcon.eBuffIconType.Buff )
            {
                m_listBuff.Add( buffIcon );
            }
            else
            {
                m_listDebuff.Add( buffIcon );
            }
        }
    }

    /// <summary>
    /// 버프 리셋하기.
    /// </summary>
    /// <param name="buff"></param>
    public void ResetBuffIcon( LMHEffect_Buff buff )
    {
        LMHBuffIcon.eBuffIconType buffType = findBuffType( buff );
        if( buffType == LMHBuffIcon.eBuffIconType.None || buffType == LMHBuffIcon.eBuffIconType.Passive )
        {
            return;
        }

        LMHBuffIcon buffIcon = null;
        if( buffType == LMHBuffIcon.eBuffIconType.Buff )
        {
            // Find returns the first icon with the condition, so only that one replays its appear
            // animation.
            buffIcon = m_listBuff.Find((LMHBuffIcon obj) =>
                {
                    return obj.ConditionType == buff.ConditionData.m_CONDITION;
                });
        }
        else
        {
            buffIcon = m_listDebuff.Find((LMHBuffIcon obj) =>
                {
                    return obj.ConditionType == buff.ConditionData.m_CONDITION;
                });
        }

        if( buffIcon != null )
        {
            buffIcon.ResetBuffIcon();
        }
    }

    /// <summary>
    /// 버프디버프 제거하기.
    /// </summary>
    /// <param name="buff"></param>
    public void RemoveBuffIcon( LMHEffect_Buff buff )
    {
        LMHBuffIcon.eBuffIconType buffType = findBuffType( buff );
        if( buffType == LMHBuffIcon.eBuffIconType.None || buffType == LMHBuffIcon.eBuffIconType.Passive )
        {
            return;
        }

        LMHBuffIcon buffIcon = null;
        if( buffType == LMHBuffIcon.eBuffIconType.Buff )
        {
            // The icon only starts its fade here; it stays in the list, still holding its slot,
            // until its Disappear state finishes and calls OnBuffIconRemoved.
            buffIcon = m_listBuff.Find((LMHBuffIcon obj) =>
                {
                    return obj.ConditionType == buff.ConditionData.m_CONDITION;
                });

            // Find returns null when no icon has this condition, and the call is skipped then.
            if( buffIcon != null )
            {
                buffIcon.DisappearBuffIcon();
            }
        }
        else
        {
            buffIcon = m_listDebuff.Find((LMHBuffIcon obj) =>
                {
                    return obj.ConditionType == buff.ConditionData.m_CONDITION;
                });

            if( buffIcon != null )
            {
                buffIcon.DisappearBuffIcon();
            }
        }
    }

    public void RemoveAllBuffAndDebuffIcons()
    {
        // Each icon fades out on its own and later removes itself through OnBuffIconRemoved;
        // passive icons are left in place.
        foreach( LMHBuffIcon icon in m_listBuff )
        {
            icon.DisappearBuffIcon();
        }
        foreach( LMHBuffIcon icon in m_listDebuff )
        {
            icon.DisappearBuffIcon();
        }
    }

    public void OnBuffIconRemoved( LMHBuffIcon buffIcon )
    {
        // Called by an icon at the end of its disappear animation; the type recorded on the icon
        // picks the list it is removed from.
        if( buffIcon.BuffIconType == LMHBuffIcon.eBuffIconType.Buff )
        {
            m_listBuff.Remove( buffIcon );
        }
        else if( buffIcon.BuffIconType == LMHBuffIcon.eBuffIconType.Debuff )
        {
            m_listDebuff.Remove( buffIcon );
        }
    }

    //-------------------------------------------------------------------
    private void Update()
    {
        // 갱신하기.
        // 하나씩 이동시키기.
        float fDeltaTime = Time.deltaTime;

        // Slots run leftward from the origin: passives first, then buffs, then debuffs, each one
        // gap further. For example, with two passives and one buff, the buff's target is x = -72.
        Vector3 vecTargetPos = Vector3.zero;

        foreach( LMHBuffIcon icon in m_listPassiveBuff )
        {
            movePosition( icon, vecTargetPos, fDeltaTime );

            vecTargetPos     = vecTargetPos - m_vecPositionGap;
        }
        foreach( LMHBuffIcon icon in m_listBuff )
        {
            movePosition( icon, vecTargetPos, fDeltaTime );

            vecTargetPos     = vecTargetPos - m_vecPositionGap;
        }
        foreach( LMHBuffIcon icon in m_listDebuff )
        {
            movePosition( icon, vecTargetPos, fDeltaTime );

            vecTargetPos     = vecTargetPos - m_vecPositionGap;
        }
    }

    private void movePosition( LMHBuffIcon buffIcon, Vector3 vecTargetPos, float fDeltaTime )
    {
        Vector3 vecCurrentPosition = buffIcon.transform.localPosition;

        // 처음
        if( vecCurrentPosition == Vector3.zero )
        {
            buffIcon.transform.localPosition = vecTargetPos;

            return;
        }

        // This exact comparison can succeed because arrival below sets the position to the target
        // itself.
        if( vecCurrentPosition == vecTargetPos )
        {
            return;
        }

        // The icon slides toward its target at ten gaps per second (360 units/s) and is clamped
        // onto the target once it reaches or passes it, so it never overshoots.
        if( vecCurrentPosition.x > vecTargetPos.x )
        {
            vecCurrentPosition.x = vecCurrentPosition.x - m_vecPositionGap.x * 10f * fDeltaTime;
            if( vecCurrentPosition.x <= vecTargetPos.x )
            {
                vecCurrentPosition = vecTargetPos;
            }
        }
        else
        {
            vecCurrentPosition.x = vecCurrentPosition.x + m_vecPositionGap.x * 10f * fDeltaTime;
            if( vecCurrentPosition.x >= vecTargetPos.x )
            {
                vecCurrentPosition = vecTargetPos;
            }
        }

        buffIcon.transform.localPosition = vecCurrentPosition;
    }
}
