/*
 * Once in Start, sets the sibling UIRoot's manual height from the screen aspect at the fixed
 * width, never below the fixed height.
 */
using UnityEngine;

[AddComponentMenu("ProjectArca/UI/UIRoot Fixed Resolution")]
//适配机制
public class PAUIRootFixedResolution : MonoBehaviour
{
    public int m_FixedWidth = 720;
    public int m_FixedHeight = 1200;

    void Start()
    {
        float ratio = (float)Screen.width / (float)m_FixedWidth;
        // E.g. a 1440x2560 screen gives ratio 2 and height 1280.
        int height = (int)(Screen.height / ratio);
        if (height < m_FixedHeight)
            height = m_FixedHeight;

        UIRoot root = gameObject.GetComponent<UIRoot>();
        if (root)
            root.manualHeight = height;
    }
}
