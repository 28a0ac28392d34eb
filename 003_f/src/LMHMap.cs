/*
 * Fences the map with four box colliders placed just outside its edges. It also splits the
 * playable area into a grid of zones that can be drawn in shuffled order. The vertical extent is
 * divided by LMHBattle.m_fMapAspectRatio throughout. ShuffleMapZone must run before GetZoneRect,
 * because the zone permutation is built only there.
 */
using UnityEngine;

public class LMHMap : MonoBehaviour
{
    public Vector2 m_MapSize;
    public PhysicsMaterial2D m_Material;
    public Color m_ColorSky;

    private float m_ColliderSize = 1000f;

    private int m_nDivideX;
    private int m_nDivideY;
    private int[] m_aZoneShuffle;

    private void Awake()
    {
        float fWidth = m_MapSize.x;
        float fHeight = m_MapSize.y / LMHBattle.m_fMapAspectRatio;
        float fColliderSize = m_ColliderSize;
        float fColliderHeight = m_ColliderSize / LMHBattle.m_fMapAspectRatio;

        // Base
        BoxCollider2D boxCollider;

        boxCollider = this.gameObject.AddComponent<BoxCollider2D>();
        boxCollider.sharedMaterial = m_Material;
        // Each wall sits just outside the map. With a 2000 x 1000 map and ratio 2, fHeight is 500,
        // so the top wall of height 500 is centred at y 250 + 250 = 500, and the side walls of
        // width 1000 are centred at x ±1500.
        boxCollider.size = new Vector2(fWidth, fColliderHeight);
        boxCollider.center = new Vector2(0f, (fHeight / 2f) + (fColliderHeight / 2f));

        boxCollider = this.gameObject.AddComponent<BoxCollider2D>();
        boxCollider.sharedMaterial = m_Material;
        boxCollider.size = new Vector2(fWidth, fColliderHeight);
        boxCollider.center = new Vector2(0f, -((fHeight / 2f) + (fColliderHeight / 2f)));

        // Left, Right
        boxCollider = this.gameObject.AddComponent<BoxCollider2D>();
        boxCollider.sharedMaterial = m_Material;
        boxCollider.size = new Vector2(fColliderSize, fHeight);
        boxCollider.center = new Vector2((fWidth / 2f) + (fColliderSize / 2f), 0f);


        boxCollider = this.gameObject.AddComponent<BoxCollider2D>();
        boxCollider.sharedMaterial = m_Material;
        boxCollider.size = new Vector2(fColliderSize, fHeight);
        boxCollider.center = new Vector2(-((fWidth / 2f) + (fColliderSize / 2f)), 0f);


        // These are the default grid sizes; ShuffleMapZone overwrites them.
        m_nDivideX = 3;
        m_nDivideY = 3;

        SpriteRenderer[] srs = this.GetComponentsInChildren<SpriteRenderer>();
        foreach (SpriteRenderer sr in srs)
        {
            LMHBattle.Instance.ResetCustomMaterial(sr);
        }
    }

    public void ShuffleMapZone(int nDivideX, int nDivideY)
    {
        this.m_nDivideX = nDivideX;
        this.m_nDivideY = nDivideY;

        m_aZoneShuffle = new int[m_nDivideX * m_nDivideY];
        for (int i = 0; i < m_nDivideX * m_nDivideY; ++i)
        {
            // Zones are numbered from 1, so zone 0 stays free to mean random in GetZoneRect.
            m_aZoneShuffle[i] = i + 1;
        }

        // Each slot is swapped with a random one, so the array stays a permutation of 1 to N.
        for (int i = 0, nLimit = m_aZoneShuffle.Length; i < nLimit; ++i)
        {
            int nRand = Random.Range(0, nLimit);
            int nTmp = m_aZoneShuffle[nRand];
            m_aZoneShuffle[nRand] = m_aZoneShuffle[i];
            m_aZoneShuffle[i] = nTmp;
        }
    }

    public Rect GetZoneRect(int nZone)
    {
        // Zones cover 95% of the map, centred.
        float fMaxWidth = m_MapSize.x * 0.95f;
        float fMaxHeight = m_MapSize.y * 0.95f / LMHBattle.m_fMapAspectRatio;

        float fZoneWidth = fMaxWidth / m_nDivideX;
        float fZoneHeight = fMaxHeight / m_nDivideY;
        if (nZone == 0)
        {
            nZone = Random.Range(0, m_nDivideX * m_nDivideY) + 1;
        }
        if (nZone < 1 || nZone > m_nDivideX * m_nDivideY)
        {
            Debug.LogError(" wrong zone num : " + nZone + " \t then random.");
            nZone = Random.Range(0, m_nDivideX * m_nDivideY) + 1;
        }

        // A requested zone is mapped through the shuffle, then split into column and row, with row
        // 0 at the top.
        nZone = m_aZoneShuffle[nZone - 1];

        int nX = (nZone - 1) % m_nDivideX;
        int nY = (nZone - 1) / m_nDivideX;

        Rect rect = new Rect();
        // For a 3 x 3 grid over 1900 x 475, shuffled zone 5 gives column 1 and row 1. That is x =
        // 633.33 - 950 = -316.67 and bottom y = 237.5 - 316.67 = -79.17, the centre cell.
        rect.Set(nX * fZoneWidth - (fMaxWidth / 2f), (fMaxHeight / 2f) - ((nY + 1) * fZoneHeight), fZoneWidth, fZoneHeight);

        return rect;
    }
}
