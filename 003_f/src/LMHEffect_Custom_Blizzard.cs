/*
 * Plays a blizzard area skill centred on the target character. A ground disc sized to the skill
 * radius fades in and out, while a batch of cloned arrow sprites, each with a random start delay,
 * drops onto random points of the disc, turns into ice sprites and vanishes. initializeEffect_Sub
 * places the effect, caches both sprites, builds the arrows through createArrows and starts the
 * sound. Update runs each arrow's wait, fall and ice phases through setArrowPos and reports three
 * hits and then completion to the parent effect maker. After completion it only waits for the
 * audio to stop before calling DestroyEffect.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LMHEffect_Custom_Blizzard : LMHEffect
{
    /// <summary>
    /// SpriteRenderer Arrow
    /// </summary>
    public SpriteRenderer m_SpriteRenderer_Arrow;

    /// <summary>
    /// SpriteRenderer Ground
    /// </summary>
    public SpriteRenderer m_SpriteRenderer_Ground;

    /// <summary>
    /// Sprite Name - blizzard_EFF01
    /// </summary>
    public string m_SpriteName_blizzard_EFF01;

    /// <summary>
    /// Sprite Name - blizzard_EFF02
    /// </summary>
    public string m_SpriteName_blizzard_EFF02;

    /// <summary>
    /// Sprite - blizzard_EFF01
    /// </summary>
    Sprite m_Sprite_blizzard_EFF01;

    /// <summary>
    /// Sprite - blizzard_EFF02
    /// </summary>
    Sprite m_Sprite_blizzard_EFF02;

    /// <summary>
    /// AudioClip
    /// </summary>
    public AudioClip m_AudioClip;

    /// <summary>
    /// AudioSource
    /// </summary>
    AudioSource m_AudioSource;

    /// <summary>
    /// Per-arrow state. The pair m_fWaitTime and m_fDestroyTime picks the phase: the arrow waits
    /// while m_fWaitTime is above 0, falls while m_fDestroyTime is 0 or less, and turns to ice once
    /// m_fDestroyTime is positive.
    /// </summary>
    private class cArrowObj
    {
        public SpriteRenderer m_SpriteArrow;    //화살
        public Vector3 m_vPos;                  //위치
        public float m_fHeight;                 //높이
        public float m_fFallSpeed;              //낙하하는 속도
        public float m_fWaitTime;               //보여지기까지 남은 기다리는 시간
        /// <summary>
        /// Despite its comment, Update counts this up rather than down: it starts at 0.01 on
        /// landing, rises at twice real speed, and the arrow is removed at 0.6.
        /// </summary>
        public float m_fDestroyTime;            //파괴되기까지 남은 시간
    }

    /// <summary>
    /// 화살 Sprite 배열
    /// </summary>
    List<cArrowObj> m_listArrowObjs;

    /// <summary>
    /// 플레이가 처리된상태
    /// </summary>
    bool m_bPlaying;

    /// <summary>
    /// 전체 경과 시간
    /// </summary>
    float m_fTime;

    /// <summary>
    /// 전체 플레이 타임
    /// </summary>
    public float m_fTotalPlayTime = 2f;

    /// <summary>
    /// Collision Position
    /// </summary>
    Vector3 m_vecCollisionPosition;
    /// <summary>
    /// Returns the target's position as captured at initialisation, without the aspect-ratio squash
    /// that is applied to the transform.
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
        // Only the drawn position is squashed vertically; the collision position keeps the raw
        // value. With a ratio of 0.5, a target at (100, 80) is drawn at (100, 40).
        position.y *= LMHBattle.m_fMapAspectRatio;
        this.transform.localPosition = position;

        //Sprite
        m_SpriteRenderer_Arrow.sprite = findSprite(m_SpriteName_blizzard_EFF01);
        // The template gets EFF01 before createArrows clones it, so every clone starts with that
        // sprite. Both sprites are cached so that Update can swap them without another lookup.
        m_Sprite_blizzard_EFF01 = findSprite(m_SpriteName_blizzard_EFF01);
        m_Sprite_blizzard_EFF02 = findSprite(m_SpriteName_blizzard_EFF02);

        //SortingOrder
        m_SpriteRenderer_Arrow.sortingOrder = 32765;

        //Arrows
        createArrows();
        // The template is hidden only after cloning, because Instantiate copies the active state
        // and clones made from a hidden template would start inactive.
        m_SpriteRenderer_Arrow.gameObject.SetActive(false);

        //Ground Alpha
        Color temp = Color.white;
        temp.a = 0f;
        // The ground starts fully transparent; Update fades it in over the first 0.1 s.
        m_SpriteRenderer_Ground.color = temp;

        //Ground Scale Setting
        float fRadius = getSkillRadiusPixel() * 2f;
        Vector3 vecScale = Vector3.one;
        // Scales the ground so that its width spans the skill diameter in pixels. For example, a
        // radius of 100 and a 256-pixel-wide sprite give 200 / 256 ≈ 0.78, and y is then squashed
        // by the map aspect ratio.
        vecScale.x = fRadius / m_SpriteRenderer_Ground.sprite.rect.width;
        vecScale.y = vecScale.x * LMHBattle.m_fMapAspectRatio;
        m_SpriteRenderer_Ground.transform.localScale = vecScale;

        //Bool
        m_bPlaying = true;

        //Initialize Time
        m_fTime = 0f;

        //Sound
        m_AudioSource = this.gameObject.GetComponent<AudioSource>();
        // The volume is read once here, so a later change to the battle effect volume does not
        // affect this clip.
        m_AudioSource.volume = PASoundManager.Instance.GetBattleFxVol();
        m_AudioSource.clip = m_AudioClip;
        m_AudioSource.Play();

        //CheckDestroy
        m_bCheckDestroy = false;
    }

    /// <summary>
    /// 화살 Sprite들을 설정한다
    /// </summary>
    void createArrows()
    {
        //Create ListObject
        m_listArrowObjs = new List<cArrowObj>();
        
        //create Arrows
        int CreateCount = (int)(100f * m_fTotalPlayTime);
        // The arrow count scales with duration: 2 s gives 200 arrows, and the cast truncates any
        // fraction.
        for (int iLoop = 0; iLoop < CreateCount; iLoop++)
        {
            GameObject GO_NewArrow = Instantiate(m_SpriteRenderer_Arrow.gameObject) as GameObject;

            // insideUnitCircle returns a Vector2, which becomes a Vector3 with z = 0. The point is
            // squashed like the ground and then scaled by the radius, so it lands inside the drawn
            // disc.
            Vector3 Radius = UnityEngine.Random.insideUnitCircle;
            Vector3 vecPos = Radius;
            vecPos.y *= LMHBattle.m_fMapAspectRatio;
            vecPos *= getSkillRadiusPixel();

            cArrowObj arrowObj = new cArrowObj();
            arrowObj.m_SpriteArrow = GO_NewArrow.GetComponent<SpriteRenderer>();
            arrowObj.m_vPos = vecPos;
            arrowObj.m_fHeight = 150f;
            arrowObj.m_fFallSpeed = UnityEngine.Random.Range(600f, 1200f);
            // The delay range keeps arrows inside the effect's timeline. With the maximum wait of
            // total - 0.6, a fall from 150 at the slowest 600 px/s (0.25 s) and a 0.3 s ice phase,
            // the last arrow ends about 0.05 s before m_fTotalPlayTime.
            arrowObj.m_fWaitTime = UnityEngine.Random.Range(0f, m_fTotalPlayTime - 0.6f);
            arrowObj.m_fDestroyTime = 0f;

            // Clones share the ground's parent, so their local positions are offsets from the
            // effect's centre.
            GO_NewArrow.transform.parent = m_SpriteRenderer_Ground.transform.parent;
            GO_NewArrow.transform.localScale = Vector3.one;
            GO_NewArrow.transform.localRotation = Quaternion.identity;
            // Tilts each arrow by up to 30 degrees in proportion to its offset from the centre.
            GO_NewArrow.transform.Rotate(new Vector3(-Radius.y * 30f, 0f, -Radius.x * 30f));

            // Places the clone at its start height. With a positive wait time it is also made
            // transparent until its turn comes.
            setArrowPos(arrowObj);

            m_listArrowObjs.Add(arrowObj);
        }
    }

    /// <summary>
    /// 화살 Object의 Position, Alpha를 설정한다
    /// </summary>
    void setArrowPos(cArrowObj arrowObj)
    {
        //Position
        Vector3 Position = arrowObj.m_vPos;
        // Spreads a falling arrow outward in proportion to its height, up to 1.5× the ground
        // offset at height 150 and exactly the offset at 0. For example, offset (40, 20) at height
        // 150 becomes (60, 30) before the height is added to y.
        float fRadius = (1f + 0.5f * (arrowObj.m_fHeight / 150f));
        Position *= fRadius;
        Position.y += arrowObj.m_fHeight;
        arrowObj.m_SpriteArrow.transform.localPosition = Position;

        //Alpha
        Color temp;
        // Waiting arrows are invisible. Falling and landed arrows are opaque, because
        // m_fDestroyTime stays at or below 0.6 while an arrow is in the list.
        if (arrowObj.m_fWaitTime > 0f)
        {
            //기다리기 상태이다.
            temp = Color.white;
            temp.a = 0f;
            arrowObj.m_SpriteArrow.color = temp;
        }
        else if (arrowObj.m_fDestroyTime <= 0.75f)
        {
            //일반적인 상태
            arrowObj.m_SpriteArrow.color = Color.white;
        }
        else
        {
            //파괴 대기
            temp = Color.white;
            temp.a = 1f - (arrowObj.m_fDestroyTime - 0.75f) * 4f;
            arrowObj.m_SpriteArrow.color = temp;
        }
    }

    /// <summary>
    /// Each frame while playing: advances every arrow, fires the timed hits, checks for completion,
    /// and sets the ground fade. Once playing stops, it only polls the audio source.
    /// </summary>
    void Update()
    {
        if (m_bPlaying == true)
        {
            //Process Arrow
            if (m_listArrowObjs != null)
            {
                // The loop runs backwards so that RemoveAt(i) in the ice phase does not shift any
                // arrow that has not been visited yet.
                for (int i = m_listArrowObjs.Count - 1; i >= 0; i--)
                {
                    cArrowObj arrowObj = m_listArrowObjs[i];

                    // On the frame the wait reaches 0 or less, the arrow does not move yet; it
                    // starts falling on the next frame.
                    if (arrowObj.m_fWaitTime > 0f)
                    {
                        //기다리는 상태였다..
                        arrowObj.m_fWaitTime -= Time.deltaTime;
                    }
                    else if (arrowObj.m_fDestroyTime <= 0f)
                    {
                        //원래 상태이다.
                        arrowObj.m_fHeight -= arrowObj.m_fFallSpeed * Time.deltaTime;

                        if (arrowObj.m_fHeight < 0f)
                        {
                            arrowObj.m_fHeight = 0f;
                            // A small positive value is used because the falling branch is taken
                            // while this is 0 or less; from the next frame on, the arrow is in the
                            // ice phase.
                            arrowObj.m_fDestroyTime = 0.01f;

                            setArrowPos(arrowObj);

                            // The landed arrow is set upright and shown with the first ice sprite.
                            arrowObj.m_SpriteArrow.transform.localRotation = Quaternion.identity;
                            arrowObj.m_SpriteArrow.sprite = m_Sprite_blizzard_EFF01;
                        }
                        else
                        {
                            //아직 개체가 날라가고 있는 상태이다.
                            setArrowPos(arrowObj);
                        }
                    }
                    else
                    {
                        //얼음이 되는 상태이다.
                        float beforeTime = arrowObj.m_fDestroyTime;
                        // Advances at twice real speed, so the switch at 0.3 comes 0.15 s after
                        // landing and removal at 0.6 comes 0.3 s after landing.
                        arrowObj.m_fDestroyTime += Time.deltaTime * 2f;
                        // The crossing test swaps the sprite on exactly one frame, even when a
                        // single frame jumps over 0.3.
                        if (beforeTime < 0.3f && arrowObj.m_fDestroyTime >= 0.3f)
                        {
                            arrowObj.m_SpriteArrow.sprite = m_Sprite_blizzard_EFF02;
                        }

                        if (arrowObj.m_fDestroyTime >= 0.6f)
                        {
                            arrowObj.m_fDestroyTime = 0.6f;
                            // The clone is deactivated rather than destroyed. The setArrowPos call
                            // below still runs on this arrow, but it only touches an inactive
                            // object.
                            arrowObj.m_SpriteArrow.gameObject.SetActive(false);

                            m_listArrowObjs.RemoveAt(i);
                        }

                        setArrowPos(arrowObj);
                    }
                }
            }

            //Hit
            float fBeforeTime = m_fTime;
            m_fTime += Time.deltaTime;
            // Each hit fires once, on the frame in which elapsed time crosses its fraction. With 2
            // s, hits fall at 0.4, 1.0 and 1.6 s, and one long frame can fire several at once.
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
                // The ground is cleared at once instead of fading. Arrows are no longer updated
                // because m_bPlaying is now false, and the else branch waits for the audio before
                // DestroyEffect.
                m_SpriteRenderer_Ground.color = new Color(1f, 1f, 1f, 0f);
                // Returning here skips the fade block below, whose fade-out formula would give a
                // negative alpha past the end.
                return;
            }

            //Alpha Setting
            float fAlpha;
            // The envelope ramps in over 0.1 s, holds at 1, and ramps out over the last 0.1 s. For
            // example, t = 0.05 gives 0.5, and with a 2 s total t = 1.95 also gives 0.5.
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
            m_SpriteRenderer_Ground.color = new Color(1, 1, 1, fAlpha);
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
