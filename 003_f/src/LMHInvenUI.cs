/*
 * Drives a vertically scrolling inventory grid that reuses a fixed pool of row objects (molecules)
 * found under this transform, moving them as the parent panel scrolls and refilling each with the
 * items for its logical row. initData builds m_itemInfoList from the current account's inventory;
 * in All mode it puts any EncScroll and BlessedEncScroll supply items ahead of equipment and may
 * sort the list. initCellData and updateItem then map row and column indices onto that list.
 * Initialize must run before Update, Refresh or the lookup methods, because they read the lists it
 * creates, and m_bInitialized makes Update skip work while data is rebuilt. Between
 * StartEnchantMode and StopEnchantMode, tapped cells are collected as materials and published to
 * LMHSubSceneGameUI.
 */
using System;
using System.Collections.Generic;
using dranotra;
using UnityEngine;

public class LMHInvenUI : MonoBehaviour
{
	/// <summary>
	/// Pairs a selected material with realIndex, the m_itemInfoList index of the cell it was picked
	/// from, which RemoveMaterialItem uses to find that cell again. matItem must be a reference
	/// type, since its fields are changed through list indexers elsewhere and the compiler allows
	/// that only for a class, so copies of this struct share one MaterialItem.
	/// </summary>
	public struct MatItemInfo
	{
		public int realIndex;

		public MaterialItem matItem;

		public MatItemInfo(int idx)
		{
			realIndex = idx;
			matItem = new MaterialItem();
		}
	}

	/// <summary>
	/// Selects the supply item that getSupplyItemInfo and getSupplyItem_InvenList look for; each
	/// value is matched against one fixed name_id in those methods.
	/// </summary>
	private enum eSupplyItemType
	{
		EncScroll = 0,
		BlessedEncScroll = 1,
		Book = 2
	}

	/// <summary>
	/// False while lists are being rebuilt and after Clear, so Update skips updateContent during
	/// those times.
	/// </summary>
	private bool m_bInitialized;

	/// <summary>
	/// Pool of row objects taken from this transform's children in child order; after setup,
	/// updateContent moves rows on their own, so pool order no longer matches screen order.
	/// </summary>
	private List<LMHInvenUI_Molecule> m_childMolecules;

	private LMHGameUI_Inventory.eInventoryType m_curInvenType;

	/// <summary>
	/// Logical row shown by the row that starts the run; initCellData takes it modulo the pool size
	/// to choose the starting molecule, and updateContent shifts it by one for each recycled row.
	/// </summary>
	private int m_topMolRealIndex;

	/// <summary>
	/// Together with m_minIndex, bounds the row index, measured in row heights of local y, that
	/// updateContent may move a recycled row to; when the two are equal, no bound applies.
	/// </summary>
	private int m_maxIndex;

	/// <summary>
	/// Amounts cached by initData; updateItem checks them to decide which supply cells lead row 0.
	/// </summary>
	private ulong m_encScrollCount;

	private ulong m_blessedEncScrollCount;

	private int m_weaponCount;

	/// <summary>
	/// In All mode, the number of supply entries added plus the equipment count; in OnlyWeapon
	/// mode, the equipment count alone.
	/// </summary>
	private int m_totalCellDataCount;

	public LMHGameUI_Inventory m_OwnerGameUI;

	public UIPanel m_ParentPanel;

	/// <summary>
	/// Vertical spacing between rows in local units; updateContent also divides local y by it to
	/// get a row index.
	/// </summary>
	public int m_ItemHeight = 133;

	private float m_startMolYpos = 10f;

	private int m_minIndex = -19;

	/// <summary>
	/// Items backing the grid in display order; SortItems reorders it in place.
	/// </summary>
	private List<ItemInfo> m_itemInfoList;

	private List<MatItemInfo> m_matItemInfoList;

	private List<MaterialItem> m_matItemList;

	public List<ItemInfo> ItemInfoList
	{
		get
		{
			return m_itemInfoList;
		}
	}

	public List<MatItemInfo> MatItemInfoList
	{
		get
		{
			return m_matItemInfoList;
		}
	}

	public List<MaterialItem> MaterialItemList
	{
		get
		{
			return m_matItemList;
		}
	}

	public void Initialize(LMHGameUI_Inventory.eInventoryType invenType)
	{
		m_bInitialized = false;
		base.gameObject.transform.parent.GetComponent<UIScrollView>().ResetPosition();
		if (m_childMolecules != null)
		{
			foreach (LMHInvenUI_Molecule m_childMolecule in m_childMolecules)
			{
				if (m_childMolecule != null)
				{
					m_childMolecule.Clear();
				}
			}
			m_childMolecules.Clear();
		}
		else
		{
			m_childMolecules = new List<LMHInvenUI_Molecule>();
		}
		if (m_itemInfoList != null)
		{
			m_itemInfoList.Clear();
		}
		m_itemInfoList = new List<ItemInfo>();
		LMHInvenUI_Molecule component = null;
		// Only children that carry LMHInvenUI_Molecule join the pool; each is initialized with its
		// child index i, which differs from its pool position if other children sit between them.
		for (int i = 0; i < base.gameObject.transform.childCount; i++)
		{
			component = base.gameObject.transform.GetChild(i).GetComponent<LMHInvenUI_Molecule>();
			if (component != null)
			{
				m_childMolecules.Add(component);
				component.Initialize(i);
			}
		}
		for (int j = 0; j < m_childMolecules.Count; j++)
		{
			// Rows are stacked downward from m_startMolYpos; with the defaults, row 2 sits at 10 -
			// 133*2 = -256.
			float y = m_startMolYpos - (float)(m_ItemHeight * j);
			m_childMolecules[j].transform.localPosition = new Vector3(0f, y, 0f);
		}
		m_curInvenType = invenType;
		// Starting at row 0 makes initCellData give molecule j logical row j.
		m_topMolRealIndex = 0;
		initData();
		initCellData();
		base.gameObject.transform.parent.GetComponent<UIScrollView>().ResetPosition();
		m_bInitialized = true;
	}

	/// <summary>
	/// Sets the item and molecule lists to null, so Initialize must run again before Refresh,
	/// RefreshSorting or any lookup; the material lists are only emptied.
	/// </summary>
	public void Clear()
	{
		m_bInitialized = false;
		if (m_matItemInfoList != null)
		{
			m_matItemInfoList.Clear();
		}
		if (m_matItemList != null)
		{
			m_matItemList.Clear();
		}
		if (m_itemInfoList != null)
		{
			m_itemInfoList.Clear();
			m_itemInfoList = null;
		}
		if (m_childMolecules != null)
		{
			foreach (LMHInvenUI_Molecule m_childMolecule in m_childMolecules)
			{
				m_childMolecule.Clear();
			}
			m_childMolecules.Clear();
			m_childMolecules = null;
		}
	}

	/// <summary>
	/// Reloads items from the account inventory and refills rows where they stand, keeping the
	/// scroll position and m_topMolRealIndex.
	/// </summary>
	public void Refresh()
	{
		m_bInitialized = false;
		initData();
		initCellData();
		m_bInitialized = true;
	}

	/// <summary>
	/// Reorders the existing m_itemInfoList without reloading from the inventory, then refills the
	/// visible rows.
	/// </summary>
	public void RefreshSorting()
	{
		m_bInitialized = false;
		SortItems(m_OwnerGameUI.m_CurrentSortingType);
		initCellData();
		m_bInitialized = true;
	}

	private void initData()
	{
		if (m_itemInfoList != null)
		{
			m_itemInfoList.Clear();
		}
		m_totalCellDataCount = 0;
		// In All mode, each supply item with a positive amount is counted and placed ahead of
		// equipment; a zero amount still updates the cached count, so updateItem leaves it out of
		// row 0.
		if (m_curInvenType == LMHGameUI_Inventory.eInventoryType.All)
		{
			ItemInfo supplyItemInfo = getSupplyItemInfo(eSupplyItemType.EncScroll);
			if (supplyItemInfo != null)
			{
				m_encScrollCount = supplyItemInfo.amount;
				if (m_encScrollCount > 0L)
				{
					m_totalCellDataCount++;
					m_itemInfoList.Add(supplyItemInfo);
				}
			}
			supplyItemInfo = getSupplyItemInfo(eSupplyItemType.BlessedEncScroll);
			if (supplyItemInfo != null)
			{
				m_blessedEncScrollCount = supplyItemInfo.amount;
				if (m_blessedEncScrollCount > 0L)
				{
					m_totalCellDataCount++;
					m_itemInfoList.Add(supplyItemInfo);
				}
			}
			// The weapon count is the inventory's equipment count, not the number of non-null
			// entries appended below.
			m_weaponCount = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetEquipItemCount();
			m_totalCellDataCount += m_weaponCount;
		}
		else if (m_curInvenType == LMHGameUI_Inventory.eInventoryType.OnlyWeapon)
		{
			m_totalCellDataCount = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetEquipItemCount();
		}
		// Equipment is appended in every mode, so in OnlyWeapon mode the list holds only
		// equipment; null entries are skipped, so the list can be shorter than GetEquipItemCount.
		for (int i = 0; i < PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetEquipItemCount(); i++)
		{
			ItemInfo arcaItemByInvenoryIdx = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaItemByInvenoryIdx(i);
			if (arcaItemByInvenoryIdx != null)
			{
				m_itemInfoList.Add(arcaItemByInvenoryIdx);
			}
		}
		// The total shown is the list length, which in All mode includes the supply entries.
		LMHSubSceneGameUI.Instance.SetItemTotalCount(m_itemInfoList.Count);
		// Items are sorted on load only in the NewBlacksmith game mode; otherwise the list keeps
		// inventory order.
		if (LMHSceneGame.Instance.CurrentGameMode == LMHSceneGame.eGameMode.NewBlacksmith)
		{
			SortItems(m_OwnerGameUI.m_CurrentSortingType);
		}
	}

	/// <summary>
	/// Refills every pooled row for the logical rows starting at m_topMolRealIndex, walking the
	/// pool circularly. With 6 molecules and m_topMolRealIndex 8, num is 2, and molecules 2, 3, 4,
	/// 5, 0 and 1 receive rows 8 through 13.
	/// </summary>
	private void initCellData()
	{
		int num = m_topMolRealIndex % m_childMolecules.Count;
		int num2 = 0;
		for (int i = 0; i < m_childMolecules.Count; i++)
		{
			if (num + i < m_childMolecules.Count)
			{
				num2 = num + i;
			}
			else
			{
				num2 = num + i - m_childMolecules.Count;
			}
			updateItem(m_childMolecules[num2], i, m_topMolRealIndex + i);
		}
	}

	private void Update()
	{
		if (m_bInitialized)
		{
			updateContent();
		}
	}

	/// <summary>
	/// True for any index outside 0..Count-1, meaning no item backs that cell.
	/// </summary>
	public bool IsEmptyCell(int cellIdx)
	{
		if (cellIdx < m_itemInfoList.Count && cellIdx >= 0)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Splits a flat cell index into row and column using the first molecule's cell count, which
	/// assumes every row has that many cells; with 5 cells per row, index 12 is row 2, column 2. If
	/// no pooled molecule currently shows that row, index stays 0 and the first molecule's y is
	/// used. The result pairs the row's local y with the cell's local x.
	/// </summary>
	public Vector3 GetCellPosition(int cellRealIdx)
	{
		int num = cellRealIdx / m_childMolecules[0].m_ItemCellList.Count;
		int num2 = cellRealIdx % m_childMolecules[0].m_ItemCellList.Count;
		int index = 0;
		for (int i = 0; i < m_childMolecules.Count; i++)
		{
			if (m_childMolecules[i].RealIndex == num)
			{
				index = i;
				break;
			}
		}
		float y = m_childMolecules[index].transform.localPosition.y;
		float x = m_childMolecules[index].m_ItemCellList[num2].transform.localPosition.x;
		Vector3 result = new Vector3(x, y, 0f);
		return result;
	}

	/// <summary>
	/// Searches only the cells currently displayed; if the item is not on a visible row, the fixed
	/// fallback position is returned.
	/// </summary>
	public Vector3 GetCellPosition(ulong itemId)
	{
		for (int i = 0; i < m_childMolecules.Count; i++)
		{
			for (int j = 0; j < m_childMolecules[i].m_ItemCellList.Count; j++)
			{
				if (m_childMolecules[i].m_ItemCellList[j].ItemId == itemId)
				{
					return GetCellPosition(m_childMolecules[i].m_ItemCellList[j].RealIndex);
				}
			}
		}
		return new Vector3(-280f, 45f, 0f);
	}

	/// <summary>
	/// Returns 0 for any index at or past the end of the list.
	/// </summary>
	public ulong GetSelectedItemId(int cellRealIdx)
	{
		if (cellRealIdx >= m_itemInfoList.Count)
		{
			return 0L;
		}
		return m_itemInfoList[cellRealIdx].item_id;
	}

	/// <summary>
	/// Returns -1 both for an empty list and when no item has that id.
	/// </summary>
	public int GetCellIndexFromId(ulong id)
	{
		if (m_itemInfoList.Count == 0)
		{
			return -1;
		}
		return m_itemInfoList.FindIndex((ItemInfo obj) => obj.item_id == id);
	}

	/// <summary>
	/// Begins material selection with new, empty lists.
	/// </summary>
	public void StartEnchantMode()
	{
		if (m_matItemInfoList != null)
		{
			m_matItemInfoList.Clear();
		}
		m_matItemInfoList = new List<MatItemInfo>();
		if (m_matItemList != null)
		{
			m_matItemList.Clear();
		}
		m_matItemList = new List<MaterialItem>();
	}

	/// <summary>
	/// Empties both material lists but keeps them allocated; GetMaterialItemList then returns null.
	/// </summary>
	public void StopEnchantMode()
	{
		if (m_matItemInfoList != null)
		{
			m_matItemInfoList.Clear();
		}
		if (m_matItemList != null)
		{
			m_matItemList.Clear();
		}
	}

	public bool IsSelectableAsMaterial(GameObject go)
	{
		bool result = false;
		return result;
	}

	/// <summary>
	/// Handles a tap on a cell during material selection. The cell's RealIndex picks an entry in
	/// m_itemInfoList, and that entry's id is looked up again in the account inventory. Items with
	/// name_id 0 and the weapon equipped for boss mode are refused with a toast. A new item is
	/// added with amount 1 only while fewer than 5 entries are held; the cap counts entries, not
	/// amounts. Tapping an item already held adds one more unit of a stackable scroll, up to its
	/// inventory amount, but removes a non-stackable item and returns false to mark it deselected.
	/// </summary>
	public bool AddMaterialItem(GameObject go)
	{
		bool result = false;
		LMHInvenUI_Cell cell = go.GetComponent<LMHInvenUI_Cell>();
		if (cell == null)
		{
			return false;
		}
		Debug.Log("AddMaterialItem RealIndex : " + cell.RealIndex);
		ItemInfo arcaItemByItemId = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaItemByItemId(m_itemInfoList[cell.RealIndex].item_id);
		if (arcaItemByItemId == null)
		{
			return false;
		}
		if (arcaItemByItemId.name_id == 0)
		{
			LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, 23295), 50f, 1f, 0.2f);
			return false;
		}
		if (arcaItemByItemId.item_id == LMHSubSceneGameUI.Instance.m_BossModeReady.EquipedWeaponId)
		{
			LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, 23340), 50f, 1f, 0.2f);
			return false;
		}
		int num = m_matItemInfoList.FindIndex((MatItemInfo item) => item.matItem.item_id == m_itemInfoList[cell.RealIndex].item_id);
		if (num < 0)
		{
			if (m_matItemInfoList.Count < 5)
			{
				MatItemInfo item = new MatItemInfo(cell.RealIndex);
				item.matItem.item_id = m_itemInfoList[cell.RealIndex].item_id;
				item.matItem.item_amount = 1uL;
				m_matItemInfoList.Add(item);
				// The two name_ids that getSupplyItemInfo matches for EncScroll and
				// BlessedEncScroll are treated as stackable, and each unit taken lowers the count
				// shown on the cell.
				if (arcaItemByItemId != null && (arcaItemByItemId.name_id == 10000 || arcaItemByItemId.name_id == 10002))
				{
					go.GetComponent<LMHInvenUI_Cell>().DecreaseItemCount();
				}
				result = true;
			}
		}
		else if (arcaItemByItemId != null)
		{
			if (arcaItemByItemId.name_id == 10000 || arcaItemByItemId.name_id == 10002)
			{
				// At the cap the tap still returns true but changes nothing; with 3 in the
				// inventory, a fourth tap leaves item_amount at 3.
				if (m_matItemInfoList[num].matItem.item_amount < arcaItemByItemId.amount)
				{
					m_matItemInfoList[num].matItem.item_amount++;
					go.GetComponent<LMHInvenUI_Cell>().DecreaseItemCount();
				}
				result = true;
			}
			else
			{
				m_matItemInfoList.RemoveAt(num);
				result = false;
			}
		}
		// The material list is pushed on every path that gets past the early returns, even when
		// nothing changed.
		LMHSubSceneGameUI.Instance.SetMaterialItems(m_matItemInfoList);
		return result;
	}

	/// <summary>
	/// Undoes one selection. For the two stackable scroll ids, it takes one unit off the matching
	/// entry and gives one back to the cell's shown count, dropping the entry when its amount
	/// reaches zero; other items are removed outright. The cell is found by the realIndex recorded
	/// at add time, and if that row is not displayed, no cell count is restored.
	/// </summary>
	public void RemoveMaterialItem(MatItemInfo matItemInfo)
	{
		ItemInfo arcaItemByItemId = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaItemByItemId(matItemInfo.matItem.item_id);
		if (arcaItemByItemId == null)
		{
			return;
		}
		if (arcaItemByItemId.name_id == 10000 || arcaItemByItemId.name_id == 10002)
		{
			for (int i = 0; i < m_matItemInfoList.Count; i++)
			{
				LMHInvenUI_Cell celllbyRealIndex = null;
				if (m_matItemInfoList[i].matItem.item_id != matItemInfo.matItem.item_id)
				{
					continue;
				}
				// With an amount of 2, the first call leaves 1 and restores one cell count; the
				// second call reaches 0, restores the count and removes the entry.
				m_matItemInfoList[i].matItem.item_amount--;
				if (m_matItemInfoList[i].matItem.item_amount <= 0)
				{
					celllbyRealIndex = GetCelllbyRealIndex(matItemInfo.realIndex);
					if (celllbyRealIndex != null)
					{
						celllbyRealIndex.IncreaseItemCount();
					}
					m_matItemInfoList.RemoveAt(i);
					break;
				}
				celllbyRealIndex = GetCelllbyRealIndex(matItemInfo.realIndex);
				if (celllbyRealIndex != null)
				{
					celllbyRealIndex.IncreaseItemCount();
				}
			}
		}
		else
		{
			for (int j = 0; j < m_matItemInfoList.Count; j++)
			{
				if (m_matItemInfoList[j].matItem.item_id == matItemInfo.matItem.item_id)
				{
					m_matItemInfoList.RemoveAt(j);
					break;
				}
			}
		}
		LMHSubSceneGameUI.Instance.SetMaterialItems(m_matItemInfoList);
	}

	/// <summary>
	/// Returns null when nothing is selected; otherwise it rebuilds m_matItemList from the same
	/// MaterialItem objects the selection holds, so a change made through one list shows in both.
	/// </summary>
	public List<MaterialItem> GetMaterialItemList()
	{
		if (m_matItemInfoList == null || m_matItemInfoList.Count == 0)
		{
			return null;
		}
		if (m_matItemList != null)
		{
			m_matItemList.Clear();
		}
		m_matItemList = new List<MaterialItem>();
		foreach (MatItemInfo m_matItemInfo in m_matItemInfoList)
		{
			if (m_matItemInfo.matItem != null)
			{
				m_matItemList.Add(m_matItemInfo.matItem);
			}
		}
		return m_matItemList;
	}

	/// <summary>
	/// Searches only displayed cells and returns null when that index is not on a visible row.
	/// </summary>
	public LMHInvenUI_Cell GetCelllbyRealIndex(int realIdx)
	{
		for (int i = 0; i < m_childMolecules.Count; i++)
		{
			for (int j = 0; j < m_childMolecules[i].m_ItemCellList.Count; j++)
			{
				if (m_childMolecules[i].m_ItemCellList[j].RealIndex == realIdx)
				{
					return m_childMolecules[i].m_ItemCellList[j];
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Matches on each displayed cell's ItemInfo.item_id and returns null when no visible cell
	/// holds the item.
	/// </summary>
	public LMHInvenUI_Cell GetCellByItemId(ulong itemId)
	{
		for (int i = 0; i < m_childMolecules.Count; i++)
		{
			for (int j = 0; j < m_childMolecules[i].m_ItemCellList.Count; j++)
			{
				if (m_childMolecules[i].m_ItemCellList[j].ItemInfo.item_id == itemId)
				{
					return m_childMolecules[i].m_ItemCellList[j];
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Returns the first supply item in the account inventory whose name_id matches the type, or
	/// null when there is none.
	/// </summary>
	private ItemInfo getSupplyItemInfo(eSupplyItemType type)
	{
		for (int i = 0; i < PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetSupplyItemCount(); i++)
		{
			ItemInfo arcaSupplyItemByInventoryIdx = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaSupplyItemByInventoryIdx(i);
			if (arcaSupplyItemByInventoryIdx == null)
			{
				continue;
			}
			if (type == eSupplyItemType.EncScroll)
			{
				if (arcaSupplyItemByInventoryIdx.name_id == 10000)
				{
					return arcaSupplyItemByInventoryIdx;
				}
			}
			else if (type == eSupplyItemType.BlessedEncScroll)
			{
				if (arcaSupplyItemByInventoryIdx.name_id == 10002)
				{
					return arcaSupplyItemByInventoryIdx;
				}
			}
			else if (type == eSupplyItemType.Book && arcaSupplyItemByInventoryIdx.name_id == 20000)
			{
				return arcaSupplyItemByInventoryIdx;
			}
		}
		return null;
	}

	/// <summary>
	/// Uses the same matching as getSupplyItemInfo but searches m_itemInfoList, so it finds a
	/// supply only if initData added it there.
	/// </summary>
	private ItemInfo getSupplyItem_InvenList(eSupplyItemType type)
	{
		for (int i = 0; i < m_itemInfoList.Count; i++)
		{
			if (type == eSupplyItemType.EncScroll)
			{
				if (m_itemInfoList[i].name_id == 10000)
				{
					return m_itemInfoList[i];
				}
			}
			else if (type == eSupplyItemType.BlessedEncScroll)
			{
				if (m_itemInfoList[i].name_id == 10002)
				{
					return m_itemInfoList[i];
				}
			}
			else if (type == eSupplyItemType.Book && m_itemInfoList[i].name_id == 20000)
			{
				return m_itemInfoList[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Recycles rows every frame. The panel's corners are converted into this transform's local
	/// space, and their midpoint becomes the view center. A row more than half the pool's height
	/// below that center moves up by the full pool height, and a row more than half above it moves
	/// down; each move rebinds the row and shifts m_topMolRealIndex. With 8 rows of 133, half the
	/// height is 532 and each jump is 1064.
	/// </summary>
	private void updateContent()
	{
		float num = (float)m_ItemHeight * (float)m_childMolecules.Count * 0.5f;
		Vector3[] worldCorners = m_ParentPanel.worldCorners;
		for (int i = 0; i < 4; i++)
		{
			Vector3 vector = worldCorners[i];
			vector = base.transform.InverseTransformPoint(vector);
			worldCorners[i] = vector;
		}
		// Corners 0 and 2 are opposite each other, so a lerp at 0.5 between them gives the center.
		Vector3 vector2 = Vector3.Lerp(worldCorners[0], worldCorners[2], 0.5f);
		float num2 = num * 2f;
		for (int j = 0; j < m_childMolecules.Count; j++)
		{
			Transform transform = m_childMolecules[j].transform;
			float num3 = transform.localPosition.y - vector2.y;
			if (num3 < 0f - num)
			{
				Vector3 localPosition = transform.localPosition;
				localPosition.y += num2;
				num3 = localPosition.y - vector2.y;
				// Rows lie at y at or below the start, so the row index comes from y and is later
				// made positive: y = -655 gives RoundToInt(-4.92) = -5, which is row 5.
				int val = Mathf.RoundToInt(localPosition.y / (float)m_ItemHeight);
				// The move is applied only when the new index lies within m_minIndex..m_maxIndex,
				// or when both bounds are equal; otherwise the row stays put and is tested again
				// next frame.
				if (m_minIndex == m_maxIndex || (m_minIndex <= val && val <= m_maxIndex))
				{
					transform.localPosition = localPosition;
					updateItem(m_childMolecules[j], j, Mathf.Abs(val));
					m_topMolRealIndex--;
					m_OwnerGameUI.CheckSelectedMark();
				}
			}
			else if (num3 > num)
			{
				Vector3 localPosition2 = transform.localPosition;
				localPosition2.y -= num2;
				num3 = localPosition2.y - vector2.y;
				int val2 = Mathf.RoundToInt(localPosition2.y / (float)m_ItemHeight);
				if (m_minIndex == m_maxIndex || (m_minIndex <= val2 && val2 <= m_maxIndex))
				{
					transform.localPosition = localPosition2;
					updateItem(m_childMolecules[j], j, Mathf.Abs(val2));
					m_topMolRealIndex++;
					m_OwnerGameUI.CheckSelectedMark();
				}
			}
		}
	}

	/// <summary>
	/// Binds one row to logical row realIdx and hides cells past the end of the data. In All mode,
	/// row 0 is special: supply entries with positive cached amounts fill the first cells, and the
	/// remaining cells show m_itemInfoList[i] by column. This lines up because initData put those
	/// supplies at the front of the list. Other rows read m_itemInfoList[realIdx * cellsPerRow +
	/// column]; with 5 cells per row, row 2, column 3 reads index 13.
	/// </summary>
	private void updateItem(LMHInvenUI_Molecule mol, int index, int realIdx)
	{
		int num = 0;
		if (m_curInvenType == LMHGameUI_Inventory.eInventoryType.All)
		{
			num = m_totalCellDataCount - m_weaponCount;
		}
		else if (m_curInvenType == LMHGameUI_Inventory.eInventoryType.OnlyWeapon)
		{
			num = 0;
		}
		mol.RealIndex = realIdx;
		ItemInfo itemInfo = null;
		if (m_curInvenType == LMHGameUI_Inventory.eInventoryType.All)
		{
			int num2 = 0;
			if (realIdx == 0)
			{
				if (m_encScrollCount > 0)
				{
					itemInfo = getSupplyItem_InvenList(eSupplyItemType.EncScroll);
					if (itemInfo != null)
					{
						mol.SetSupplyItemCell(num2, itemInfo);
						num2++;
					}
					if (m_blessedEncScrollCount > 0)
					{
						itemInfo = getSupplyItem_InvenList(eSupplyItemType.BlessedEncScroll);
						if (itemInfo != null)
						{
							mol.SetSupplyItemCell(num2, itemInfo);
							num2++;
						}
					}
				}
				else if (m_blessedEncScrollCount > 0)
				{
					itemInfo = getSupplyItem_InvenList(eSupplyItemType.BlessedEncScroll);
					if (itemInfo != null)
					{
						mol.SetSupplyItemCell(num2, itemInfo);
						num2++;
					}
				}
				// Starting at num2 skips the supply cells; since the supplies hold the same
				// leading list indices, i indexes the list directly.
				for (int i = num2; i < mol.m_ItemCellList.Count; i++)
				{
					if (i < m_itemInfoList.Count)
					{
						itemInfo = m_itemInfoList[i];
						if (itemInfo != null)
						{
							mol.SetVisibleCell(i, true);
							mol.SetItemCell(i, itemInfo);
						}
						else
						{
							mol.SetVisibleCell(i, false);
						}
					}
					else
					{
						mol.SetVisibleCell(i, false);
					}
				}
				return;
			}
			for (int j = 0; j < mol.m_ItemCellList.Count; j++)
			{
				// num2 is 0 here, because only the row-0 branch increments it.
				int num3 = realIdx * mol.m_ItemCellList.Count + j - num2;
				if (num3 < 0)
				{
					continue;
				}
				if (num3 < m_itemInfoList.Count)
				{
					itemInfo = m_itemInfoList[num3];
					if (itemInfo != null)
					{
						mol.SetItemCell(j, itemInfo);
						mol.SetVisibleCell(j, true);
					}
					else
					{
						mol.SetVisibleCell(j, false);
					}
				}
				else
				{
					mol.SetVisibleCell(j, false);
				}
			}
		}
		else
		{
			// Inventory types other than All and OnlyWeapon leave the row unchanged.
			if (m_curInvenType != LMHGameUI_Inventory.eInventoryType.OnlyWeapon)
			{
				return;
			}
			// OnlyWeapon rows read straight from the account inventory by index, so the order set
			// by SortItems does not affect them.
			for (int k = 0; k < mol.m_ItemCellList.Count; k++)
			{
				int num4 = realIdx * mol.m_ItemCellList.Count + k - num;
				if (num4 < 0)
				{
					continue;
				}
				if (num4 < PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetEquipItemCount())
				{
					itemInfo = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaItemByInvenoryIdx(num4);
					if (itemInfo != null)
					{
						mol.SetVisibleCell(k, true);
						mol.SetItemCell(k, itemInfo);
					}
					else
					{
						mol.SetVisibleCell(k, false);
					}
				}
				else
				{
					mol.SetVisibleCell(k, false);
				}
			}
		}
	}

	/// <summary>
	/// Rebuilds m_itemInfoList in place. The first EncScroll and BlessedEncScroll entries, found by
	/// their name_ids, move to the front in that order, and the rest follows in the chosen order.
	/// Acquired sorts by item_id, highest first. Enchant, Property and Magic each put locked items
	/// before unlocked ones; Property groups by item condition and Magic by option_value, highest
	/// first, and each group then goes through sortList_byEnchantLevel. Clearing and refilling the
	/// same list keeps the instance exposed by ItemInfoList.
	/// </summary>
	public void SortItems(LMHGameUI_Inventory.SortingType type)
	{
		List<ItemInfo> list = new List<ItemInfo>();
		int num = m_itemInfoList.FindIndex((ItemInfo obj) => obj.name_id == 10000);
		if (num != -1)
		{
			list.Add(m_itemInfoList[num]);
			m_itemInfoList.Remove(m_itemInfoList[num]);
		}
		num = m_itemInfoList.FindIndex((ItemInfo obj) => obj.name_id == 10002);
		if (num != -1)
		{
			list.Add(m_itemInfoList[num]);
			m_itemInfoList.Remove(m_itemInfoList[num]);
		}
		switch (type)
		{
		case LMHGameUI_Inventory.SortingType.Acquired:
			// Highest item_id comes first; ids 5, 12 and 9 become 12, 9, 5.
			m_itemInfoList.Sort((ItemInfo x, ItemInfo y) => y.item_id.CompareTo(x.item_id));
			using (List<ItemInfo>.Enumerator enumerator = m_itemInfoList.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					ItemInfo current = enumerator.Current;
					list.Add(current);
				}
				break;
			}
		case LMHGameUI_Inventory.SortingType.Enchant:
		{
			List<ItemInfo> lockedList2;
			List<ItemInfo> unlockedList2;
			getDividedList_byLocking(m_itemInfoList, out lockedList2, out unlockedList2);
			List<ItemInfo> outputList;
			sortList_byEnchantLevel(lockedList2, out outputList);
			List<ItemInfo> outputList2;
			sortList_byEnchantLevel(unlockedList2, out outputList2);
			using (List<ItemInfo>.Enumerator enumerator2 = outputList.GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					ItemInfo current2 = enumerator2.Current;
					list.Add(current2);
				}
			}
			using (List<ItemInfo>.Enumerator enumerator3 = outputList2.GetEnumerator())
			{
				while (enumerator3.MoveNext())
				{
					ItemInfo current3 = enumerator3.Current;
					list.Add(current3);
				}
				break;
			}
		}
		case LMHGameUI_Inventory.SortingType.Property:
		{
			List<ItemInfo> lockedList3;
			List<ItemInfo> unlockedList3;
			getDividedList_byLocking(m_itemInfoList, out lockedList3, out unlockedList3);
			Dictionary<string, List<ItemInfo>> outputDic2;
			sortedDic_byProperty(lockedList3, out outputDic2);
			using (Dictionary<string, List<ItemInfo>>.Enumerator enumerator4 = outputDic2.GetEnumerator())
			{
				KeyValuePair<string, List<ItemInfo>> current4;
				while (enumerator4.MoveNext())
				{
					current4 = enumerator4.Current;
					List<ItemInfo> value = new List<ItemInfo>();
					outputDic2.TryGetValue(current4.Key, out value);
					List<ItemInfo> outputList4;
					sortList_byEnchantLevel(value, out outputList4);
					using (List<ItemInfo>.Enumerator enumerator5 = outputList4.GetEnumerator())
					{
						while (enumerator5.MoveNext())
						{
							ItemInfo current5 = enumerator5.Current;
							list.Add(current5);
						}
					}
				}
			}
			Dictionary<string, List<ItemInfo>> outputDic;
			sortedDic_byProperty(unlockedList3, out outputDic);
			using (Dictionary<string, List<ItemInfo>>.Enumerator enumerator6 = outputDic.GetEnumerator())
			{
				KeyValuePair<string, List<ItemInfo>> current6;
				while (enumerator6.MoveNext())
				{
					current6 = enumerator6.Current;
					List<ItemInfo> value2 = new List<ItemInfo>();
					outputDic.TryGetValue(current6.Key, out value2);
					List<ItemInfo> outputList5;
					sortList_byEnchantLevel(value2, out outputList5);
					using (List<ItemInfo>.Enumerator enumerator7 = outputList5.GetEnumerator())
					{
						while (enumerator7.MoveNext())
						{
							ItemInfo current7 = enumerator7.Current;
							list.Add(current7);
						}
					}
				}
				break;
			}
		}
		case LMHGameUI_Inventory.SortingType.Magic:
		{
			List<ItemInfo> lockedList;
			List<ItemInfo> unlockedList;
			getDividedList_byLocking(m_itemInfoList, out lockedList, out unlockedList);
			Dictionary<uint, List<ItemInfo>> outputDic2;
			sortedDic_byOptionValue(lockedList, out outputDic2);
			using (Dictionary<uint, List<ItemInfo>>.Enumerator enumerator8 = outputDic2.GetEnumerator())
			{
				KeyValuePair<uint, List<ItemInfo>> current8;
				while (enumerator8.MoveNext())
				{
					current8 = enumerator8.Current;
					List<ItemInfo> value3 = new List<ItemInfo>();
					outputDic2.TryGetValue(current8.Key, out value3);
					List<ItemInfo> outputList2;
					sortList_byEnchantLevel(value3, out outputList2);
					using (List<ItemInfo>.Enumerator enumerator9 = outputList2.GetEnumerator())
					{
						while (enumerator9.MoveNext())
						{
							ItemInfo current9 = enumerator9.Current;
							list.Add(current9);
							Debug.Log("ItemId : " + current9.item_id + " / optval : " + current9.option_value + " / name : " + current9.name_id + " / exp : " + current9.item_exp);
						}
					}
				}
			}
			Dictionary<uint, List<ItemInfo>> outputDic;
			sortedDic_byOptionValue(unlockedList, out outputDic);
			using (Dictionary<uint, List<ItemInfo>>.Enumerator enumerator10 = outputDic.GetEnumerator())
			{
				KeyValuePair<uint, List<ItemInfo>> current10;
				while (enumerator10.MoveNext())
				{
					current10 = enumerator10.Current;
					List<ItemInfo> value4 = new List<ItemInfo>();
					outputDic.TryGetValue(current10.Key, out value4);
					List<ItemInfo> outputList3;
					sortList_byEnchantLevel(value4, out outputList3);
					using (List<ItemInfo>.Enumerator enumerator11 = outputList3.GetEnumerator())
					{
						while (enumerator11.MoveNext())
						{
							ItemInfo current11 = enumerator11.Current;
							list.Add(current11);
							Debug.Log("ItemId : " + current11.item_id + " / optval : " + current11.option_value + " / name : " + current11.name_id + " / exp : " + current11.item_exp);
						}
					}
				}
				break;
			}
		}
		}
		m_itemInfoList.Clear();
		foreach (ItemInfo item in list)
		{
			m_itemInfoList.Add(item);
		}
		list.Clear();
	}

	/// <summary>
	/// Keeps input order within each list; an item whose lock flag is not specified counts as
	/// unlocked.
	/// </summary>
	private void getDividedList_byLocking(List<ItemInfo> itemInfoList, out List<ItemInfo> lockedList, out List<ItemInfo> unlockedList)
	{
		lockedList = new List<ItemInfo>();
		unlockedList = new List<ItemInfo>();
		foreach (ItemInfo itemInfo in itemInfoList)
		{
			if (itemInfo.is_lockSpecified)
			{
				switch (itemInfo.is_lock)
				{
				case true:
					lockedList.Add(itemInfo);
					break;
				case false:
					unlockedList.Add(itemInfo);
					break;
				}
			}
			else
			{
				unlockedList.Add(itemInfo);
			}
		}
	}

	/// <summary>
	/// Groups items by the condition on their item table entry: Absorb, AttackSpeed and
	/// MeleeCritical each get their own key, and every other condition shares a fourth key. Items
	/// with no table entry or no condition are skipped, so they drop out of the Property sort. The
	/// groups are then added to outputDic in that fixed order, skipping any that are empty, and
	/// SortItems appends them as it enumerates outputDic.
	/// </summary>
	private void sortedDic_byProperty(List<ItemInfo> list, out Dictionary<string, List<ItemInfo>> outputDic)
	{
		Dictionary<string, List<ItemInfo>> dictionary = new Dictionary<string, List<ItemInfo>>();
		foreach (ItemInfo item in list)
		{
			LMHDataTable_Item.LMHItemData itemData = LMHDataTableManager.Instance.ItemTable.GetItemData(item.name_id);
			if (itemData == null)
			{
				continue;
			}
			LMHDataDefine.cConditionData condition = itemData.GetCondition();
			if (condition == null)
			{
				continue;
			}
			switch (condition.m_CONDITION)
			{
			case LMHDataDefine.eCondition.Absorb:
				if (dictionary.ContainsKey("흡혈"))
				{
					dictionary["흡혈"].Add(item);
				}
				else
				{
					List<ItemInfo> list2 = new List<ItemInfo>();
					list2.Add(item);
					dictionary.Add("흡혈", list2);
				}
				break;
			case LMHDataDefine.eCondition.AttackSpeed:
				if (dictionary.ContainsKey("공격속도"))
				{
					dictionary["공격속도"].Add(item);
				}
				else
				{
					List<ItemInfo> list3 = new List<ItemInfo>();
					list3.Add(item);
					dictionary.Add("공격속도", list3);
				}
				break;
			case LMHDataDefine.eCondition.MeleeCritical:
				if (dictionary.ContainsKey("치명타"))
				{
					dictionary["치명타"].Add(item);
				}
				else
				{
					List<ItemInfo> list4 = new List<ItemInfo>();
					list4.Add(item);
					dictionary.Add("치명타", list4);
				}
				break;
			default:
				if (dictionary.ContainsKey("주문"))
				{
					dictionary["주문"].Add(item);
				}
				else
				{
					List<ItemInfo> list5 = new List<ItemInfo>();
					list5.Add(item);
					dictionary.Add("주문", list5);
				}
				break;
			}
		}
		outputDic = new Dictionary<string, List<ItemInfo>>();
		foreach (KeyValuePair<string, List<ItemInfo>> item2 in dictionary)
		{
			if (item2.Key == "흡혈")
			{
				outputDic.Add(item2.Key, item2.Value);
			}
		}
		foreach (KeyValuePair<string, List<ItemInfo>> item3 in dictionary)
		{
			if (item3.Key == "공격속도")
			{
				outputDic.Add(item3.Key, item3.Value);
			}
		}
		foreach (KeyValuePair<string, List<ItemInfo>> item4 in dictionary)
		{
			if (item4.Key == "치명타")
			{
				outputDic.Add(item4.Key, item4.Value);
			}
		}
		foreach (KeyValuePair<string, List<ItemInfo>> item5 in dictionary)
		{
			if (item5.Key == "주문")
			{
				outputDic.Add(item5.Key, item5.Value);
			}
		}
	}

	/// <summary>
	/// Groups items by option_value, with items lacking one under key 0, then adds the groups to
	/// outputDic by key, highest first: keys 3, 0 and 7 are added as 7, 3, 0.
	/// </summary>
	private void sortedDic_byOptionValue(List<ItemInfo> list, out Dictionary<uint, List<ItemInfo>> outputDic)
	{
		Dictionary<uint, List<ItemInfo>> dictionary = new Dictionary<uint, List<ItemInfo>>();
		foreach (ItemInfo item in list)
		{
			if (item.option_valueSpecified)
			{
				switch (dictionary.ContainsKey(item.option_value))
				{
				case false:
				{
					List<ItemInfo> list3 = new List<ItemInfo>();
					list3.Add(item);
					dictionary.Add(item.option_value, list3);
					break;
				}
				case true:
					dictionary[item.option_value].Add(item);
					break;
				}
			}
			else if (!dictionary.ContainsKey(0u))
			{
				List<ItemInfo> list2 = new List<ItemInfo>();
				list2.Add(item);
				dictionary.Add(0u, list2);
			}
			else
			{
				dictionary[0u].Add(item);
			}
		}
		List<uint> list4 = new List<uint>();
		foreach (KeyValuePair<uint, List<ItemInfo>> item2 in dictionary)
		{
			if (!list4.Contains(item2.Key))
			{
				list4.Add(item2.Key);
			}
		}
		list4.Sort((uint x, uint y) => y.CompareTo(x));
		outputDic = new Dictionary<uint, List<ItemInfo>>();
		List<ItemInfo> value = new List<ItemInfo>();
		for (int i = 0; i < list4.Count; i++)
		{
			dictionary.TryGetValue(list4[i], out value);
			outputDic.Add(list4[i], value);
		}
	}

	/// <summary>
	/// Groups items by enchantment_level, with an unspecified level counting as 0, orders the
	/// levels highest first, and orders each level through sortList_byNameId; levels 2, 5 and 2
	/// give the level-5 item first, then both level-2 items.
	/// </summary>
	private void sortList_byEnchantLevel(List<ItemInfo> list, out List<ItemInfo> outputList)
	{
		Dictionary<uint, List<ItemInfo>> dictionary = new Dictionary<uint, List<ItemInfo>>();
		foreach (ItemInfo item in list)
		{
			if (item.enchantment_levelSpecified)
			{
				switch (dictionary.ContainsKey(item.enchantment_level))
				{
				case true:
					dictionary[item.enchantment_level].Add(item);
					break;
				case false:
				{
					List<ItemInfo> list3 = new List<ItemInfo>();
					list3.Add(item);
					dictionary.Add(item.enchantment_level, list3);
					break;
				}
				}
			}
			else if (dictionary.ContainsKey(0u))
			{
				dictionary[0u].Add(item);
			}
			else
			{
				List<ItemInfo> list2 = new List<ItemInfo>();
				list2.Add(item);
				dictionary.Add(0u, list2);
			}
		}
		List<uint> list4 = new List<uint>();
		foreach (KeyValuePair<uint, List<ItemInfo>> item2 in dictionary)
		{
			if (!list4.Contains(item2.Key))
			{
				list4.Add(item2.Key);
			}
		}
		list4.Sort((uint x, uint y) => y.CompareTo(x));
		outputList = new List<ItemInfo>();
		for (int i = 0; i < list4.Count; i++)
		{
			List<ItemInfo> value = new List<ItemInfo>();
			dictionary.TryGetValue(list4[i], out value);
			List<ItemInfo> outputList2;
			sortList_byNameId(value, out outputList2);
			for (int j = 0; j < outputList2.Count; j++)
			{
				outputList.Add(outputList2[j]);
			}
		}
	}

	/// <summary>
	/// Groups items by name_id, highest first, and orders each group by item_exp, highest first.
	/// </summary>
	private void sortList_byNameId(List<ItemInfo> list, out List<ItemInfo> outputList)
	{
		Dictionary<uint, List<ItemInfo>> dictionary = new Dictionary<uint, List<ItemInfo>>();
		foreach (ItemInfo item in list)
		{
			if (dictionary.ContainsKey(item.name_id))
			{
				dictionary[item.name_id].Add(item);
				continue;
			}
			List<ItemInfo> list2 = new List<ItemInfo>();
			list2.Add(item);
			dictionary.Add(item.name_id, list2);
		}
		List<uint> list3 = new List<uint>();
		foreach (KeyValuePair<uint, List<ItemInfo>> item2 in dictionary)
		{
			if (!list3.Contains(item2.Key))
			{
				list3.Add(item2.Key);
			}
		}
		list3.Sort((uint x, uint y) => y.CompareTo(x));
		outputList = new List<ItemInfo>();
		for (int i = 0; i < list3.Count; i++)
		{
			List<ItemInfo> value = new List<ItemInfo>();
			dictionary.TryGetValue(list3[i], out value);
			List<ItemInfo> outputList2;
			// sortList_byExp sorts value in place, so the loop below reads value already in exp
			// order.
			sortList_byExp(value, out outputList2);
			for (int j = 0; j < value.Count; j++)
			{
				outputList.Add(value[j]);
			}
		}
	}

	/// <summary>
	/// Sorts the caller's list in place by item_exp, highest first, and copies it out; List.Sort is
	/// not stable, so items with equal exp may come out in any order.
	/// </summary>
	private void sortList_byExp(List<ItemInfo> list, out List<ItemInfo> outputList)
	{
		outputList = new List<ItemInfo>();
		list.Sort((ItemInfo x, ItemInfo y) => y.item_exp.CompareTo(x.item_exp));
		for (int i = 0; i < list.Count; i++)
		{
			outputList.Add(list[i]);
		}
	}
}
