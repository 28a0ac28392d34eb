/*
 * Base class for blacksmith panels that collect up to five material items picked from inventory
 * cells. AddMaterialItem records each pick as a MatItemInfo: the cell's inventory index plus a
 * MaterialItem holding the item id and amount. getMaterialItemList copies those MaterialItems into
 * m_matItemList, the list to be sent to the server. Subclasses override setMaterialItems and
 * DoConfirmedAction, and LMHSmithUI_Confirm reads MatItemInfoList to display the picks and total
 * their cost.
 */
using UnityEngine;
using System.Collections.Generic;

public class LMHSmithUI_Base : MonoBehaviour
{
    /// <summary>
    /// 아이템과 실제 인벤토리의 위치를 가지고있는 구조체
    /// </summary>
    public struct MatItemInfo
    {
        public int realIndex;
        public dranotra.MaterialItem matItem;

        /// <summary>
        /// Creates a new MaterialItem for every entry, so id and amount are set by the caller
        /// afterwards.
        /// </summary>
        public MatItemInfo(int idx)
        {
            this.realIndex = idx;
            this.matItem = new dranotra.MaterialItem();
        }
    }

    public LMHInvenUI_Cell[] m_MaterialCells;           // 재료칸
    protected List<MatItemInfo> m_matItemInfoList;      // 재료 아이템과 실제 배낭에서의 아이템 위치
    protected List<dranotra.MaterialItem> m_matItemList;    // 서버에 보낼 재료 아이템
    #region === property ===
    public List<MatItemInfo> MatItemInfoList
    {
        get { return m_matItemInfoList; }
    }
    public List<dranotra.MaterialItem> MaterialItemList
    {
        get { return m_matItemList; }
    }
    #endregion
    public virtual bool AddMaterialItem(LMHInvenUI_Cell cell)  // 재료칸 셀에 아이템 넣기
    {
        bool resBool = false;
        MatItemInfo tInfo;

        // Entries are matched by item id, so picking an item that is already listed updates or
        // removes the existing entry instead of adding a second one.
        int i = this.m_matItemInfoList.FindIndex(dd => dd.matItem.item_id == cell.ItemId);      /// 인벤토리에 리스트있는지 확인

        if (i < 0)  /// list에 존재하지 않음
        {
            // Caps the list at five distinct items; a sixth pick changes nothing and returns
            // false.
            if (m_matItemInfoList.Count < 5)
            {
                tInfo = new MatItemInfo(cell.RealIndex);
                // The id is read from the inventory's list at the cell's real index.
                tInfo.matItem.item_id = LMHSubSceneGameUI.Instance.m_Inventory.m_InvenUI.ItemInfoList[cell.RealIndex].item_id;
                tInfo.matItem.item_amount = 1;
                this.m_matItemInfoList.Add(tInfo);
                if (cell.ItemInfo != null)
                {
                    // Only items with name id 10000 or 10002 have their cell count lowered; other
                    // items keep their count.
                    if (cell.ItemInfo.name_id == 10000u ||
                        cell.ItemInfo.name_id == 10002u)
                    {
                        cell.DecreaseItemCount();
                    }
                }
                resBool = true;
            }
        }
        else  /// list에 존재 <- 브레드이면 개수 올려주기
        {
            if (cell.ItemInfo != null)
            {
                if (cell.ItemInfo.name_id == 10000u ||
                    cell.ItemInfo.name_id == 10002u)
                {
                    // Stops the amount from going above the cell's stack size, but the pick still
                    // returns true when the cap is reached.
                    if (this.m_matItemInfoList[i].matItem.item_amount < cell.ItemInfo.amount)
                    {
                        // The change goes through to the list because MaterialItem is a reference
                        // type; only the MatItemInfo wrapper is a struct copy.
                        this.m_matItemInfoList[i].matItem.item_amount++;
                        cell.DecreaseItemCount();
                    }

                    resBool = true;
                }
                else
                {
                    // Picking an already listed item that is not 10000 or 10002 takes it off the
                    // list and returns false.
                    this.m_matItemInfoList.RemoveAt(i);
                    resBool = false;
                }
            }
        }

        return resBool;
    }

    protected virtual void setMaterialItems() { }   // 각 해당클래스에서 재료셀 처리
    public virtual void DoConfirmedAction() { }     // 각 해당클래스에서 확정행동

    /// <summary>
    /// 재료아이템 리스트를 가져온다.
    /// </summary>
    protected bool getMaterialItemList()
    {
        // An empty or missing pick list returns false and leaves m_matItemList as it was.
        if (this.m_matItemInfoList == null || this.m_matItemInfoList.Count == 0)
        {
            return false;
        }

        if (this.m_matItemList != null)
        {
            this.m_matItemList.Clear();
        }

        //---------------------
        m_matItemList = new List<dranotra.MaterialItem>();
        // Entries with a null MaterialItem are skipped, so the result can be empty even when picks
        // exist.
        foreach (MatItemInfo item in m_matItemInfoList)
        {
            if (item.matItem != null)
            {
                m_matItemList.Add(item.matItem);
            }
        }
        //---------------------

        if (m_matItemList == null || m_matItemList.Count == 0)
        {
            return false;
        }

        return true;
    }
}
