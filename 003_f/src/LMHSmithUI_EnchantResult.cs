using UnityEngine;
using dranotra;

/// <summary>
/// Popup showing the upgraded item and what improved. It reads the owner's EnchantedItemInfo and
/// UpdateList, so it must open after the result packet has been stored.
/// </summary>
public class LMHSmithUI_EnchantResult : LMHGameUI_Popup
{
    private LMHSmithUI_Enchant m_owner;

    public LMHInvenUI_Cell m_ItemCell;
    public PAUILabel m_Label_Description;

    public override void Open(GameObject owner)
    {
        base.Open(owner);

        // If the owner has no upgrade panel or no upgraded item, it returns before the dark
        // background is shown and before the popup is activated.
        m_owner = owner.GetComponent<LMHSmithUI_Enchant>();
        if (m_owner == null)
            return;

        if (m_owner.EnchantedItemInfo == null)
            return;

        if (m_ItemCell != null)
            m_ItemCell.Initialize(0, m_owner.EnchantedItemInfo);

        string updateInfo = string.Empty;
        if (m_Label_Description != null)
        {
            updateInfo = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetItemName(m_owner.EnchantedItemInfo);
            if (m_owner.UpdateList != null)
            {
                if (m_owner.UpdateList.Count > 0)
                {
                    foreach (dranotra.ItemUpdateInfo data in m_owner.UpdateList)
                    {
                        // Only upgrade and skill changes are listed; slot count and experience
                        // changes are skipped.
                        if (data.type == ItemUpdateInfo.eItemInfoType.ENCHANTMENT_LEVEL)
                        {
                            updateInfo = string.Format("{0}\n\n{1}{2}", updateInfo, PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "str_2567"), data.change_amount);
                        }
#if false // eItemInfoType has no type of this meaning
                        else if (data.type == ItemUpdateInfo.eItemInfoType.SLOTCOUNT)
                        {
                            continue;
                        }
#endif
                        else if (data.type == ItemUpdateInfo.eItemInfoType.ITEM_EXP)
                        {
                            continue;
                        }
                        else if (data.type == ItemUpdateInfo.eItemInfoType.ITEM_OPTION_VALUE)
                        {
                            // change_amount holds a skill table key, not a level. The level is
                            // read from the table and shown as the level one below it changing to
                            // the current level. A level of 0 prints nothing.
                            uint level_total = System.Convert.ToUInt32(data.change_amount);
                            int level_cur = LMHDataTableManager.Instance.SkillTable.GetSkillData(level_total).m_LEVEL;

                            int level_previous = level_cur - 1;
                            if (level_previous < 0)
                                level_previous = 0;

                            if (level_previous < level_cur)
                            {
                                updateInfo = string.Format("{0}\n\n{1}{2} -> {3}", updateInfo, PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "str_2591"), level_previous, level_cur);
                            }
                        }
                    }
                }
            }

            m_Label_Description.gameObject.SetActive(true);
            m_Label_Description.text = updateInfo;
        }

        if (m_GO_BlackBg != null)
            m_GO_BlackBg.SetActive(true);

        gameObject.SetActive(true);
    }

    /// <summary>
    /// The dark background is hidden after deactivation, so the screen dims only while the popup is
    /// visible.
    /// </summary>
    public override void Close()
    {
        base.Close();
        gameObject.SetActive(false);

        if (m_GO_BlackBg != null)
            m_GO_BlackBg.SetActive(false);
    }
}
