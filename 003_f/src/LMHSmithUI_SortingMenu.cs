/*
 * Shows the blacksmith's sort menu, a window over a black background, and applies the chosen
 * inventory sort. OpenUI and CloseUI toggle the whole object and always hide the menu part first,
 * while OpenMenu and CloseMenu show or hide only the window and background. A sort button sets the
 * label, sorts the shared inventory by the same type, then asks the blacksmith to finish sorting
 * mode. The label text is looked up from common text keys by sort type.
 */
using UnityEngine;

public class LMHSmithUI_SortingMenu : MonoBehaviour
{
    public GameObject m_MenuWindow;

    public LMUIButtonMessage m_ButtonMessage_Sorting;
    public PAUILabel m_Label_Sorting;

    public LMUIButtonMessage m_BlackBg;

    public void OpenUI()
    {
        // The menu (window and black background) is closed first even when the object is already
        // active, so reopening always starts with it closed.
        CloseMenu();

        // This early return comes before the label is set, so the label is refreshed only when the
        // object goes from hidden to shown.
        if (this.gameObject.activeSelf == true)
            return;

        this.gameObject.SetActive(true);

        // Reads the inventory's current sort type rather than a value stored here, so the label
        // follows the inventory.
        setLabel_Sorting(LMHSubSceneGameUI.Instance.m_Inventory.m_CurrentSortingType);
    }

    public void CloseUI()
    {
        // Hides the menu before the early return, as OpenUI does, so the window is hidden even if
        // the object is already inactive.
        CloseMenu();

        if (this.gameObject.activeSelf == false)
            return;

        this.gameObject.SetActive(false);
    }

    public void OpenMenu()
    {
        // Background and window are always switched together; in this class only OpenMenu shows
        // them.
        m_BlackBg.gameObject.SetActive(true);
        m_MenuWindow.SetActive(true);
    }

    public void CloseMenu()
    {
        m_BlackBg.gameObject.SetActive(false);
        m_MenuWindow.SetActive(false);
    }

    void OnButtonClick(GameObject sender)
    {
        if (string.Compare(sender.name, "btn_End") == 0)
        {
            // btn_End enters sorting mode (the sort menu) without changing the sort.
            LMHSubSceneGameUI.Instance.m_NewBlacksmith.SetSortingMode(false);
        }
        else if (string.Compare(sender.name, "btn_All") == 0)
        {
            // Label first, then the sort, then FinishSortingMode; each sort button repeats these
            // three steps with its own type.
            setLabel_Sorting(LMHGameUI_Inventory.SortingType.Acquired);
            LMHSubSceneGameUI.Instance.m_Inventory.SortInventory(LMHGameUI_Inventory.SortingType.Acquired);
            LMHSubSceneGameUI.Instance.m_NewBlacksmith.FinishSortingMode();
        }
        else if (string.Compare(sender.name, "btn_Enchant") == 0)
        {
            setLabel_Sorting(LMHGameUI_Inventory.SortingType.Enchant);
            LMHSubSceneGameUI.Instance.m_Inventory.SortInventory(LMHGameUI_Inventory.SortingType.Enchant);
            LMHSubSceneGameUI.Instance.m_NewBlacksmith.FinishSortingMode();
        }
        else if (string.Compare(sender.name, "btn_Element") == 0)
        {
            setLabel_Sorting(LMHGameUI_Inventory.SortingType.Property);
            LMHSubSceneGameUI.Instance.m_Inventory.SortInventory(LMHGameUI_Inventory.SortingType.Property);
            LMHSubSceneGameUI.Instance.m_NewBlacksmith.FinishSortingMode();
        }
        else if (string.Compare(sender.name, "btn_Magic") == 0)
        {
            setLabel_Sorting(LMHGameUI_Inventory.SortingType.Magic);
            LMHSubSceneGameUI.Instance.m_Inventory.SortInventory(LMHGameUI_Inventory.SortingType.Magic);
            LMHSubSceneGameUI.Instance.m_NewBlacksmith.FinishSortingMode();
        }
    }

    void setLabel_Sorting(LMHGameUI_Inventory.SortingType type)
    {
        // A sort type with no case here leaves the label text as it was.
        switch (type)
        {
            case LMHGameUI_Inventory.SortingType.Acquired:
                m_Label_Sorting.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "category_gain");
                break;
            case LMHGameUI_Inventory.SortingType.Enchant:
                m_Label_Sorting.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "category_grade");
                break;
            case LMHGameUI_Inventory.SortingType.Property:
                m_Label_Sorting.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "category_element");
                break;
            case LMHGameUI_Inventory.SortingType.Magic:
                m_Label_Sorting.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "category_magic");
                break;
        }
    }
}
