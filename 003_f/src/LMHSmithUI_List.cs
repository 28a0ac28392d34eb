/*
 * Shows or hides its own GameObject, doing nothing when it is already in the requested state;
 * Initialize and Clear are empty.
 */
using UnityEngine;

public class LMHSmithUI_List : MonoBehaviour
{
    public void Initialize()
    {
    }

    public void Clear()
    {
    }

    public void OpenUI()
    {
        if (gameObject.activeSelf)
            return;
        gameObject.SetActive(true);
    }
    public void CloseUI()
    {
        if (!gameObject.activeSelf)
            return;
        gameObject.SetActive(false);
    }
}
