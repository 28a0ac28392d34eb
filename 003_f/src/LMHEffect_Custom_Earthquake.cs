/*
 * Plays an earthquake area skill on the target character. It shakes the battle view, shows a
 * ground disc that fades in and out, and drops cloned stone sprites onto random points of the
 * disc, where they bounce, slide and fade. Initialisation builds every stone up front with a
 * random negative start time, hides the template and starts the sound. Update moves each stone
 * under gravity through setStonePos, retargets a position tween every 0.05 s for the shake, and
 * reports three hits and completion to the parent effect maker. It destroys the effect once the
 * audio has stopped.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LMHEffect_Custom_Earthquake : LMHEffect
{
    /// <summary>
    /// SpriteRenderer Stone
    /// </summary>
    public SpriteRenderer m_SpriteRenderer_Stone;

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
    /// Sprite List - stone
    /// </summary>
    List<Sprite> m_SpriteList_Stones;

    //Stone Obj Class
    class cStoneObj
    {
        public SpriteRenderer m_SpriteRendererStone;
        public Vector3 m_vPos;
        /// <summary>
        /// Height above the stone's ground spot, added to y when drawn.
        /// </summary>
        public float m_fHeight;
        /// <summary>
        /// Positive values move the stone downward; after a bounce this is negative, so the stone
        /// rises until gravity turns it back.
        /// </summary>
        public float m_fFallSpeed;
        /// <summary>
        /// Set on the first impact so that a horizontal drift is chosen only once; later impacts
        /// halve that drift.
        /// </summary>
        public bool m_bHaveSpeedXY;
        /// <summary>
        /// Horizontal drift in pixels per second, zero until the first impact.
        /// </summary>
        public Vector3 m_vSpeedXY;
        /// <summary>
        /// Starts negative as a random delay and rises by frame time; the stone is hidden while
        /// negative and fades out between 0.8 and 0.9.
        /// </summary>
        public float m_fStoneTime;
    }

    /// <summary>
    /// 돌 Object 배열
    /// </summary>
    List<cStoneObj> m_listStoneObjs;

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
    /// Returns the unsquashed target position captured at initialisation.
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
        // The drawn position squashes y by the map aspect ratio; the collision position above does
        // not.
        position.y *= LMHBattle.m_fMapAspectRatio;
        this.transform.localPosition = position;

        //Get Sprite List ( Stone )
        m_SpriteList_Stones = makeSpriteList(m_SpriteRenderer_Stone.sprite.name);

        //SortingOrder
        m_SpriteRenderer_Stone.sortingOrder = 32765;

        //Stones Init
        m_listStoneObjs = new List<cStoneObj>();
        // 20 stones per second of play, so 2 s gives 40; the cast truncates.
        int CreateCount = (int)(20f * m_fTotalPlayTime);
        for (int iLoop = 0; iLoop < CreateCount; iLoop++)
        {
            GameObject GO_NewStone = Instantiate(m_SpriteRenderer_Stone.gameObject) as GameObject;

            Vector3 Radius = UnityEngine.Random.insideUnitCircle;
            Vector3 vecPos = Radius;
            vecPos.y *= LMHBattle.m_fMapAspectRatio;
            // Random point in the unit circle, squashed like the ground and scaled to the skill
            // radius in pixels.
            vecPos *= getSkillRadiusPixel();

            cStoneObj stoneObj = new cStoneObj();
            stoneObj.m_SpriteRendererStone = GO_NewStone.GetComponent<SpriteRenderer>();
            // The integer Range excludes its maximum, so the index always falls within the sprite
            // list.
            stoneObj.m_SpriteRendererStone.sprite = m_SpriteList_Stones[UnityEngine.Random.Range(0, m_SpriteList_Stones.Count)];
            stoneObj.m_vPos = vecPos;
            stoneObj.m_fHeight = 100f;
            // Delays range from 0 to total - 0.5, so with 2 s the last stone starts at most 1.5 s
            // in.
            stoneObj.m_fStoneTime = -1f * UnityEngine.Random.Range(0f, (m_fTotalPlayTime - 0.5f));   //0초 이하일 경우 숨어야 하는 상태이다...
            // Only the starting speed is random; Update adds 2000 px/s² of gravity every frame.
            stoneObj.m_fFallSpeed = UnityEngine.Random.Range(200f, 400f);
            stoneObj.m_bHaveSpeedXY = false;
            stoneObj.m_vSpeedXY = Vector3.zero;

            GO_NewStone.transform.parent = m_SpriteRenderer_Ground.transform.parent;
            GO_NewStone.transform.localScale = Vector3.one;
            // A random spin about z varies the look of stones that share a sprite.
            GO_NewStone.transform.Rotate(new Vector3(0f, 0f, UnityEngine.Random.value * 360f));

            // With a negative start time, this places the stone at height 100 and makes it
            // transparent until its delay runs out.
            setStonePos(stoneObj);

            m_listStoneObjs.Add(stoneObj);
        }

        //Hide a Original Stone
        m_SpriteRenderer_Stone.gameObject.SetActive(false);

        //Ground Alpha
        Color temp = Color.white;
        temp.a = 0f;
        m_SpriteRenderer_Ground.color = temp;

        //Ground Scale Setting
        float fRadius = getSkillRadiusPixel() * 2f;
        Vector3 vecScale = Vector3.one;
        vecScale.x = fRadius / m_SpriteRenderer_Ground.sprite.rect.width;
        vecScale.y = vecScale.x * LMHBattle.m_fMapAspectRatio;
        m_SpriteRenderer_Ground.transform.localScale = vecScale;

        //Bool
        m_bPlaying = true;

        //Initialize Time
        m_fTime = 0f;

        //BattleShow ShakeInfo
        m_fShakeBattleShow_Amount = 14f;
        // A zero timer makes the first Update shake immediately.
        m_fShakeBattleShow_ShotTime = 0f;

        //Sound
        m_AudioSource = this.gameObject.GetComponent<AudioSource>();
        m_AudioSource.volume = PASoundManager.Instance.GetBattleFxVol();
        m_AudioSource.clip = m_AudioClip;
        m_AudioSource.Play();

        //CheckDestroy
        m_bCheckDestroy = false;
    }

    /// <summary>
    /// 돌 Object의 Position, Alpha를 설정한다
    /// </summary>
    void setStonePos(cStoneObj stoneObj)
    {
        //Position
        Vector3 Position = stoneObj.m_vPos;
        // Unlike arrows, stones do not spread with height; the height is simply added to y.
        Position.y += stoneObj.m_fHeight;
        stoneObj.m_SpriteRendererStone.transform.localPosition = Position;

        // A stone stays opaque for 0.8 s after it starts to fall, then fades.
        float fMaximumShotTime = 0.8f;
        //Alpha
        if (stoneObj.m_fStoneTime < 0f)
        {
            //숨어있는 상태
            Color temp = stoneObj.m_SpriteRendererStone.color;
            // Only alpha is changed, so the sprite keeps its own tint.
            temp.a = 0f;
            stoneObj.m_SpriteRendererStone.color = temp;
        }
        else if (stoneObj.m_fStoneTime < fMaximumShotTime)
        {
            //일반적인 상태
            Color temp = stoneObj.m_SpriteRendererStone.color;
            temp.a = 1f;
            stoneObj.m_SpriteRendererStone.color = temp;
        }
        else
        {
            //파괴 대기
            Color temp = stoneObj.m_SpriteRendererStone.color;
            // The stone fades over 0.1 s. For example, 0.85 gives 0.5, and the clamp holds alpha
            // at 0 from 0.9 on.
            temp.a = 1f - (stoneObj.m_fStoneTime - fMaximumShotTime) * 10f;
            if (temp.a < 0f)
                temp.a = 0f;
            stoneObj.m_SpriteRendererStone.color = temp;
        }
    }

    void Update()
    {
        if (m_bPlaying == true)
        {
            //Screen Shake Process
            m_fShakeBattleShow_ShotTime -= Time.deltaTime;
            if (m_fShakeBattleShow_ShotTime <= 0f)
            {
                // Adding 0.05 instead of resetting keeps the remainder, so the shake keeps a 0.05
                // s rhythm. A long frame leaves the timer below zero, and the next frame shakes
                // again.
                m_fShakeBattleShow_ShotTime += 0.05f;

                Vector3 vecSelectShakePos = UnityEngine.Random.insideUnitCircle;
                Vector3 vecBackGroundMoveBasePosition = vecSelectShakePos * m_fShakeBattleShow_Amount;

                // Moves the parent of the battle object toward a random offset within 14 units
                // over 0.05 s, giving a new target on each beat.
                TweenPosition t = TweenPosition.Begin(LMHBattle.Instance.m_GO_Battle.transform.parent.gameObject, 0.05f, vecBackGroundMoveBasePosition);
            }

            //Process Stone
            for (int i = m_listStoneObjs.Count - 1; i >= 0; i--)
            {
                cStoneObj stoneObj = m_listStoneObjs[i];

                // The clock also runs during the delay; stones are never removed, so faded stones
                // keep being processed until the effect ends.
                stoneObj.m_fStoneTime += Time.deltaTime;

                //숨어있는 상태인가 체크...
                if (stoneObj.m_fStoneTime < 0f)
                {
                    //최초에만 부정형이다.
                    continue;
                }

                //개체 날라가는 상태이다.
                stoneObj.m_fFallSpeed += 2000f * Time.deltaTime;
                // Gravity acts before the move. For example, 300 px/s at dt = 0.02 becomes 340
                // px/s, and the stone drops 6.8 pixels that frame.
                stoneObj.m_fHeight -= stoneObj.m_fFallSpeed * Time.deltaTime;
                stoneObj.m_vPos += stoneObj.m_vSpeedXY * Time.deltaTime;

                // An impact clamps the stone to the ground and bounces it.
                if (stoneObj.m_fHeight < 0f)
                {
                    //Stop...
                    stoneObj.m_fHeight = 0f;
                    if (stoneObj.m_bHaveSpeedXY == false)
                    {
                        stoneObj.m_bHaveSpeedXY = true;

                        float fAngle = UnityEngine.Random.Range(0f, Mathf.PI * 2f);
                        stoneObj.m_vSpeedXY = new Vector3();
                        stoneObj.m_vSpeedXY.x = Mathf.Cos(fAngle);
                        stoneObj.m_vSpeedXY.y = Mathf.Sin(fAngle) * LMHBattle.m_fMapAspectRatio;
                        stoneObj.m_vSpeedXY.z = 0f;
                        // The first impact sends the stone sliding at 100 px/s in a random
                        // direction, squashed vertically like the map.
                        stoneObj.m_vSpeedXY *= 100f;
                    }
                    else
                    {
                        // Each later impact halves the slide speed.
                        stoneObj.m_vSpeedXY *= 0.5f;
                    }
                    // The stone rebounds at half its impact speed. For example, hitting at 400
                    // px/s sends it up at 200 px/s, and gravity brings it back down after 0.2 s.
                    stoneObj.m_fFallSpeed *= -0.5f;

                    setStonePos(stoneObj);
                }
                else
                {
                    //아직 개체가 날라가고 있는 상태이다.
                    setStonePos(stoneObj);
                }
            }

            //Hit
            float fBeforeTime = m_fTime;
            m_fTime += Time.deltaTime;
            // Hits fire once each as elapsed time crosses 20%, 50% and 80% of the total; with 2 s
            // that is 0.4, 1.0 and 1.6 s.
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
                // On completion the ground is cleared and per-frame work stops; the else branch
                // then waits for the sound to end before DestroyEffect.
                m_SpriteRenderer_Ground.color = new Color(1f, 1f, 1f, 0f);
                return;
            }

            //Alpha Setting
            float fAlpha;
            // The ground fades in over the first 0.1 s and out over the last 0.1 s. For example, t
            // = 0.03 gives 0.3.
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
