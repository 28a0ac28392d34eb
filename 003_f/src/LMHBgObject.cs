/*
 * Makes a background prop collide and sort like other battle sprites. Awake adds a circle collider
 * and moves the object into the squashed vertical map space, keeping its sprite at the authored
 * height. The ILMHSpriteSort members give depth, sort order and distance tests.
 */
using UnityEngine;

public class LMHBgObject : MonoBehaviour, ILMHSpriteSort
{
    private UISprite m_Sprite = null;
    private SpriteRenderer m_SpriteRenderer = null;
    public float m_MeterSize = 1f;

    private void Awake()
    {
        // Collider
        CircleCollider2D _collider = this.gameObject.AddComponent<CircleCollider2D>();
        // m_MeterSize acts as a diameter in meters. For example, size 2 gives a radius of one
        // meter's worth of units.
        _collider.radius = m_MeterSize * LMHBattle.m_OneMeter * 0.5f;
        _collider.sharedMaterial = LMHBattle.Instance.m_PhysicsMaterial2D;

        // Sprite
        m_Sprite = this.GetComponentInChildren<UISprite>();
        m_SpriteRenderer = this.GetComponentInChildren<SpriteRenderer>();
        Vector3 vPosNormal = this.transform.localPosition;

        float fOriginalY = vPosNormal.y;
        // The object moves into squashed space while its sprite is shifted back by the difference.
        // With y 200 and ratio 2, the object sits at 100 and the sprite at local +100, so it still
        // draws at 200.
        vPosNormal.y /= LMHBattle.m_fMapAspectRatio;

        this.transform.localPosition = vPosNormal;

        Vector3 vPosSprite = Vector3.zero;
        vPosSprite.y = -vPosNormal.y + fOriginalY;

        if (m_Sprite != null)
        {
            m_Sprite.transform.localPosition = vPosSprite;
        }
        if (m_SpriteRenderer != null)
        {
            m_SpriteRenderer.transform.localPosition = vPosSprite;
        }
    }

    public float GetRadius()
    {
        // Unlike the collider setup in Awake, this radius includes the x scale, so a scale of 2
        // doubles it.
        return (m_MeterSize * LMHBattle.m_OneMeter * 0.5f) * this.transform.localScale.x;
    }

    #region ILMHSpriteSort Functions
    public void ISS_ChangeDepth(int nDepth)
    {
        if (m_Sprite != null)
        {
            // Depths start at 1000 in steps of 10, so index 3 gives 1030.
            m_Sprite.depth = 1000 + (nDepth * 10);
        }
        if (m_SpriteRenderer != null)
        {
            m_SpriteRenderer.sortingOrder = 1000 + (nDepth * 10);
        }
    }
    public int ISS_CompareSortPositionTo(ILMHSpriteSort compareObj)
    {
        Vector3 vPos = this.transform.localPosition;
        // Sorts by local y in ascending order.
        return vPos.y.CompareTo((compareObj as MonoBehaviour).transform.localPosition.y);
    }
    public LMHBattle.eSpriteType ISS_GetSpriteType()
    {
        return LMHBattle.eSpriteType.BgObject;
    }
    public bool ISS_IsIn_Bottom(Vector3 vecPos, float fCheckRadius)
    {
        // True when the circles of radius GetRadius and fCheckRadius touch or overlap.
        if ((vecPos - transform.localPosition).magnitude > GetRadius() + fCheckRadius)
        {
            return false;
        }
        return true;
    }
    public bool ISS_IsIn_Body(Vector3 vecPos, float fCheckRadius)
    {
        if ((vecPos - transform.localPosition).magnitude > GetRadius() + fCheckRadius)
        {
            return false;
        }
        return true;
    }
    #endregion
}
