/*
 * Plays a hellfire area skill on the target character as two fire sprite layers over a ground
 * disc, while the battle view shakes. Initialisation reloads both fire sprites through findSprite,
 * orders the layers, sizes the ground to the skill radius and starts the sound. Update retargets
 * the shake every 0.05 s, reports three hits and completion to the parent effect maker, and drives
 * a shared fade, with a fast pulse on the front layer. After completion it waits for the audio to
 * stop before DestroyEffect.
 */
using System;
using UnityEngine;

public class LMHEffect_Custom_Hellfire : LMHEffect
{
    /// <summary>
    /// SpriteRenderer Fire 1 - Background
    /// </summary>
    public SpriteRenderer m_SpriteRenderer_Fire1;

    /// <summary>
    /// SpriteRenderer Fire 2 - Front
    /// </summary>
    public SpriteRenderer m_SpriteRenderer_Fire2;

    /// <summary>
    /// SpriteRenderer Ground
    /// </summary>
    public SpriteRenderer m_SpriteRenderer_Ground;

    /// <summary>
    /// AudioClip
    /// </summary>
    public AudioClip m_AudioClip;

    /// <summary>
    /// AudioSource
    /// </summary>
    AudioSource m_AudioSource;

    /// <summary>
    /// 플레이가 처리된상태
    /// </summary>
    bool m_bPlaying;

    /// <summary>
    /// 전체 경과 시간
    /// </summary>
    float m_fTime;

    /// <summary>
    /// 화면 흔들림 / 흔들림 정도
    /// </summary>
    float m_fShakeBattleShow_Amount;

    /// <summary>
    /// 화면 흔들림 / 남은 시간
    /// </summary>
    float m_fShakeBattleShow_ShotTime;

    /// <summary>
    /// 전체 플레이 타임
    /// </summary>
    public float m_fTotalPlayTime = 2f;

    /// <summary>
    /// Collision Position
    /// </summary>
    Vector3 m_vecCollisionPosition;
    /// <summary>
    /// Returns the target's raw position captured at initialisation.
    /// </summary>
    public override Vector3 GetCollisionPosition()
    {
        return m_vecCollisionPosition;
    }

    /// <summary>
    /// destroy effect size
    ///  for the sound...
    /// </summary>
    bool m_bCheckDestroy;

    /// <summary>
    /// InitializeEffect()내장 실행, 스킬이펙트를 초기화한다.
    /// </summary>
    override protected void initializeEffect_Sub()
    {
        //Collision Position
        m_vecCollisionPosition = m_TargetCharacter.GetPosition();

        //Position
        Vector3 position = m_TargetCharacter.GetPosition();
        // Only the drawn position is squashed by the map aspect ratio.
        position.y *= LMHBattle.m_fMapAspectRatio;
        this.transform.localPosition = position;

        //Sprite
        m_SpriteRenderer_Fire1.sprite = findSprite(m_SpriteRenderer_Fire1.sprite.name);
        // Each renderer's sprite is replaced by the findSprite result for its current sprite name.
        m_SpriteRenderer_Fire2.sprite = findSprite(m_SpriteRenderer_Fire2.sprite.name);

        //SortingOrder
        m_SpriteRenderer_Fire1.sortingOrder = 32764;
        // The front fire sorts one above the background fire, so it always draws on top.
        m_SpriteRenderer_Fire2.sortingOrder = 32765;

        //Ground Alpha
        Color temp = Color.white;
        temp.a = 0f;
        m_SpriteRenderer_Ground.color = temp;

        //Ground Scale Setting
        float fRadius = getSkillRadiusPixel() * 2f;
        Vector3 vecScale = Vector3.one;
        // Ground width equals the skill diameter in pixels, and height is squashed by the aspect
        // ratio.
        vecScale.x = fRadius / m_SpriteRenderer_Ground.sprite.rect.width;
        vecScale.y = vecScale.x * LMHBattle.m_fMapAspectRatio;
        m_SpriteRenderer_Ground.transform.localScale = vecScale;

        //Bool
        m_bPlaying = true;

        //Initialize Time
        m_fTime = 0f;

        //BattleShow ShakeInfo
        m_fShakeBattleShow_Amount = 14f;
        // Starting the timer at zero shakes on the first frame.
        m_fShakeBattleShow_ShotTime = 0f;

        //Sound
        m_AudioSource = this.gameObject.GetComponent<AudioSource>();
        m_AudioSource.volume = PASoundManager.Instance.GetBattleFxVol();
        m_AudioSource.clip = m_AudioClip;
        m_AudioSource.Play();

        //CheckDestroy
        m_bCheckDestroy = false;
    }

    void Update()
    {
        if (m_bPlaying == true)
        {
            //Screen Shake Process
            m_fShakeBattleShow_ShotTime -= Time.deltaTime;
            if (m_fShakeBattleShow_ShotTime <= 0f)
            {
                // Adding the interval keeps the leftover time, so shakes stay on a 0.05 s beat.
                m_fShakeBattleShow_ShotTime += 0.05f;

                Vector3 vecSelectShakePos = UnityEngine.Random.insideUnitCircle;
                Vector3 vecBackGroundMoveBasePosition = vecSelectShakePos * m_fShakeBattleShow_Amount;

                // Tweens the parent of the battle object toward a random point within 14 units
                // over 0.05 s.
                TweenPosition t = TweenPosition.Begin(LMHBattle.Instance.m_GO_Battle.transform.parent.gameObject, 0.05f, vecBackGroundMoveBasePosition);
            }

            //Hit
            float fBeforeTime = m_fTime;
            m_fTime += Time.deltaTime;
            // Each hit fires once, when the elapsed time crosses 20%, 50% or 80% of the total.
            if (fBeforeTime < m_fTotalPlayTime * 0.2f && m_fTime >= m_fTotalPlayTime * 0.2f)
            {
                m_parentEffectMaker.IEM_OnCompleteEffect_customEffect_MakeOnlyBurst(this);
            }
            if (fBeforeTime < m_fTotalPlayTime * 0.5f && m_fTime >= m_fTotalPlayTime * 0.5f)
            {
                m_parentEffectMaker.IEM_OnCompleteEffect_customEffect_MakeOnlyBurst(this);
            }
            if (fBeforeTime < m_fTotalPlayTime * 0.8f && m_fTime >= m_fTotalPlayTime * 0.8f)
            {
                m_parentEffectMaker.IEM_OnCompleteEffect_customEffect_MakeOnlyBurst(this);
            }

            //Check Complete
            if (m_fTime >= m_fTotalPlayTime)
            {
                //Disable Flag
                m_bPlaying = false;

                //Complete
                m_parentEffectMaker.IEM_OnCompleteEffect_customEffect_Completed(this);

                //Destroy
                m_bCheckDestroy = true;
                // The ground is cleared at completion, and from then on only the audio check runs.
                m_SpriteRenderer_Ground.color = new Color(1f, 1f, 1f, 0f);
                return;
            }

            //Alpha Setting
            float fAlpha;
            Color temp = Color.white;
            temp.a = 0f;
            // Fade envelope: a linear ramp in over 0.1 s, a hold at 1, then a ramp out over the
            // last 0.1 s.
            if (m_fTime < 0.1f)
            {
                fAlpha = m_fTime * 10f;
            }
            else if (m_fTime < m_fTotalPlayTime - 0.1f)
            {
                fAlpha = 1f;
            }
            else
            {
                fAlpha = (m_fTotalPlayTime - m_fTime) * 10f;
            }
            temp.a = fAlpha;
            m_SpriteRenderer_Ground.color = temp;
            // The ground and the background fire share the same fade.
            m_SpriteRenderer_Fire1.color = temp;
            // Multiplying a Color scales all four channels, so the front fire both darkens and
            // fades in a pulse of (1 - cos 30t) / 2. It swings between 0 and 1 about every 0.21 s,
            // peaking near t = 0.105, all under the shared fade.
            m_SpriteRenderer_Fire2.color = temp * ((1f - Mathf.Cos(m_fTime * 30f)) * 0.5f);
        }
        else
        {
            //Check Destroy
            if (m_bCheckDestroy == true)
            {
                //Audio Off
                if (m_AudioSource.isPlaying == false)
                    DestroyEffect();
            }
        }
    }
}
