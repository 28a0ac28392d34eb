/*
 * Plays a burst of sprite particles in rings that launch one after another, then destroys itself.
 * StartEmitter clones the hidden particle template for every particle and picks one random color
 * from the list. It gives each particle a direction on its ring and a delay for that ring.
 * FixedUpdate counts down the delays, activates particles, ages them by lifetime and removes
 * expired ones. processParticle moves, scales and fades each live particle. FixedUpdate reads the
 * list that StartEmitter creates, so StartEmitter is expected to run first.
 */
using System.Collections.Generic;
using UnityEngine;

public class LMHEmitter : MonoBehaviour
{
    public class cParticle
    {
        public SpriteRenderer       m_SR_Particle;
        public float                m_fTime;
        public Vector3              m_vecSpeed;
    }

    public GameObject               m_GO_Particle;

    public int                      m_TotalStep                          = 5;
    public int                      m_ParticleCountPerStep               = 10;
    public float                    m_StepGapTime                        = 0.1f;
    public float                    m_LifeTime                           = 0.5f;

    public float                    m_Gravity                            = 0.03f;
    public float                    m_Speed                              = 8f;
    public float                    m_StartScale                         = 1f;
    public float                    m_EndScale                           = 5f;

    private List<cParticle>         m_listParticles;

    public Color[]                  m_ColorList;

    private Color                   m_Color;
    //-------------------------------------------------------------------
    public void StartEmitter()
    {
        m_listParticles                 = new List<cParticle>();

        m_GO_Particle.SetActive(false);

        // A non-positive lifetime is raised to 0.1 s, since the time step is divided by it later.
        if( m_LifeTime <= 0f ) m_LifeTime = 0.1f;

        m_Color                         = m_ColorList[Random.Range(0, m_ColorList.Length)];

        // Creates TotalStep rings of ParticleCountPerStep particles each, 50 with the defaults.
        for( int i = 0;i < m_TotalStep * m_ParticleCountPerStep;++i )
        {
            int            nCurrentStep      = i / m_ParticleCountPerStep;
            int            nCurrentIndex     = i % m_ParticleCountPerStep;

            cParticle particle       = new cParticle();

            particle.m_SR_Particle            = (Instantiate(m_GO_Particle) as GameObject).GetComponent<SpriteRenderer>();

            particle.m_SR_Particle.transform.parent             = this.transform;
            particle.m_SR_Particle.transform.localPosition     = Vector3.zero;
            particle.m_SR_Particle.transform.localScale        = Vector3.one;
            particle.m_SR_Particle.transform.localRotation     = Quaternion.identity;

            // Negative time is a start delay of one StepGapTime per ring; the extra -0.001 keeps
            // even ring 0 below zero, so every particle goes through the activation path.
            particle.m_fTime                  = -nCurrentStep * m_StepGapTime - 0.001f;

            particle.m_SR_Particle.gameObject.SetActive(false);

            particle.m_SR_Particle.color = m_Color;

            // Odd rings are turned by half a spacing so they fall between the particles of even
            // rings; with 10 per ring, ring 1 index 0 sits at 18 degrees.
            float fPlusValue        = (nCurrentStep % 2) * 0.5f;
            float fAngle            = (nCurrentIndex + fPlusValue) * 2 * Mathf.PI / m_ParticleCountPerStep;

            particle.m_vecSpeed               = new Vector3( Mathf.Cos(fAngle), Mathf.Sin(fAngle), 0f);
            m_listParticles.Add( particle );
        }
    }

    //-------------------------------------------------------------------
    private void FixedUpdate()
    {
        // Walks backwards so that RemoveAt does not skip the next particle.
        for( int i = m_listParticles.Count - 1;i >= 0;--i )
        {
            cParticle particle = m_listParticles[i];

            if( particle.m_fTime < 0f )
            {
                // While waiting, time counts seconds; after activation it counts fractions of the
                // lifetime.
                particle.m_fTime    += Time.deltaTime;

                if( particle.m_fTime >= 0f )
                {
                    particle.m_SR_Particle.gameObject.SetActive(true);
                    processParticle(particle);
                }
            }
            else
            {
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
        }

        if( m_listParticles.Count == 0 )
        {
            // The emitter removes itself once every particle is gone.
            Destroy( gameObject );
        }
    }

    private void processParticle( cParticle particle )
    {
        // Gravity and speed apply per call, so motion follows the number of fixed steps rather
        // than elapsed seconds.
        particle.m_vecSpeed.y       = particle.m_vecSpeed.y - m_Gravity;
        Vector3 vecPos              = particle.m_SR_Particle.gameObject.transform.localPosition + particle.m_vecSpeed * m_Speed;
        particle.m_SR_Particle.transform.localPosition         = vecPos;

        // Scale goes linearly from StartScale at t = 0 to EndScale at t = 1.
        particle.m_SR_Particle.transform.localScale            = Vector3.one * ( particle.m_fTime * (m_EndScale - m_StartScale) + m_StartScale );

        Color color = m_Color;

        // Alpha fades in over the first fifth of life and out over the last fifth.
        if( particle.m_fTime < 0.2f )
        {
            color.a = particle.m_fTime * 5f;
        }
        else if( particle.m_fTime < 0.8f )
        {
            color.a = 1f;
        }
        else
        {
            color.a = (1f - particle.m_fTime) * 5f;
        }

        particle.m_SR_Particle.color = color;
    }
}
