/*
 * Plays a single burst of sprite particles flying out in random directions, optionally after a
 * delay, then destroys itself. StartEmitter clones the hidden template for every particle, with a
 * color chosen by index and a random velocity. FixedUpdate waits out the delay, ages all particles
 * together, removes expired ones and calls processParticle. processParticle moves each particle in
 * two phases and updates its scale and alpha.
 */
using System.Collections.Generic;
using UnityEngine;

public class LMHEmitter2 : MonoBehaviour
{
    public class cParticle
    {
        public SpriteRenderer       m_SR_Particle;
        public float                m_fTime;
        public Vector3              m_vecSpeed;
    }

    public GameObject               m_GO_Particle;

    public int                      m_TotalParticle                  = 100;
    public float                    m_LifeTime                       = 0.5f;

    public float                    m_TimeFirst                      = 0.2f;

    public float                    m_SpeedFirst                     = 2f;
    public float                    m_Speed                          = 8f;
    public float                    m_Accel                          = -0.1f;
    public float                    m_StartScale                     = 1f;
    public float                    m_EndScale                       = 5f;

    private List<cParticle>         m_listParticles                  = null;

    /// <summary>
    /// FixedUpdate does nothing until StartEmitter sets this and creates the particle list.
    /// </summary>
    private bool                    m_bPlaying                       = false;
    private float                   m_fStartDelayTime                = 0f;

    public Color[]                  m_ColorList;

    //-------------------------------------------------------------------
    public void StartEmitter( int nColorType, float fStartDelay )
    {
        m_listParticles                 = new List<cParticle>();

        m_GO_Particle.SetActive(false);

        m_bPlaying                      = true;
        m_fStartDelayTime               = fStartDelay;

        if( m_LifeTime <= 0f ) m_LifeTime = 0.1f;

        // The color index wraps around, so nColorType 5 with three colors picks index 2.
        Color color                     = m_ColorList[nColorType % m_ColorList.Length];

        for( int i = 0;i < m_TotalParticle;++i )
        {
            cParticle particle          = new cParticle();

            particle.m_SR_Particle      = (Instantiate(m_GO_Particle) as GameObject).GetComponent<SpriteRenderer>();

            particle.m_SR_Particle.transform.parent            = this.transform;
            particle.m_SR_Particle.transform.localPosition    = Vector3.zero;
            particle.m_SR_Particle.transform.localScale       = Vector3.one;
            particle.m_SR_Particle.transform.localRotation    = Quaternion.identity;

            particle.m_fTime            = 0f;

            // Random.insideUnitSphere gives a random direction and a length up to 1, so particles
            // spread at different speeds and also along z.
            particle.m_vecSpeed         = Random.insideUnitSphere;

            // With a start delay, the particles stay hidden until the delay runs out.
            if( m_fStartDelayTime > 0f )
            {
                particle.m_SR_Particle.gameObject.SetActive(false);
            }
            else
            {
                particle.m_SR_Particle.gameObject.SetActive(true);
            }

            particle.m_SR_Particle.color               = color;
            m_listParticles.Add( particle );
        }
    }

    //-------------------------------------------------------------------
    private void FixedUpdate()
    {
        if( !m_bPlaying )
        {
            return;
        }

        if( m_fStartDelayTime > 0f )
        {
            // Once the delay runs out, all particles are shown together and start their first step
            // in the same call.
            m_fStartDelayTime = m_fStartDelayTime - Time.deltaTime;
            if( m_fStartDelayTime > 0f )
            {
                return;
            }

            m_fStartDelayTime  = 0f;

            for( int i = 0;i < m_listParticles.Count;++i )
            {
                m_listParticles[i].m_SR_Particle.gameObject.SetActive(true);
            }
        }

        for( int i = m_listParticles.Count - 1;i >= 0;--i )
        {
            cParticle particle = m_listParticles[i];

            // Time is counted in lifetimes, so 1 is the end of a particle's life.
            particle.m_fTime    += Time.deltaTime / m_LifeTime;
            if( particle.m_fTime >= 1f )
            {
                Destroy( particle.m_SR_Particle.gameObject );

                m_listParticles.RemoveAt(i);
            }
            else
            {
                processParticle(particle);
            }
        }

        if( m_listParticles.Count == 0 )
        {
            // When every particle is gone, the emitter stops and destroys itself.
            m_bPlaying = false;

            Destroy( gameObject );
        }
    }

    private void processParticle( cParticle particle )
    {
        Vector3 newPosition = particle.m_SR_Particle.gameObject.transform.localPosition;
        // During the first m_TimeFirst of life (0.2, i.e. 0.1 s with a 0.5 s lifetime), particles
        // move at a steady SpeedFirst. Afterwards the velocity is scaled by 1 + m_Accel each call
        // (0.9 by default), so particles slow down while moving by the Speed factor.
        if( particle.m_fTime < m_TimeFirst )
        {
            newPosition        += particle.m_vecSpeed * m_SpeedFirst;
        }
        else
        {
            particle.m_vecSpeed = particle.m_vecSpeed + particle.m_vecSpeed * m_Accel;
            newPosition        += particle.m_vecSpeed * m_Speed;
        }

        particle.m_SR_Particle.transform.localPosition     = newPosition;

        particle.m_SR_Particle.transform.localScale        = Vector3.one * ( particle.m_fTime * (m_EndScale - m_StartScale) + m_StartScale );

        // The color is read back from the renderer, so only alpha changes and the chosen color is
        // kept.
        Color color = particle.m_SR_Particle.color;

        // Alpha rises over the first 0.2, holds until 0.5, then falls linearly to 0 at the end.
        if( particle.m_fTime < 0.2f )
        {
            color.a = particle.m_fTime * 5f;
        }
        else if( particle.m_fTime < 0.5f )
        {
            color.a = 1f;
        }
        else
        {
            color.a = (1f - particle.m_fTime) * 2f;
        }

        particle.m_SR_Particle.color = color;
    }
}
