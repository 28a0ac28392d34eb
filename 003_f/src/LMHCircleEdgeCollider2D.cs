/*
 * Shapes the attached EdgeCollider2D into a circle of Radius around its local origin, and rebuilds
 * it, also in edit mode, whenever NumPoints or Radius no longer match the collider.
 */
using UnityEngine;

[RequireComponent(typeof(EdgeCollider2D))]
[ExecuteInEditMode]
public class LMHCircleEdgeCollider2D : MonoBehaviour {

    public float Radius = 1.0f;
    public int NumPoints = 32;

    EdgeCollider2D EdgeCollider;
    float CurrentRadius;

    void Start()
    {
        CreateCircle();    
    }
    void Update()
    {
        if ((NumPoints + 1 != EdgeCollider.pointCount) || (CurrentRadius != Radius))
        {
            CreateCircle();
        }
    }
    void CreateCircle()
    {
        Vector2[] points = new Vector2[NumPoints + 1];

        EdgeCollider = this.GetComponent<EdgeCollider2D>();

        // Runs NumPoints+1 times so the last point, at angle 2π, repeats the first at (0, Radius)
        // and closes the ring; 32 gives 33 points.
        for (int i = 0; i <= NumPoints; ++i)
        {
            float angle = (2.0f * Mathf.PI / NumPoints) * i;
            points[i] = new Vector2(Mathf.Sin(angle), Mathf.Cos(angle)) * Radius;
        } 

        EdgeCollider.points = points;
        CurrentRadius = Radius;
    }
}
