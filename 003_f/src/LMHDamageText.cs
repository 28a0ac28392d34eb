/*
 * Shows a floating number built from digit sprites, colored by damage type, with optional reflect
 * or resist markers. StartDamageText attaches it to a parent, fills the digit renderers and arms
 * Update. Update runs two steps: a quick shrink from a large scale, then a rise with a fade-out,
 * after which the object destroys itself. process_Step1 and process_Step2 draw those steps from
 * the shared timer, and m_CurrentColor carries the chosen color and its alpha into every digit.
 */
using UnityEngine;

public class LMHDamageText : MonoBehaviour
{
    public enum eDamageReflectResist
    {
        None,
        Reflect,
        Resist,
    }
    public enum eDamageTextType
    {
        Damage,
        DamageCritical,
        Heal,
    }

    public Color               m_DamageColor;

    public Color               m_DamageCriticalColor;

    public Color               m_HealColor;

    public SpriteRenderer[]    m_SpriteRenderer_Numbers;
    public SpriteRenderer      m_SpriteRenderer_DamageReflect;
    public SpriteRenderer      m_SpriteRenderer_DamageResist;
    public Sprite[]            m_SpriteNumbers;

    /// <summary>
    /// Update does nothing until StartDamageText has set everything up.
    /// </summary>
    private bool               m_bStarted                       = false;
    private eDamageTextType    m_DamageType;
    private float              m_fTime;
    private int                m_nStep;
    private Vector3            m_vecStartPos;
    private Color              m_CurrentColor;

    //-------------------------------------------------------------------
    public void StartDamageText( eDamageTextType damageType, eDamageReflectResist reflectResit, int nDamage, GameObject goParent, Vector3 vecPos )
    {
        m_DamageType       = damageType;
        m_vecStartPos      = vecPos;

        // The text is moved under the given parent; vecPos is also kept as the base for the rise
        // in process_Step2.
        transform.parent        = goParent.transform;
        transform.localScale    = Vector3.one;
        transform.localPosition = vecPos;

        // 반사데미지냐 아니냐
        // 데미지 표시하기.
        switch( reflectResit )
        {
        case eDamageReflectResist.Reflect:
            {
                m_SpriteRenderer_DamageReflect.gameObject.SetActive(true);
                m_SpriteRenderer_DamageResist.gameObject.SetActive(false);
            }
            break;

        case eDamageReflectResist.Resist:
            {
                m_SpriteRenderer_DamageReflect.gameObject.SetActive(false);
                m_SpriteRenderer_DamageResist.gameObject.SetActive(true);
            }
            break;

        default:
            {
                m_SpriteRenderer_DamageReflect.gameObject.SetActive(false);
                m_SpriteRenderer_DamageResist.gameObject.SetActive(false);
            }
            break;
        }

        int    nNumber     = 0;
        int    nTotalSize  = 0;
        Vector3 vecTemp    = Vector3.zero;
        switch( m_DamageType )
        {
        case eDamageTextType.Damage:
            m_CurrentColor             = m_DamageColor;
            break;

        case eDamageTextType.DamageCritical:
            m_CurrentColor             = m_DamageCriticalColor;
            break;

        case eDamageTextType.Heal:
            m_CurrentColor             = m_HealColor;
            break;
        }

        for( int i = 0;i < m_SpriteRenderer_Numbers.Length;++i )
        {
            // Digits are filled least significant first, so element 0 holds the ones digit and is
            // always shown, which makes a value of 0 display as "0". For example, 305 fills 5, 0,
            // 3 and hides the remaining renderers; digits beyond the array length are not shown.
            if( nDamage > 0 || i == 0 )
            {
                nNumber                    = nDamage % 10;
                nDamage                    = nDamage / 10;

                m_SpriteRenderer_Numbers[i].sprite      = m_SpriteNumbers[nNumber];

                m_SpriteRenderer_Numbers[i].transform.localPosition         = vecTemp;

                // Each following digit is placed at minus the width of the digit sprite just
                // written, while all widths are summed for centering.
                vecTemp.x                  = -m_SpriteRenderer_Numbers[i].sprite.rect.width;
                nTotalSize                += (int)m_SpriteRenderer_Numbers[i].sprite.rect.width;

                m_SpriteRenderer_Numbers[i].color       = m_CurrentColor;
            }
            else
            {
                m_SpriteRenderer_Numbers[i].gameObject.SetActive(false);
            }
        }

        // The ones digit is then moved right by half of the summed widths.
        vecTemp.x = nTotalSize / 2f;
        m_SpriteRenderer_Numbers[0].transform.localPosition = vecTemp;

        m_nStep           = 0;
        m_fTime           = 0f;
        m_bStarted        = true;

        gameObject.SetActive(true);
    }

    //-------------------------------------------------------------------
    private void Update()
    {
        if( !m_bStarted )
        {
            return;
        }

        // Step 0 is a pop-in lasting 1/8 s: scale shrinks from 3 to 1, or from 4.5 to 1.5 for
        // criticals.
        if( m_nStep == 0 )
        {
            if( m_fTime < 1f )
            {
                m_fTime = m_fTime + Time.deltaTime * 8f;
                if( m_fTime >= 1f )
                {
                    m_fTime = 1f;
                    // The last pop-in frame is drawn at exactly t = 1 before the timer resets for
                    // step 1, so the final scale is always reached.
                    process_Step1();

                    m_fTime          = 0f;
                    m_nStep          = 1;

                    process_Step2();
                }
                else
                {
                    process_Step1();
                }
            }
        }
        else
        {
            if( m_fTime < 1f )
            {
                // Step 1 lasts 0.5 s; the object is destroyed as soon as the timer reaches 1.
                m_fTime = m_fTime + Time.deltaTime * 2f;
                if( m_fTime >= 1f )
                {
                    Destroy( this.gameObject );

                    return;
                }
            }

            process_Step2();
        }
    }

    private void process_Step1()
    {
        // Color
        for( int i = 0;i < m_SpriteRenderer_Numbers.Length;++i )
        {
            m_SpriteRenderer_Numbers[i].color = m_CurrentColor;
        }

        // Scale
        float fScale        = 3f - m_fTime * 2f;
        if( m_DamageType == eDamageTextType.DamageCritical )
        {
            fScale             = fScale * 1.5f;
        }

        gameObject.transform.localScale    = new Vector3( fScale, fScale, 1f );
    }

    private void process_Step2()
    {
        // Position
        Vector3 vecPosition         = m_vecStartPos;
        // The text rises 50 units above its start position over the step.
        vecPosition.y               = vecPosition.y + m_fTime * 50f;

        gameObject.transform.localPosition  = vecPosition;

        // Alpha
        if( m_fTime < 0.5f )
        {
            m_CurrentColor.a          = 1f;
        }
        else
        {
            // Alpha stays at 1 for the first half, then drops along a sine; just before the end it
            // is about 1 - sin(1), roughly 0.16, and the object is then destroyed.
            m_CurrentColor.a          = 1f - Mathf.Sin( (m_fTime - 0.5f) * 2f );
        }

        for( int i = 0;i < m_SpriteRenderer_Numbers.Length;++i )
        {
            m_SpriteRenderer_Numbers[i].color = m_CurrentColor;
        }
    }
}
