/*
 * Runs a blacksmith screen where the player inspects one selected inventory item and sells, equips
 * or enchants it, switching between a normal layout and a taller enchant layout. StartLMHGameUI
 * opens the shared inventory and resets to Normal mode, and StopLMHGameUI ends the sound ducking,
 * closes the inventory and clears the enchant materials. Clicks reach OnButtonClick and are told
 * apart by the sender object's name, and OnBackButtonPressed replays the matching button's
 * OnClick. SetItemDetailInfo loads the selected item into m_targetItemInfo, which the button
 * branches, changeSmithMode and SetMateiralItems then read.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using dranotra;

public class LMHGameUI_Blacksmith : LMHGameUI
{
	/// <summary>
	/// None is never a working layout; it lets a reset force the next changeSmithMode call to run,
	/// because that method returns early when the mode is unchanged.
	/// </summary>
	public enum eSmithMode
	{
		None = 0,
		Normal,
		Enchant
	};

	private eSmithMode m_curSmithMode;
	/// <summary>
	/// Replaced by every SetItemDetailInfo call; a failed lookup there leaves it null.
	/// </summary>
	private ItemInfo m_targetItemInfo;

	public eSmithMode CurSmithMode { get { return m_curSmithMode; } }
	
	public LMUIButtonScale m_LMUIButtonScale_BackButton;
	
	// UI - Normal
	//
	// ButtonImage
	public LMUIButtonImage m_LMUIButtonImage_SellCancel;
	// ButtonImage - Enchant
	public LMUIButtonImage m_LMUIButtonImage_EnchantModeCancel;
	public LMUIButtonImage m_LMUIButtonImage_EnchantConfirmCancel;
	public LMUIButtonMessage m_LMUIButtonMessage_EnchantResult;
	// Game object - Tip
	public GameObject m_GO_Tip;
	public LMUIButtonMessage m_LMUIButtonMessage_CloseTip;
	// Label
	public PAUILabel m_Label_CrystalCount;
	public PAUILabel m_Label_ItemCount;
	// Cell
	public LMHInvenUI_Cell m_ItemCell;
	public PAUILabel m_Label_ItemOption2;
	// Button
	public LMUIButtonImage m_Button_Sell;
	public LMUIButtonImage m_Button_Enchant;
	public LMUIButtonImage m_Button_Equip;
	public LMUIButtonImage m_Button_Enchant_Ok;
	// Game object
	public GameObject m_GO_smith_normal;
	public GameObject m_GO_smith_enchant;
	// Sprite
	public UISprite m_Sprite_Frame;
	public UISprite m_Sprite_InnerFrame;
	public UISprite m_Sprite_InnerFrameBg;
	public UISprite m_Sprite_InnerBg;

	// UI - Enchant
	//
	public LMHInvenUI_Materials m_MaterialsEnchant;

	// Inventory
	public LMHGameUI_Inventory m_Inventory;

	/// <summary>
	/// The inventory is opened before initialize, which positions it and calls its Initialize; the
	/// scene is told the mode change is complete only after the screen is set up.
	/// </summary>
	public override void StartLMHGameUI()
	{
		m_GO_Tip.SetActive(false);
		PASoundManager.Instance.StartDucking();
		LMHSubSceneGameUI.Instance.OpenInventory();
		initialize();
		LMHSceneGame.Instance.OnCompleteBattleChangeGameMode();
	}

	public override void StopLMHGameUI()
	{
		PASoundManager.Instance.FinishDucking();
		LMHSubSceneGameUI.Instance.CloseInventory();
		m_MaterialsEnchant.Clear();
	}

	private void initialize()
	{
		// Resetting to None first makes the switch to Normal take effect even when the screen was
		// last left in Normal mode, so the normal layout is reapplied on every open.
		m_curSmithMode = eSmithMode.None;
		changeSmithMode(eSmithMode.Normal);

		if (null != m_Inventory)
		{
			m_Inventory.transform.localPosition = new Vector3(0, 0);
			m_Inventory.Initialize();
		}

		setCrystalCount();
	}

	/// <summary>
	/// Closes the innermost open layer first: the tip, then in Enchant mode the result popup, any
	/// other popup, or the enchant mode itself, and in Normal mode a popup or finally the whole
	/// screen; it always reports the key as handled.
	/// </summary>
	public override bool OnBackButtonPressed()
	{
		if (m_GO_Tip.activeSelf)
		{
			m_LMUIButtonMessage_CloseTip.OnClick();
		}
		else if (m_curSmithMode == eSmithMode.Enchant)
		{
			if (m_Inventory.m_PopUp_EnchantResult.gameObject.activeSelf)
			{
				m_LMUIButtonMessage_EnchantResult.OnClick();
			}
			else if (m_Inventory.IsOpenedPopUp())
			{
				m_LMUIButtonImage_EnchantConfirmCancel.OnClick();
			}
			else
			{
				m_LMUIButtonImage_EnchantModeCancel.OnClick();
			}
		}
		else
		{
			if (m_Inventory.IsOpenedPopUp())
			{
				m_LMUIButtonImage_SellCancel.OnClick();
			}
			else
			{
				m_LMUIButtonScale_BackButton.OnClick();
			}
		}
		return true;
	}

	/// <summary>
	/// Branches on the sender's GameObject name; string.Compare returning 0 means the names match
	/// exactly.
	/// </summary>
	private void OnButtonClick(GameObject sender)
	{
		if (sender.name.StartsWith("mat_"))
		{
			removeMaterialItem(sender);
		}
		else if (0 == string.Compare(sender.name, "back_Button"))
		{
			// In either mode an open popup is closed first; only a second press leaves enchant
			// mode or, from Normal mode, returns the game to normal battle.
			if (m_curSmithMode == eSmithMode.Enchant)
			{
				if (m_Inventory.IsOpenedPopUp())
				{
					m_Inventory.ClosePopUp();
				}
				else
				{
					m_Inventory.RefreshInventory();
					changeSmithMode(eSmithMode.Normal);
				}
			}
			else if (m_curSmithMode == eSmithMode.Normal)
			{
				if (m_Inventory.IsOpenedPopUp())
				{
					m_Inventory.ClosePopUp();
				}
				else
				{
					LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.Battle_Normal);
				}
			}
		}
		else if (0 == string.Compare(sender.name, "Button_Sell"))
		{
            // The refusal rules match setButtonState_Sell: a name_id of 0 or the currently
            // equipped weapon dims the Sell button and is refused here with a toast.
            if (0 == m_targetItemInfo.name_id)
			{
				LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText,11207), 100.0f, 1.0f, 0.2f);
				return;
			}
            if (m_targetItemInfo.item_id == LMHSubSceneGameUI.Instance.m_BossModeReady.EquipedWeaponId)
			{
				LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText,11254), 100.0f, 1.0f, 0.2f);
				return;
			}
			m_Inventory.OpenPopUp_Sell();
		}
		else if (0 == string.Compare(sender.name, "Button_Enchant"))
		{
			// 아이템이 무기인지 확인
            if (null == m_targetItemInfo || 0 == m_targetItemInfo.name_id)
			{
				LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText,11207), 100.0f, 1.0f, 0.2f);
				return;
			}
            // These two name_id values are refused here and in the Equip branch, and
            // SetItemDetailInfo gives each its own option text.
            if (10000 == m_targetItemInfo.name_id || 10002 == m_targetItemInfo.name_id)
			{
				LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText,11268), 100.0f, 1.0f, 0.2f);
				return;
			}
			// The mode switch runs first, so RefreshInventory redraws an inventory already
			// switched by ChangeInventory_EnchantMode.
			changeSmithMode(eSmithMode.Enchant);
			m_Inventory.RefreshInventory();
			LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText,11289), 50.0f, 1.0f, 0.2f);
		}
		else if (0 == string.Compare(sender.name, "Button_Equip"))
		{
            // Without a loaded target this branch does nothing.
            if (null == m_targetItemInfo)
                return;
            if (10000 == m_targetItemInfo.name_id || 10002 == m_targetItemInfo.name_id)
			{
				LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText,11299), 100.0f, 1.0f, 0.2f);
				return;
			}
            // The equipped weapon cannot be equipped again; otherwise a save request is sent and
            // onSaveUserSettingComplete applies the change locally once it finishes.
            if (m_targetItemInfo.item_id == LMHSubSceneGameUI.Instance.m_BossModeReady.EquipedWeaponId)
			{
				LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText,11325), 100.0f, 1.0f, 0.2f);
				return;
			}
			// 서버에 무기 교체 패킷을 날림
			PANetwork.Instance.GetUserSettingNetwork().DoRequestSaveUserSetting_ChangeEquip(m_targetItemInfo.item_id, onSaveUserSettingComplete);
		}
		else if (0 == string.Compare(sender.name, "Button_Enchant_Ok"))
		{
			// Enchanting needs at least one selected material; changeButtonState_EnchantOk dims
			// the Ok button on the same count.
			if (0 >= m_Inventory.m_InvenUI.MatItemInfoList.Count)
			{
				LMHBattle.Instance.ShowToastMessage(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText,11341), 120.0f, 1.0f, 0.2f);
				return;
			}
			m_Inventory.OpenPopUp_Enchant();
			LMHBattle.Instance.OnCompleteToastMessage();
		}
		else if (0 == string.Compare(sender.name, "Button_EnchantCancel"))
		{
			changeSmithMode(eSmithMode.Normal);
			m_Inventory.RefreshInventory();
			LMHBattle.Instance.OnCompleteToastMessage();
		}
		else if (sender.name == "Button_CloseTip")
		{
			m_GO_Tip.SetActive(false);
		}
		else if (sender.name == "Button_OpenTip")
		{
			m_GO_Tip.SetActive(true);
		}
	}

	/// <summary>
	/// Only the crystal label is refreshed here.
	/// </summary>
	public void RefreshBlackSmith(int idx)
	{
		setCrystalCount();
	}

	/// <summary>
	/// Uses whatever m_targetItemInfo holds when the callback runs. Reloading the details with the
	/// new EquipedWeaponId makes item_id equal it, so setButtonState_Equip and setButtonState_Sell
	/// both set alpha 0.3.
	/// </summary>
	private void onSaveUserSettingComplete()
	{
		LMHSubSceneGameUI.Instance.m_BossModeReady.ChangeEquipedWeapon(m_targetItemInfo.item_id);
		m_Inventory.RefreshInventory();
		SetItemDetailInfo(LMHSubSceneGameUI.Instance.m_BossModeReady.EquipedWeaponId);
	}

	private void setCrystalCount()
	{
		if (m_Label_CrystalCount != null)
		{
			m_Label_CrystalCount.text = string.Format("{0}", PAGameDataManager.instance.GetCurrentAccount().AccountCrystal);
		}
	}

	/// <summary>
	/// Each real mode sets frame heights, the item count label position and inventory rows: Normal
	/// uses 364 high and 5 rows at the origin, and Enchant uses 500 high and 4 rows with the
	/// inventory's parent moved down by 140.
	/// </summary>
	private void changeSmithMode(eSmithMode mode)
	{
		if (m_curSmithMode == mode)
		{
			return;
		}

		m_curSmithMode = mode;

		switch (mode)
		{
			case eSmithMode.Normal:
				m_ItemCell.SetEnable_PrevExp(false);
				// Normal mode shows the target's current exp, while Enchant mode shows an expected
				// exp computed with no materials (null) until SetMateiralItems supplies some.
				m_ItemCell.SetExpLabel(m_targetItemInfo);
				m_Sprite_Frame.height = 364;
				m_Sprite_InnerFrame.height = 289;
				m_Sprite_InnerFrameBg.height = 268;
				m_Sprite_InnerBg.height = 154;
				m_Label_ItemCount.transform.localPosition = new Vector3(311, -260, 0);
				m_GO_smith_normal.SetActive(true);
				m_GO_smith_enchant.SetActive(false);
				m_Inventory.ChangeInventory_NormalMode();
				m_Inventory.ChangeInventoryHeight(5);
				m_Inventory.transform.parent.localPosition = new Vector3(0, 0);
				break;

			case eSmithMode.Enchant:
				m_ItemCell.SetEnable_PrevExp(true);
				m_ItemCell.SetExpectedExp(m_targetItemInfo, null);
				m_Sprite_Frame.height = 500;
				m_Sprite_InnerFrame.height = 328;
				m_Sprite_InnerFrameBg.height = 307;
				m_Sprite_InnerBg.height = 167;
				m_Label_ItemCount.transform.localPosition = new Vector3(311, -394, 0);
				m_GO_smith_normal.SetActive(false);
				m_GO_smith_enchant.SetActive(true);
				// The materials panel is reinitialised on each entry to Enchant mode, and the Ok
				// button alpha is recomputed below from the inventory's material list.
				m_MaterialsEnchant.Initialize();
				m_Inventory.ChangeInventory_EnchantMode();
				m_Inventory.ChangeInventoryHeight(4);
				m_Inventory.transform.parent.localPosition = new Vector3(0, -140);
				changeButtonState_EnchantOk();
				break;
		}
	}

	public void FinishEnchantMode()
	{
		changeSmithMode(eSmithMode.Normal);
	}

	private void removeMaterialItem(GameObject go)
	{
		// Expects the clicked object's parent to hold a cell whose RealIndex indexes the
		// MatItemInfoList of the materials panel one level above it.
		int itemIdx = go.transform.parent.GetComponent<LMHInvenUI_Cell>().RealIndex;
        m_Inventory.RemoveMaterialItem(go.transform.parent.parent.GetComponent<LMHInvenUI_Materials>().MatItemInfoList[itemIdx]);
	}

	/// <summary>
	/// Looks the item up by id in the current account's inventory; if none is found it returns
	/// early, leaving the cell and button states as they were.
	/// </summary>
	public void SetItemDetailInfo(ulong itemId)
	{
		// Label Name, Level 은 Cell 로 대체

		// Description
		m_targetItemInfo = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaItemByItemId(itemId);
		if (null == m_targetItemInfo)
		{
			return;
		}

		if (null != m_ItemCell)
		{
			m_ItemCell.Initialize(0, m_targetItemInfo);

			if (m_targetItemInfo.inventory_typeSpecified)
			{
				// Equipment with item_id 0 gets a second option line with common text, and any
				// other equipment hides that line.
				if (m_targetItemInfo.inventory_type == ItemInfo.eInventoryType.INVEN_EQUIPMENT)
				{
					// 공격력 :
					// 맨손일 때
                    if (0 == m_targetItemInfo.item_id)
					{
						m_ItemCell.SetEnable_Options(true);
						m_Label_ItemOption2.gameObject.SetActive(true);
						m_Label_ItemOption2.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText,11207);
					}
					else
					{
						m_ItemCell.SetEnable_Options(true);
						m_Label_ItemOption2.gameObject.SetActive(false);
					}
				}
				else if (m_targetItemInfo.inventory_type == ItemInfo.eInventoryType.INVEN_SUPPLY)
				{
					// Supply items show options, and only the two special name_id values show a
					// second line, each with its own text.
					m_ItemCell.SetEnable_Options(true);
                    if (10000 == m_targetItemInfo.name_id)
					{
						m_Label_ItemOption2.gameObject.SetActive(true);
						m_Label_ItemOption2.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, 11237);
					}
					else if (m_targetItemInfo.name_id == 10002)
					{
						m_Label_ItemOption2.gameObject.SetActive(true);
						m_Label_ItemOption2.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, 11266);
					}
					else
					{
						m_Label_ItemOption2.gameObject.SetActive(false);
					}
				}
			}

			// 경험치 바
			if (m_targetItemInfo.item_expSpecified)
			{
                // The exp bar appears only when exp is specified, the item is not a supply item
                // and item_id is not 0.
                if (m_targetItemInfo.inventory_type == ItemInfo.eInventoryType.INVEN_SUPPLY)
				{
					m_ItemCell.SetEnable_Exp(false);
				}
                else if (m_targetItemInfo.item_id == 0)
                {
                    m_ItemCell.SetEnable_Exp(false);
                }
                else
				{
					m_ItemCell.SetEnable_Exp(true);
				}
			}
			else
			{
				m_ItemCell.SetEnable_Exp(false);
			}
		}

		// Button
		// Sell
		setButtonState_Sell(m_targetItemInfo);

		// Enchant
		setButtonState_Enchant(m_targetItemInfo);

		// Equip
		setButtonState_Equip(m_targetItemInfo);

		if (m_targetItemInfo.enchant_item_expSpecified)
		{
		}
	}

	public void SetItemTotalCount(int nCount)
	{
		// Shows the count against the server's max_inventory_size; for example 12 items with a
		// maximum of 100 gives "(12/100)".
		m_Label_ItemCount.text = string.Format("({0}/{1})", nCount, PANetwork.Instance.GetConfigAckPacket().max_inventory_size);
	}

	// Sell
	private void setButtonState_Sell(ItemInfo itemInfo)
	{
		// 매번 그려 주기 때문에 상태값을 체크할 필요없이 무조건 초기화 해줌.
		if (itemInfo.name_id == 0 || itemInfo.item_id == LMHSubSceneGameUI.Instance.m_BossModeReady.EquipedWeaponId)
			(m_Button_Sell.gameObject.GetComponent("UISprite") as UISprite).alpha = 0.3f;
		else
			(m_Button_Sell.gameObject.GetComponent("UISprite") as UISprite).alpha = 1.0f;
	}

	// Enchant
	private void setButtonState_Enchant(ItemInfo itemInfo)
	{
		// An unspecified is_enchantable is treated as not enchantable; these helpers set only the
		// sprite alpha, 1.0 when enabled and 0.3 when dimmed.
		if (false == itemInfo.is_enchantableSpecified)
		{
			setEnable_Enchant(false);
			return;
		}

		// enchant 가능할 때
		if (itemInfo.is_enchantable)
		{
			setEnable_Enchant(true);
		}
		// enchant 불가능일 때
		else
		{
			setEnable_Enchant(false);
		}
	}

	private void setEnable_Enchant(bool bEnable)
	{
		if (bEnable)
		{
			(m_Button_Enchant.gameObject.GetComponent("UISprite") as UISprite).alpha = 1.0f;
		}
		else
		{
			(m_Button_Enchant.gameObject.GetComponent("UISprite") as UISprite).alpha = 0.3f;
		}
	}

	// Equip
	private void setButtonState_Equip(ItemInfo itemInfo)
	{
		// Only equipment that is not the equipped weapon gets a full-alpha Equip button; a missing
		// inventory type or any other type is dimmed.
		if (false == itemInfo.inventory_typeSpecified)
		{
			setEnable_Equip(false);
			return;
		}

		if (itemInfo.inventory_type == ItemInfo.eInventoryType.INVEN_EQUIPMENT)
		{
            if (itemInfo.item_id == LMHSubSceneGameUI.Instance.m_BossModeReady.EquipedWeaponId)
			{
				setEnable_Equip(false);
			}
			else
			{
				setEnable_Equip(true);
			}
		}
		else
		{
			setEnable_Equip(false);
		}
	}

	private void setEnable_Equip(bool bEnable)
	{
		if (bEnable)
		{
			(m_Button_Equip.gameObject.GetComponent("UISprite") as UISprite).alpha = 1.0f;
		}
		else
		{
			(m_Button_Equip.gameObject.GetComponent("UISprite") as UISprite).alpha = 0.3f;
		}
	}

	// Enchant
	private void changeButtonState_EnchantOk()
	{
		// 매번 그려 주기 때문에 상태값을 체크할 필요없이 무조건 초기화 해줌.
		if (null == m_Inventory.m_InvenUI.MatItemInfoList)
		{
			// With no list the Ok button keeps whatever alpha it already had.
			return;
		}
		if (0 >= m_Inventory.m_InvenUI.MatItemInfoList.Count)
		{
			(m_Button_Enchant_Ok.gameObject.GetComponent("UISprite") as UISprite).alpha = 0.3f;
		}
		else
		{
			(m_Button_Enchant_Ok.gameObject.GetComponent("UISprite") as UISprite).alpha = 1.0f;
		}
	}

	public void SetMateiralItems(List<LMHInvenUI.MatItemInfo> matItemInfoList)
	{
		// Without a target or a list nothing changes; otherwise the panel, the expected exp
		// preview and the Ok button are updated from the same list.
		if ((null == m_targetItemInfo) || (null == matItemInfoList) || matItemInfoList.Count < 0)
		{
			return;
		}

		m_MaterialsEnchant.SetMaterialItems(matItemInfoList);
		m_ItemCell.SetExpectedExp(m_targetItemInfo, matItemInfoList);
		changeButtonState_EnchantOk();
	}
}
