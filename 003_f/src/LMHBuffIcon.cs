/*
 * Animates one status icon through a small state machine: an optional hidden delay, a 0.2 s
 * shrink-and-fade-in, a steady shown state, and a 0.2 s grow-and-fade-out. The fade-out ends by
 * notifying the manager and destroying the object. InitBuffIcon picks the sprite and starts the
 * delay, ResetBuffIcon replays the appear animation, and DisappearBuffIcon starts the fade-out.
 * Update feeds the frame time into onTick. changeState resets the shared timer and runs one tick
 * at once, so a new state shows its first frame immediately.
 */
using UnityEngine;

public class LMHBuffIcon : MonoBehaviour
{
    public enum eBuffIconType
    {
        None,
        Passive,
        Buff,
        Debuff,
    }

    public enum eState
    {
        None,
        AppearDelay,
        Appear,
        Buff,
        Disappear,
    }

    public LMHBuffIconManager          m_BuffIconManage;
    public UISprite                    m_UISprite_BuffIcon;

    public eBuffIconType BuffIconType
    {
        get;
        private set;
    }
    public LMHDataDefine.eCondition ConditionType
    {
        get;
        private set;
    }

    private eState                     m_State;

    private float                      m_fTime;

    //-------------------------------------------------------------------
    public string GetBuffIconSpriteName( eBuffIconType iconType, LMHDataDefine.eCondition conditionType )
    {
        // Besides building the name, this records the icon type and condition on the component it
        // is called on; the manager's lookups and removal read these values back.
        BuffIconType  = iconType;
        ConditionType = conditionType;

        string strSpriteName;
        if( BuffIconType == eBuffIconType.Passive )
        {
            strSpriteName = "Passive_";
        }
        else
        {
            strSpriteName = "BuffDebuff_";
        }

        strSpriteName = strSpriteName + ConditionType.ToString();
        // The name is returned only if a sprite with it exists in the icon's atlas; otherwise an
        // empty string comes back, which the manager treats as no icon to create.
        if( m_UISprite_BuffIcon.atlas.spriteList.Find((UISpriteData obj) =>
           {
               return obj.name == strSpriteName;
           }) != null )
        {
            return strSpriteName;
        }

        return string.Empty;
    }

    public void InitBuffIcon( eBuffIconType iconType, LMHDataDefine.eCondition conditionType, float fAppearDelay )
    {
        string strSpriteName = GetBuffIconSpriteName( iconType, conditionType );
        m_UISprite_BuffIcon.spriteName = strSpriteName;

        this.m_State  = eState.AppearDelay;
        m_fTime       = fAppearDelay;

        // With a delay of zero or less, this first tick moves straight to Appear, so the icon
        // never spends a frame in AppearDelay.
        this.onTick(0f);
    }

    public void ResetBuffIcon()
    {
        changeState( eState.Appear );
    }

    public void DisappearBuffIcon()
    {
        changeState( eState.Disappear );
    }

    private void changeState( eState newState )
    {
        this.m_State = newState;

        // Every state measures its own progress from zero, so the timer is reset on each change.
        m_fTime = 0f;

        this.onTick(0f);
    }

    //-------------------------------------------------------------------
    private void Update()
    {
        onTick( Time.deltaTime );
    }

    private void onTick( float fTime )
    {
        if( m_State == eState.AppearDelay )
        {
            m_fTime = m_fTime - fTime;
            if( m_fTime <= 0f )
            {
                changeState( eState.Appear );

                return;
            }

            m_UISprite_BuffIcon.alpha  = 0f;
        }
        else if( m_State == eState.Appear )
        {
            // Appear lasts 0.2 s (five units per second up to 1); scale falls from 4 toward 2
            // while alpha rises from 0 to 1.
            m_fTime = m_fTime + fTime * 5f;
            if( m_fTime >= 1f )
            {
                changeState( eState.Buff );

                return;
            }

            m_UISprite_BuffIcon.transform.localScale   = Vector3.one * (2f - m_fTime) * 2f;
            m_UISprite_BuffIcon.alpha                  = m_fTime;
        }
        else if( this.m_State == eState.Buff )
        {
            // Once settled, the icon is held at unit scale and full alpha every frame.
            m_UISprite_BuffIcon.transform.localScale   = Vector3.one;
            m_UISprite_BuffIcon.alpha                  = 1f;
        }
        else if( this.m_State == eState.Disappear )
        {
            m_fTime = m_fTime + fTime * 5f;
            if( m_fTime >= 1f )
            {
                // The manager is told before destruction so it drops the icon from its list and
                // stops laying it out.
                m_BuffIconManage.OnBuffIconRemoved(this);

                Destroy(gameObject);

                return;
            }

            // The reverse of Appear: over 0.2 s, scale grows from 2 to 4 and alpha falls from 1 to
            // 0.
            m_UISprite_BuffIcon.transform.localScale   = Vector3.one * (m_fTime + 1f) * 2f;
            m_UISprite_BuffIcon.alpha                  = 1f - m_fTime;
        }
    }
}
