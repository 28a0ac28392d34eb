/*
 * Plays a thunderstorm area skill on the target character: a ground disc fades in and out while
 * cloned lightning sprites play a frame animation once each at random points and times.
 * Initialisation loads the frame list, builds every bolt up front with a negative start time and
 * random mirroring, hides the template, and starts the sound. Update advances each bolt's frame
 * clock, reports three hits and completion to the parent effect maker, and fades the ground. Once
 * the audio stops, it calls DestroyEffect.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LMHEffect_Custom_ThunderStorm : LMHEffect
{
    /// <summary>
    /// SpriteRenderer Thunder
    /// </summary>
    public SpriteRenderer m_SpriteRenderer_Thunder;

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
    /// Sprite List - Thunder
    /// </summary>
    List<Sprite> m_SpriteList_Thunder;

    //Thunder Obj Class
    class cThunderObj
    {
        public SpriteRenderer m_SpriteRendererThunder;
        /// <summary>
        /// Starts negative as a random delay; once at zero or above, it is the time into the bolt's
        /// animation.
        /// </summary>
        public float m_fFrameTime;
    }

    /// <summary>
    /// 번개 Object 배열
    /// </summary>
    List<cThunderObj> m_listThunderObjs;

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
        // Reused scratch colour for the transparent assignments below.
        Color color = Color.white;

        //Collision Position
        m_vecCollisionPosition = m_TargetCharacter.GetPosition();

        //Position
        Vector3 position = m_TargetCharacter.GetPosition();
        // The drawn position squashes y by the aspect ratio; the collision position keeps the raw
        // value.
        position.y *= LMHBattle.m_fMapAspectRatio;
        this.transform.localPosition = position;

        //Get Sprite List ( Thunder )
        m_SpriteList_Thunder = makeSpriteList("RALTENOREffect_Custom_ThunderStorm/thunder2");

        //SortingOrder
        m_SpriteRenderer_Thunder.sortingOrder = 32765;

        //Thunders Init
        m_listThunderObjs = new List<cThunderObj>();
        // 20 bolts per second of play, so 2 s gives 40.
        int CreateCount = (int)(20f * m_fTotalPlayTime);
        for (int iLoop = 0; iLoop < CreateCount; iLoop++)
        {
            GameObject GO_NewThunder = Instantiate(m_SpriteRenderer_Thunder.gameObject) as GameObject;

            Vector3 Radius = UnityEngine.Random.insideUnitCircle;
            Vector3 vecPos = Radius;
            vecPos.y *= LMHBattle.m_fMapAspectRatio;
            // Random point in the unit circle, squashed and scaled to the skill radius in pixels.
            vecPos *= getSkillRadiusPixel();

            cThunderObj thunderObj = new cThunderObj();
            thunderObj.m_SpriteRendererThunder = GO_NewThunder.GetComponent<SpriteRenderer>();
            // Every bolt starts on the first frame; Update picks the frame from its clock.
            thunderObj.m_SpriteRendererThunder.sprite = m_SpriteList_Thunder[0];
            // Delays range from 0 to total - 0.2, so with 2 s the last bolt starts by 1.8 s.
            thunderObj.m_fFrameTime = -1f * UnityEngine.Random.Range(0f, (m_fTotalPlayTime - 0.2f));
            color = Color.white;
            color.a = 0f;
            // Each bolt stays transparent until its delay runs out.
            thunderObj.m_SpriteRendererThunder.color = color;

            GO_NewThunder.transform.parent = m_SpriteRenderer_Ground.transform.parent;
            // The integer Range returns 0 or 1, so about half the bolts are mirrored horizontally.
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                GO_NewThunder.transform.localScale = Vector3.one;
            }
            else
            {
                GO_NewThunder.transform.localScale = new Vector3(-1f, 1f, 1f);
            }
            // Bolts sit directly at their ground offset, with no height or fall.
            GO_NewThunder.transform.localPosition = vecPos;

            m_listThunderObjs.Add(thunderObj);
        }

        //Hide a Original Thunder
        m_SpriteRenderer_Thunder.gameObject.SetActive(false);

        //Ground Alpha
        color = Color.white;
        color.a = 0f;
        m_SpriteRenderer_Ground.color = color;

        //Ground Scale Setting
        float fRadius = getSkillRadiusPixel() * 2f;
        Vector3 vecScale = Vector3.one;
        // Sizes the ground to the skill diameter in pixels, squashed vertically.
        vecScale.x = fRadius / m_SpriteRenderer_Ground.sprite.rect.width;
        vecScale.y = vecScale.x * LMHBattle.m_fMapAspectRatio;
        m_SpriteRenderer_Ground.transform.localScale = vecScale;

        //Bool
        m_bPlaying = true;

        //Initialize Time
        m_fTime = 0f;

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
        // Scratch colour reused for the transparent and fade values in this frame.
        Color color = Color.white;

        if (m_bPlaying == true)
        {
            //Process Thunder
            for (int i = m_listThunderObjs.Count - 1; i >= 0; i--)
            {
                cThunderObj thunderObj = m_listThunderObjs[i];

                // The clock runs even while the bolt is hidden, so the delay simply counts up to
                // zero.
                thunderObj.m_fFrameTime += Time.deltaTime;

                //숨어있는 상태인가 체크...
                if (thunderObj.m_fFrameTime < 0f)
                {
                    //최초에만...
                    color = Color.white;
                    color.a = 0f;
                    thunderObj.m_SpriteRendererThunder.color = color;
                }
                else if (thunderObj.m_fFrameTime < 0.08f * m_SpriteList_Thunder.Count)
                {
                    thunderObj.m_SpriteRendererThunder.color = Color.white;
                    // Each frame lasts 0.08 s, and the index is the truncated clock divided by
                    // 0.08. For example, with 5 frames a bolt plays for 0.4 s, and t = 0.17 shows
                    // frame 2.
                    thunderObj.m_SpriteRendererThunder.sprite = m_SpriteList_Thunder[(int)(thunderObj.m_fFrameTime / 0.08f)];
                }
                else
                {
                    color = Color.white;
                    color.a = 0f;
                    // After its animation a bolt stays hidden; it remains in the list but never
                    // shows again.
                    thunderObj.m_SpriteRendererThunder.color = color;
                }
            }

            //Hit
            float fBeforeTime = m_fTime;
            m_fTime += Time.deltaTime;
            // Hits fire once each, when elapsed time crosses 20%, 50% and 80% of the total.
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
                // The ground is cleared immediately, bolt updates stop, and the else branch waits
                // for the audio before destroying.
                m_SpriteRenderer_Ground.color = new Color(1f, 1f, 1f, 0f);
                return;
            }

            //Alpha Setting
            color = Color.white;
            // The ground ramps in over the first 0.1 s, holds, and ramps out over the last 0.1 s;
            // for example, t = 0.07 gives 0.7.
            if (m_fTime < 0.1f)
            {
                color.a = m_fTime * 10f;
            }
            else if (m_fTime < m_fTotalPlayTime - 0.1f)
            {
                color.a = 1f;
            }
            else
            {
                color.a = (m_fTotalPlayTime - m_fTime) * 10f;
            }
            m_SpriteRenderer_Ground.color = color;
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
