/*
 * Spins the object about its local Z axis, making m_fRotateSpeed full turns per second.
 */
using UnityEngine;


public class PAUIRotate : MonoBehaviour {

    public float m_fRotateSpeed = 2.0f;

    void Update()
    {
        transform.localRotation = Quaternion.Euler(0, 0, -Mathf.Repeat(Time.time * m_fRotateSpeed, 1.0f) * 360.0f);
    }
}
