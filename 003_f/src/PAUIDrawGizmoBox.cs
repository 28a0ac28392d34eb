/*
 * Holds a centre point and a fixed width and height (720 by 1200 by default) as inspector
 * settings.
 */
using UnityEngine;

[AddComponentMenu("ProjectArca/UI/Draw Gizmo Box")]
public class PAUIDrawGizmoBox : MonoBehaviour {

	public int m_CenterX;
	public int m_CenterY;
	public int m_FixedWidth = 720;
	public int m_FixedHeight = 1200;
}
