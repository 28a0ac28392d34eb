/*
 * Runs the blacksmith screen as one state machine over a main menu and the enchant, sell,
 * item-list and sorting sub-screens. Every transition goes through changeSmithMode, which stores
 * the new state, shows or hides panels, sets the title from the text table and passes the sub-mode
 * and the bClear flag to the enchant or sell sub-UI. Button clicks, the public Set methods,
 * FinishSortingMode and the settings-saved callback are the ways in, and the back button moves one
 * step up from the current state. StartLMHGameUI initializes the sub-UIs and enters MainMenu
 * before anything else runs, and StopLMHGameUI clears them.
 */
using UnityEngine;
using System.Collections.Generic;

public class LMHGameUI_NewBlacksmith : LMHGameUI
{	
	/// <summary>
	/// The sorting states are overlays: their changeSmithMode branches only open the sorting menu
	/// and leave the title and the other panels as the base state left them.
	/// </summary>
	public enum eBlacksmithMode
	{		
		MainMenu,
		Enchant_Ready,
		Enchant_Selection,
		Enchant_Ready_Sorting,
		Enchant_Selection_Sorting,
		Enchant_Popup_Confirm,
		Enchant_Popup_Result,
		Sell_Selection,
		Sell_Selection_Sorting,
		Sell_Popup_Confirm,
		Sell_Popup_Result,
		ItemList,
		ItemList_Sorting,
	}
	
	// state
	private eBlacksmithMode m_curState;
	
	// button
	public LMUIButtonScale 	m_LMUIButtonScale_BackButton;
	
	// Title label
	public PAUILabel		m_Label_Titile;	
	
	// panel 있는꼴 보기 싫어서 만든다.
	public UIPanel			m_Panel_MainMenu;
	
	// UI class
	public LMHSmithUI_Enchant 		m_SmithUI_Enchant;
	public LMHSmithUI_Sell			m_SmithUI_Sell;
	public LMHSmithUI_List 			m_SmithUI_List;
	public LMHSmithUI_SortingMenu 	m_SmithUI_SortingMenu;
	
	// Label
	public PAUILabel	m_Label_CrystalCount;
	
	/// <summary>
	/// Read-only view of the state; only changeSmithMode writes m_curState.
	/// </summary>
	public eBlacksmithMode CurrentState
	{
		get { return m_curState; }
	}
	
	
	#region LMHGameUI override
	
	/// <summary>
	/// Ducking starts before initialize, which ends by entering MainMenu, and the scene is told the
	/// mode change is done only after that.
	/// </summary>
	public override void StartLMHGameUI()
	{
		PASoundManager.Instance.StartDucking();		
		initialize();		
		LMHSceneGame.Instance.OnCompleteBattleChangeGameMode();
	}

	/// <summary>
	/// Ends the ducking started in StartLMHGameUI and clears the enchant and sell sub-UIs.
	/// </summary>
	public override void StopLMHGameUI()
	{		
		PASoundManager.Instance.FinishDucking();
		clear();
	}
	
	/// <summary>
	/// Hands the press to the on-screen back button's OnClick and returns true so the caller treats
	/// the press as handled.
	/// </summary>
	public override bool OnBackButtonPressed()
	{
		m_LMUIButtonScale_BackButton.OnClick();		
		return true;
	}
	
	//========================================================================================
	//
	// 초기화 관련
	//
	//========================================================================================
	
	private void initialize()
	{
		// main menu는 기본적으로 숨겨둔다.
		m_Panel_MainMenu.gameObject.SetActive( false );
		
		// UI class
		m_SmithUI_Enchant.Initialize();
		// Only the enchant and sell sub-UIs get an Initialize call; the list and sorting menu are
		// just opened and closed later.
		m_SmithUI_Sell.Initialize();
		
		// Entering MainMenu turns the main menu panel back on right after it was hidden above, and
		// closes every sub-UI and the inventory.
		changeSmithMode( eBlacksmithMode.MainMenu, true );
	}
	
	private void clear()
	{
		// Matches initialize: only the enchant and sell sub-UIs have their state cleared.
		m_SmithUI_Enchant.Clear();
		m_SmithUI_Sell.Clear();
	}
	
	#endregion
	
	//========================================================================================
	//
	// button event
	//
	//========================================================================================
	
	private void OnButtonClick(GameObject sender)
	{			
		// Buttons are told apart by their GameObject name, so a renamed button matches no branch
		// and its click does nothing.
		if ( string.Compare(sender.name , "Button_Back") == 0 )
		{		
			// Each state goes back one level. Sorting overlays and confirm popups return with
			// bClear false so the screen below keeps its selection; result popups return with
			// true, e.g. Enchant_Popup_Result goes to Enchant_Ready cleared, and Sell_Popup_Result
			// goes to Sell_Selection cleared.
			switch( m_curState )
			{
				case eBlacksmithMode.MainMenu:
					// Back from the main menu leaves the blacksmith by switching the game mode to
					// Battle_Normal.
					LMHSceneGame.Instance.ChangeGameMode( LMHSceneGame.eGameMode.Battle_Normal );
					break;
					
				case eBlacksmithMode.Enchant_Ready:
					changeSmithMode( eBlacksmithMode.MainMenu, true );
					break;
					
				case eBlacksmithMode.Enchant_Ready_Sorting:
                    changeSmithMode(eBlacksmithMode.Enchant_Ready, false);
					break;		
					
				case eBlacksmithMode.Enchant_Selection:
					changeSmithMode( eBlacksmithMode.Enchant_Ready, true );
					break;
					
				case eBlacksmithMode.Enchant_Selection_Sorting:
					changeSmithMode( eBlacksmithMode.Enchant_Selection, false );
					break;

				case eBlacksmithMode.Enchant_Popup_Confirm:
					changeSmithMode( eBlacksmithMode.Enchant_Selection, false );
					break;
					
				case eBlacksmithMode.Enchant_Popup_Result:
					changeSmithMode( eBlacksmithMode.Enchant_Ready, true );
					break;
					
				case eBlacksmithMode.Sell_Selection:
					changeSmithMode( eBlacksmithMode.MainMenu, true );
					break;

				case eBlacksmithMode.Sell_Selection_Sorting:
					changeSmithMode( eBlacksmithMode.Sell_Selection, false );
					break;
					
				case eBlacksmithMode.Sell_Popup_Confirm:
					changeSmithMode( eBlacksmithMode.Sell_Selection, false );
					break;
					
				case eBlacksmithMode.Sell_Popup_Result:
					changeSmithMode( eBlacksmithMode.Sell_Selection, true );
					break;
					
				case eBlacksmithMode.ItemList:
					changeSmithMode( eBlacksmithMode.MainMenu, true );
					break;
					
				case eBlacksmithMode.ItemList_Sorting:
					changeSmithMode( eBlacksmithMode.ItemList, false );
					break;
			}
		}
		else if ( string.Compare(sender.name , "Button_Menu_Enchant") == 0 )
		{
			// The main menu buttons always enter their sub-screen with bClear true.
			changeSmithMode( eBlacksmithMode.Enchant_Ready, true );
		}
		else if ( string.Compare(sender.name , "Button_Menu_Sell") == 0 )
		{
			changeSmithMode( eBlacksmithMode.Sell_Selection, true );
		}
		else if ( string.Compare(sender.name , "Button_Menu_ItemList") == 0 )
		{
			changeSmithMode( eBlacksmithMode.ItemList, true );
		}
		else if ( string.Compare(sender.name , "Button_Sort") == 0 )
		{
			// Sort only acts in the four base list states; in popups, the main menu or an open
			// sorting overlay the click is ignored.
			switch( m_curState )
			{
				case eBlacksmithMode.Enchant_Ready:
					changeSmithMode( eBlacksmithMode.Enchant_Ready_Sorting, false );
					break;
				
				case eBlacksmithMode.Enchant_Selection:
					changeSmithMode( eBlacksmithMode.Enchant_Selection_Sorting, false );
					break;
				
				case eBlacksmithMode.Sell_Selection:
					changeSmithMode( eBlacksmithMode.Sell_Selection_Sorting, false );
					break;
				
				case eBlacksmithMode.ItemList:
					changeSmithMode( eBlacksmithMode.ItemList_Sorting, false );
					break;
			}
		}
	}
	
	/// <summary>
	/// After the user settings are saved the screen returns to Enchant_Selection with bClear true.
	/// </summary>
	private void onSaveUserSettingComplete()
	{
		changeSmithMode( eBlacksmithMode.Enchant_Selection, true );
	}
	
	//========================================================================================
	//
	// external func
	//
	//========================================================================================

	public void SetSmithMainMenuMode(bool bClear)
	{
		// The public Set methods let the sub-UIs drive the same state machine, passing their own
		// bClear choice through.
		changeSmithMode( eBlacksmithMode.MainMenu, bClear );
	}
	
	public void SetEnchantReadyMode( bool bClear )
	{
		changeSmithMode( eBlacksmithMode.Enchant_Ready, bClear );
	}
	
	public void SetEnchantSelectionMode( bool bClear )
	{
		changeSmithMode( eBlacksmithMode.Enchant_Selection, bClear );
	}
	
	public void SetEnchantConfirmEnchantMode( bool bClear )
	{
		changeSmithMode( eBlacksmithMode.Enchant_Popup_Confirm, bClear );
	}
	
	public void SetEnchantResultMode( bool bClear )
	{
		changeSmithMode( eBlacksmithMode.Enchant_Popup_Result, bClear );
	}
	
	public void SetSellSelectionMode( bool bClear )
	{
		changeSmithMode( eBlacksmithMode.Sell_Selection, bClear );
	}

	public void SetSellConfirmMode( bool bClear )
	{
		changeSmithMode( eBlacksmithMode.Sell_Popup_Confirm, bClear );
	}

	public void SetSellResultMode( bool bClear )
	{
		changeSmithMode( eBlacksmithMode.Sell_Popup_Result, bClear );
	}

	public void SetSortingMode( bool bClear )
	{
		// Handles Enchant_Ready, Enchant_Selection and ItemList only; in any other state,
		// Sell_Selection included, the call does nothing.
		switch( m_curState )
		{
		case eBlacksmithMode.Enchant_Ready:
			changeSmithMode( eBlacksmithMode.Enchant_Ready_Sorting, bClear );
			break;
		
		case eBlacksmithMode.Enchant_Selection:
			changeSmithMode( eBlacksmithMode.Enchant_Selection_Sorting, bClear );
			break;
			
		case eBlacksmithMode.ItemList:
			changeSmithMode( eBlacksmithMode.ItemList_Sorting, bClear );
			break;
		}
	}
	
	public void FinishSortingMode()
	{
		// Leaves each sorting overlay for its base state with bClear false so the list below keeps
		// its state; outside a sorting state nothing happens.
		switch( m_curState )
		{
		case eBlacksmithMode.Enchant_Ready_Sorting:
			changeSmithMode( eBlacksmithMode.Enchant_Ready, false );
			break;
		
		case eBlacksmithMode.Enchant_Selection_Sorting:
			changeSmithMode( eBlacksmithMode.Enchant_Selection, false );
			break;
		
		case eBlacksmithMode.Sell_Selection_Sorting:
			changeSmithMode( eBlacksmithMode.Sell_Selection, false );
			break;
		
		case eBlacksmithMode.ItemList_Sorting:
			changeSmithMode( eBlacksmithMode.ItemList, false );
			break;
		}
	}
	
	//========================================================================================
	//
	// mode change
	//
	//========================================================================================
	
	private void changeSmithMode( eBlacksmithMode mode, bool bClear )
	{			
		// The state is stored before the switch, so CurrentState already reports the new mode
		// while the sub-UIs below are opened.
		m_curState = mode;

		switch( mode )
		{
		//==========================================================
		// Main Menu
		//==========================================================
		case eBlacksmithMode.MainMenu:
			// Titles come from the common text table by key; the enchant popups share one key and
			// the sell popups another.
			m_Label_Titile.text = PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, "S_10107" );		
			m_Panel_MainMenu.gameObject.SetActive( true );	
			
			m_SmithUI_Enchant.CloseUI();
			m_SmithUI_Sell.CloseUI();
			m_SmithUI_List.CloseUI();
			m_SmithUI_SortingMenu.CloseUI ();
		
			// Inventory is closed on the main menu and opened by Enchant_Ready, ItemList and
			// Sell_Selection when bClear is true.
			LMHSubSceneGameUI.Instance.CloseInventory();
            setCrystalCount();
			break;
			
		//==========================================================
		// Enchant > EnchantReady
		//==========================================================
		case eBlacksmithMode.Enchant_Ready:
			m_Label_Titile.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "S_14001");									
			m_Panel_MainMenu.gameObject.SetActive( false );
					
			m_SmithUI_Sell.CloseUI();
			m_SmithUI_List.CloseUI();
					
			m_SmithUI_Enchant.OpenUI();			
			// bClear is passed on so the enchant sub-UI decides whether to reset its own
			// selection.
			m_SmithUI_Enchant.ChangeEnchantMode( LMHSmithUI_Enchant.eEnchantMode.Enchant_Ready, bClear );
			
			LMHSubSceneGameUI.Instance.OpenInventory();
			m_SmithUI_SortingMenu.OpenUI();

			// Called every time Enchant_Ready is entered, including on back navigation from
			// selection or result.
			LMHBattle.Instance.OnCompleteToastMessage();

            setCrystalCount();
			break;
			
		//==========================================================
		// Enchant > Selection
		//==========================================================
		case eBlacksmithMode.Enchant_Selection:			
			// Unlike Enchant_Ready, this branch neither opens the inventory nor refreshes the
			// crystal count, so it keeps what the earlier state set.
			m_Label_Titile.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "S_14001");
			m_Panel_MainMenu.gameObject.SetActive( false );
					
			m_SmithUI_Sell.CloseUI();
			m_SmithUI_List.CloseUI();					

			m_SmithUI_SortingMenu.OpenUI();
			m_SmithUI_Enchant.OpenUI();			
			m_SmithUI_Enchant.ChangeEnchantMode( LMHSmithUI_Enchant.eEnchantMode.Enchant_Selection, bClear );
			break;
						
		//==========================================================
		// Enchant > Popup Confirm
		//==========================================================
		case eBlacksmithMode.Enchant_Popup_Confirm:			
			m_Label_Titile.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "S_14001");
			m_Panel_MainMenu.gameObject.SetActive( false );
					
			m_SmithUI_Sell.CloseUI();
			m_SmithUI_List.CloseUI();					
			// Popups hide the sorting menu; going back from them to a selection state opens it
			// again.
			m_SmithUI_SortingMenu.CloseUI();

			m_SmithUI_Enchant.OpenUI();			
			m_SmithUI_Enchant.ChangeEnchantMode( LMHSmithUI_Enchant.eEnchantMode.Enchant_Popup_Confirm, bClear );
			break;

		//==========================================================
		// Enchant > Popup Result
		//==========================================================
		case eBlacksmithMode.Enchant_Popup_Result:			
			m_Label_Titile.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "S_14001");
			m_Panel_MainMenu.gameObject.SetActive( false );
					
			m_SmithUI_Sell.CloseUI();
			m_SmithUI_List.CloseUI();	
			m_SmithUI_SortingMenu.CloseUI();

			m_SmithUI_Enchant.OpenUI();			
			m_SmithUI_Enchant.ChangeEnchantMode( LMHSmithUI_Enchant.eEnchantMode.Enchant_Popup_Result, bClear );
			break;

		//==========================================================
		// Sell > Selection
		//==========================================================
		case eBlacksmithMode.Sell_Selection:
			m_Label_Titile.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "S_14030");
			m_Panel_MainMenu.gameObject.SetActive( false );
					
			m_SmithUI_Enchant.CloseUI();
			m_SmithUI_List.CloseUI();	
						
			m_SmithUI_Sell.OpenUI();
			m_SmithUI_Sell.ChangeSellMode( LMHSmithUI_Sell.eSellMode.Sell_Selection, bClear );
								
			// The inventory is opened only on a cleared entry; coming back from the confirm popup
			// or sorting with false leaves it as it was.
			if( bClear )
				LMHSubSceneGameUI.Instance.OpenInventory();
							
			m_SmithUI_SortingMenu.OpenUI();
            setCrystalCount();
			break;
			
		//==========================================================
		// Sell > Selection ( Sorting )
		//==========================================================
		case eBlacksmithMode.Sell_Selection_Sorting:
			// Same body as the grouped sorting case below, but the Sort button and
			// FinishSortingMode reach it while SetSortingMode does not.
			m_SmithUI_SortingMenu.OpenUI();
			m_SmithUI_SortingMenu.OpenMenu();
			break;
			
		//==========================================================
		// Sell > Popup Confirm
		//==========================================================
		case eBlacksmithMode.Sell_Popup_Confirm:
			m_Label_Titile.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "S_14030");
			m_Panel_MainMenu.gameObject.SetActive( false );
					
			m_SmithUI_Enchant.CloseUI();
			m_SmithUI_List.CloseUI();	
			m_SmithUI_SortingMenu.CloseUI();	
						
			m_SmithUI_Sell.OpenUI();
			m_SmithUI_Sell.ChangeSellMode( LMHSmithUI_Sell.eSellMode.Sell_Popup_Confirm, bClear );
			break;
			
		//==========================================================
		// Sell > Popup Result
		//==========================================================
		case eBlacksmithMode.Sell_Popup_Result:
			m_Label_Titile.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "S_14030");
			m_Panel_MainMenu.gameObject.SetActive( false );
					
			m_SmithUI_Enchant.CloseUI();
			m_SmithUI_List.CloseUI();	
			m_SmithUI_SortingMenu.CloseUI();	
						
			m_SmithUI_Sell.OpenUI();
			m_SmithUI_Sell.ChangeSellMode( LMHSmithUI_Sell.eSellMode.Sell_Popup_Result, bClear );
			break;
			
		//==========================================================
		// Item List
		//==========================================================
		case eBlacksmithMode.ItemList:
			m_Label_Titile.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "S_14041");
			m_Panel_MainMenu.gameObject.SetActive( false );
					
			m_SmithUI_Enchant.CloseUI();
			m_SmithUI_Sell.CloseUI();
			m_SmithUI_SortingMenu.CloseUI();
					
			// The list sub-UI gets no mode call, so bClear has no effect in this branch.
			m_SmithUI_List.OpenUI();
			LMHSubSceneGameUI.Instance.OpenInventory();
			m_SmithUI_SortingMenu.OpenUI();
			break;
			
		//==========================================================
		// Enchant, Sell, List > Sorting
		//==========================================================
		case eBlacksmithMode.Enchant_Ready_Sorting:
		// bClear is not used here; only the sorting menu is opened and its menu shown over the
		// current screen.
		case eBlacksmithMode.Enchant_Selection_Sorting:
		case eBlacksmithMode.ItemList_Sorting:			
			m_SmithUI_SortingMenu.OpenUI();
			m_SmithUI_SortingMenu.OpenMenu();
			break;
		}
	}

    private void setCrystalCount()
    {
        // The crystal label is optional; when it is not assigned nothing is written.
        if (m_Label_CrystalCount != null)
        {
            // The text-table entry is used as a format string, with the current account's crystal
            // amount as its only argument.
            m_Label_CrystalCount.text = string.Format(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "S_06008"), PAGameDataManager.instance.GetCurrentAccount().AccountCrystal);
        }
    }

	public void SetItemTotalCount( int nCount )
	{
		// Sends the count to the sub-UI that owns the current state; in ItemList, MainMenu or any
		// sorting overlay the count is dropped.
		switch( m_curState )
		{
		case eBlacksmithMode.Enchant_Ready:
		case eBlacksmithMode.Enchant_Selection:
		case eBlacksmithMode.Enchant_Popup_Confirm:
		case eBlacksmithMode.Enchant_Popup_Result:
			m_SmithUI_Enchant.SetItemTotalCount( nCount );
			break;
			
		case eBlacksmithMode.Sell_Selection:		
		case eBlacksmithMode.Sell_Popup_Confirm:		
		case eBlacksmithMode.Sell_Popup_Result:	
			m_SmithUI_Sell.SetItemTotalCount( nCount );
			break;
			
		case eBlacksmithMode.ItemList:
			break;
		}
	}
}
