/*
 * Runs the account selection screen. On start it checks each stored account's login one after
 * another and loads that account's character list and tam value. It then builds one card per
 * account from a hidden template and highlights the current account. Login check, character list
 * and tam requests are chained through callbacks, and m_listLoginIndex acts as a queue whose head
 * is dropped after each account finishes. Card buttons are routed by object name, and card indices
 * are read back from "Account_N" names, so the card list, those names and the game data's account
 * indices must stay aligned.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

// arca
using dranotra;

public class LMHGameUI_Account : LMHGameUI
{
	/// <summary>
	/// Vertical gap between stacked cards; calcAccountPosition adds it below each card's height.
	/// </summary>
	private const float	INTERVAL_ACCOUNT_CARD		= 20f;
	private const int	MAX_ACCOUNT_COUNT			= 3;

	public LMUIButtonScale			m_LMUIButtonScale_BackButton;

	public GameObject				m_GO_Tip;
	public LMUIButtonMessage		m_LMUIButtonMessage_CloseTip;
	/// <summary>
	/// Stays inactive and is only cloned by addAccount; clones copy its parent and local transform.
	/// </summary>
	public LMHAccount				m_Account_0;					// account를 복사해 만들기 위한 form.
	public UISprite					m_UISprite_ScrollArea;
	public UIScrollView				m_UIScrollView_AccountList;
	public LMUIButtonImage			m_UIButtonImage_Login;			
	
	private List<LMHAccount>		m_listAccount				= new List<LMHAccount>();
	/// <summary>
	/// Index of the highlighted card; -1 means none, and selectAccount only calls SetSelected on
	/// indices of 0 or more.
	/// </summary>
	private	int						m_nSelectedAccountIdx		= -1;

	/// <summary>
	/// Queue of account indices still to log in during startup; the head is the account whose check
	/// is in flight.
	/// </summary>
	private List<int>				m_listLoginIndex			= new List<int>();

	/// <summary>
	/// Card index chosen by Button_Delete, kept across the message box and the unregister, logout
	/// and GCM callbacks that follow.
	/// </summary>
	private int						m_nLogoutAccountIdx			= -1;
	
	/// <summary>
	/// Starts ducking here; StopLMHGameUI_Next ends it unless the next mode is Login.
	/// </summary>
	public override void StartLMHGameUI()
	{
		m_GO_Tip.SetActive(false);
		
		// Ducking.
		PASoundManager.Instance.StartDucking();
		// -
		
		initialize();
	}
	
	public override void StopLMHGameUI()
	{
		// 데이터 Clear.
		clearResources();
		// -
	}
	
	public override void StopLMHGameUI_Next(LMHSceneGame.eGameMode nextGameMode)
	{
		// The empty branch leaves ducking running for the login screen.
		if(nextGameMode == LMHSceneGame.eGameMode.Login)
			;
		else
			PASoundManager.Instance.FinishDucking();
	}
	
	private void	initialize()
	{
		// 기본 account UI 초기화.
		m_Account_0.gameObject.SetActive(false);
		
		// 계정이 없으면 login화면으로..
		if(PAGameDataManager.instance.GetAccountCount() == 0)
			goto TAG_LoadLoginScene;

		// At the limit the add-account button is disabled, below it enabled (a dropped account
		// starts the screen again). Button_NewLogin also checks the count again.
		if ( PAGameDataManager.instance.GetAccountCount() >= MAX_ACCOUNT_COUNT )
		{
			m_UIButtonImage_Login.DisableButton();
		}
		else
		{
			m_UIButtonImage_Login.EnableButton();
		}

		// Example: three accounts with current index 1 give the order 0, 2, 1.
		int nCurrentAccountIdx = PAGameDataManager.instance.GetCurrentAccountIdx();

		m_listLoginIndex.Clear();
		for ( int i = 0; i < PAGameDataManager.instance.GetAccountCount(); i++ )
		{
			if ( i != nCurrentAccountIdx )
			{
				m_listLoginIndex.Add( i );
			}
		}

		// 현재 접속 계정은 마지막에 로그인 시도. ( 같은 계정으로 이전에 해둔 접속이유지 되서 로그인되는걸 방지하기 위함. )
		m_listLoginIndex.Add( nCurrentAccountIdx );

		// Only the first index is requested here; OnTamInfoComplete pops it and starts the next
		// one.
		PANetwork.Instance.DoLoginCheck( m_listLoginIndex[0], OnLoginCheckFinished );

		return;

TAG_LoadLoginScene:
		// 로그인 scene으로 이동.
		LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.Login);
	}
	
	private void	destroyAllResources()
	{
	}
	
	/// <summary>
	/// Destroys every card and clears the selection, so a restart of this mode builds fresh cards;
	/// m_listLoginIndex is cleared in initialize instead.
	/// </summary>
	private void	clearResources()
	{
		foreach(LMHAccount account in m_listAccount)
			DestroyImmediate(account.gameObject);
		m_listAccount.Clear();

		m_nSelectedAccountIdx		= -1;
		
	}

	/// <summary>
	/// Closes the tip if it is open, otherwise acts as the back button; it always reports the press
	/// as handled.
	/// </summary>
	public override bool	OnBackButtonPressed()
	{
		if ( m_GO_Tip.activeSelf )
		{
			m_LMUIButtonMessage_CloseTip.OnClick();
		}
		else
		{
			m_LMUIButtonScale_BackButton.OnClick();
		}

		return true;
	}

	private void OnButtonClick( GameObject sender )
	{
		if ( sender.name == "Button_Account" )
		{
			LMHSceneGame.Instance.AccountChanged();
		}
		else if ( sender.name == "Button_SelectAccountCard" || sender.name.StartsWith( "Button_SelectCharacterSlot" ) )
		{
			// The card is two levels above the button, and "Account_" is 8 characters, so
			// "Account_2" yields 2.
			int accountIdx = int.Parse( sender.gameObject.transform.parent.parent.name.Substring( 8 ) );

			if ( sender.name.StartsWith( "Button_SelectCharacterSlot" ) )
			{
				// Example: "Button_SelectCharacterSlot3" gives character index 3.
				int charIdx = int.Parse( sender.name.Substring( "Button_SelectCharacterSlot".Length ) );

				PAGameDataManager.instance.GetAccountByIdx( accountIdx ).SetLastSelectedCharIdx( charIdx );
			}

			if ( m_nSelectedAccountIdx != accountIdx )
			{
				Debug.Log( "계정 변경" );

				// 로그인 요청
				PANetwork.Instance.DoLoginCheck( accountIdx, OnChangeLoginFinished );
			}
			else
			{
				// Re-selecting the shown account skips the network check and goes straight to save
				// and AccountChanged.
				OnChangeLoginFinished( 0, string.Empty );
			}
		}
		else if ( sender.name == "Button_Delete" )
		{
			// '로그아웃'에 해당되는 Card 인덱스 설정.
			m_nLogoutAccountIdx = int.Parse( sender.gameObject.transform.parent.parent.parent.name.Substring( 8 ) );

			PAGlobalUI.Instance.m_Messagebox.ShowMessageBox();
			PAGlobalUI.Instance.m_Messagebox.SetMessage( string.Format( PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, "TEXT_HOSKY_LOGIN_018" ), m_listAccount[ m_nLogoutAccountIdx ].LocalPortalName ) );
			PAGlobalUI.Instance.m_Messagebox.SetTwoButtonMode( PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, "TEXT_LOGIN_004" ), PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, "TEXT_HOSKY_INGAME_002" ), null, OnMessageBox_Logout_ButtonOk );
		}
		else if ( sender.name == "Button_NewLogin" )
		{
			if ( PAGameDataManager.instance.GetAccountCount() < MAX_ACCOUNT_COUNT )
			{
				// 로그인 화면으로 이동.
				LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.Login);
			}
		}
		else if ( sender.name == "Button_WhatIsCrystal" )
		{
			m_GO_Tip.SetActive( true );
		}
		else if ( sender.name == "Button_CloseTip" )
		{
			m_GO_Tip.SetActive( false );
		}
	}

	/// <summary>
	/// Startup login callback; a nonzero code deletes the current account and re-enters this mode
	/// or Login instead of continuing the chain.
	/// </summary>
	private void		OnLoginCheckFinished( int nResultCode, string strErrorNo )
	{
		if ( nResultCode != 0 )
		{
			// 꺼진 계정.
			PAGameDataManager.instance.DeleteCurrentAccount();
			f.StoreHelper.Instance.Save();

			// 나머지 계정이 있으면 다시 계정 리스트로.
			if ( PAGameDataManager.instance.GetAccountCount() > 0 )
			{
				LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.Account);
			}
			// 없으면 로그인 화면으로.
			else
			{
				LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.Login);
			}
			
			return;
		}

		Debug.Log( "LMHGameUI_Account : OnLoginCheckFinished : " + nResultCode.ToString() + " : " + PAGameDataManager.instance.GetCurrentAccount().UserId );

		// 접속 중!
		// 캐릭터 리스트 불러오기
		PANetwork.Instance.DoRequestCharacterList( OnCharacterListComplete );
	}

	/// <summary>
	/// Stores grade, crystal and characters on the current account, then chains the tam request.
	/// </summary>
	private void		OnCharacterListComplete( List< ArcaCharacter > listCharacter, ArcaAccountGrade accountGrade, ulong ulCrystal )
	{
		PAGameDataManager.instance.GetCurrentAccount().SetAccountGrade( accountGrade );
		PAGameDataManager.instance.GetCurrentAccount().SetAccountCrystal( ulCrystal );

		Debug.Log( "LMHGameUI_Account: OnCharacterListComplete" + listCharacter.Count );
		PAGameDataManager.instance.GetCurrentAccount().InitCharacters( listCharacter );

		// TAM
		PANetwork.Instance.DoRequestTamInfo( OnTamInfoComplete );
	}
	
	private void		OnTamInfoComplete( ulong ulTam )
	{
		PAGameDataManager.instance.GetCurrentAccount().SetTam( ulTam );
	
		// Drops the finished account; when the queue is empty every account has been processed and
		// the cards are built.
		m_listLoginIndex.RemoveAt( 0 );

		// 모든 계정을 접속 시도 했으면 Scene를 Init한다.
		if ( m_listLoginIndex.Count > 0 )
		{
			PANetwork.Instance.DoLoginCheck( m_listLoginIndex[0], OnLoginCheckFinished );
		}
		else
		{
			initDatas();
		}
	}

	/// <summary>
	/// Unregisters the device first only for accounts marked GcmRegistered; otherwise it passes
	/// null directly, and the next step does not read the packet.
	/// </summary>
	private void		OnMessageBox_Logout_ButtonOk()
	{
		// unregister gcm인 경우...
		if ( PAGameDataManager.instance.GetAccountByIdx( m_nLogoutAccountIdx ).GcmRegistered )
		{
			PANetwork.Instance.DoRequestUnregisterDevice( PAGameDataManager.instance.GetAccountByIdx( m_nLogoutAccountIdx ), OnUnregisterDeviceComplete );
		}
		// 아닌 경우 바로 logout..
		else
		{
			OnUnregisterDeviceComplete( null );
		}
	}

	private void		OnUnregisterDeviceComplete( ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET ackPacket )
	{
		// 로그 아웃 close.
		PANetwork.Instance.DoRequestLogout( PAGameDataManager.instance.GetAccountByIdx( m_nLogoutAccountIdx ).Session, OnLogoutComplete );
	}
	
	/// <summary>
	/// Removes the account data and saves, then re-evaluates the add-account button because the
	/// count just dropped below the limit.
	/// </summary>
	private void		OnLogoutComplete()
	{
		// 해당 계정 데이터 제거(slot + memory)
		PAGameDataManager.instance.DeleteAccountByIdx( m_nLogoutAccountIdx );
		f.StoreHelper.Instance.Save();

		if ( PAGameDataManager.instance.GetAccountCount() >= MAX_ACCOUNT_COUNT )
		{
			m_UIButtonImage_Login.DisableButton();
		}
		else
		{
			m_UIButtonImage_Login.EnableButton();
		}

		PAGCM.Instance.CheckAccountGCM( OnCheckAccountGCMComplete );
	}
	
	private void		OnCheckAccountGCMComplete()
	{
		// 해당 계정 card 제거..
		DestroyImmediate( m_listAccount[ m_nLogoutAccountIdx ].gameObject );
		m_listAccount.RemoveAt( m_nLogoutAccountIdx );

		// Renaming keeps the "Account_N" suffixes equal to list positions after the removal shift.
		renameAccountGameObjects();

		// 이제 계정이 없으면 login화면으로..
		if (PAGameDataManager.instance.GetAccountCount() <= 0)
		{
			PAGameDataManager.instance.SetCurrentAccount( -1 );

			LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.Login);
		}
		else
		{
			//계정위치 재 계산.
			calcAccountPosition();

			// 만약 현재 남은 계정이 없으면 idx0(가장 최근 계정)으로 이동.
			if ( PAGameDataManager.instance.GetCurrentAccount() == null )
			{
				int tagetIndex = 0;

				// '만약 삭제한 계정이 마지막 계정이면 이전 인덱스로 이동.
				if ( m_nSelectedAccountIdx >= PAGameDataManager.instance.GetAccountCount() )
				{
					tagetIndex = PAGameDataManager.instance.GetAccountCount() - 1;
				}
				// 아니면 잔존해 있던 계정으로 이동.
				else
				{
					tagetIndex = m_nSelectedAccountIdx;
				}

				// Cleared before the new login so OnChangeLoginFinished or a later selectAccount
				// does not treat the old index as selected.
				m_nSelectedAccountIdx = -1;

				PANetwork.Instance.DoLoginCheck( tagetIndex, OnChangeLoginFinished );
			}
			else
			{
				// Reset so selectAccount neither returns early nor calls SetSelected(false) on an
				// index the removal may have shifted or pushed out of range.
				m_nSelectedAccountIdx = -1;

				selectAccount( PAGameDataManager.instance.GetCurrentAccountIdx() );

				f.StoreHelper.Instance.Save();
			}

			// Refreshes the scroll view bounds after cards were removed and moved.
			m_UIScrollView_AccountList.ResetPosition();
			m_UIScrollView_AccountList.UpdateScrollbars(true);
			m_UIScrollView_AccountList.RestrictWithinBounds(false);
		}
	}

	/// <summary>
	/// Used for switching accounts; unlike the startup callback it also shows a network error
	/// carrying the result code and, when present, the error number.
	/// </summary>
	private void		OnChangeLoginFinished( int nResultCode, string strErrorNo )
	{
		if ( nResultCode != 0 )
		{
			// 꺼진 계정.
			PAGameDataManager.instance.DeleteCurrentAccount();
			f.StoreHelper.Instance.Save();

			if ( String.IsNullOrEmpty( strErrorNo ) )
			{
				PAGlobalUI.Instance.NetworkError( PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, "TEXT_LOGIN_028" ) + " (" + nResultCode.ToString() + ")");
			}
			else
			{
				PAGlobalUI.Instance.NetworkError( PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, "TEXT_LOGIN_028" ) + " (" + nResultCode.ToString() + ", " + strErrorNo + ")");
			}

			// 나머지 계정이 있으면 다시 계정 리스트로.
			if ( PAGameDataManager.instance.GetAccountCount() > 0 )
			{
				LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.Account);
			}
			// 없으면 로그인 화면으로.
			else
			{
				LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.Login);
			}

			return;
		}

		f.StoreHelper.Instance.Save();

		LMHSceneGame.Instance.AccountChanged();
	}
	
	/// <summary>
	/// Builds cards in account list order, so card i matches account index i. If no account equals
	/// the current one, the index stays -1 and nothing is selected.
	/// </summary>
	private void		initDatas()
	{
		int nCurrentAccountIdx = -1;
		int i = 0;

		foreach ( PAGameData_Account gameDataAccount in PAGameDataManager.instance.GetAccountList() )
		{
			addAccount( gameDataAccount );

			// 만약 last logged account이면 해당 card를 selected로 해논다..
			if ( PAGameDataManager.instance.GetCurrentAccount() == gameDataAccount )
			{
				nCurrentAccountIdx = i;
			}

			i++;
		}

		calcAccountPosition();

		selectAccount( nCurrentAccountIdx );

		LMHSceneGame.Instance.OnCompleteBattleChangeGameMode();
	}
	
	/// <summary>
	/// The name uses the count before Add, so the first card is "Account_0".
	/// </summary>
	private void		addAccount(PAGameData_Account gamedataAccount)
	{
		// 새 account object 생성
		GameObject	gameobj = Instantiate(m_Account_0.gameObject) as GameObject;
		gameobj.transform.parent		= m_Account_0.transform.parent;
		gameobj.transform.localRotation	= m_Account_0.transform.localRotation;
		gameobj.transform.localScale	= m_Account_0.transform.localScale;
		gameobj.transform.localPosition	= m_Account_0.transform.localPosition;
		gameobj.SetActive(true);
		gameobj.name					= "Account_" + m_listAccount.Count.ToString();
		
		LMHAccount account				= gameobj.GetComponent<LMHAccount>();
		account.InitializeAccount(gamedataAccount);

		m_listAccount.Add(account);

		// Ghost users and accounts without characters get a single null character, so every card
		// gets at least one entry.
		if (!gamedataAccount.IsGhostUser()) // 보이지 않는 계정 유저는 로그인 정보만 있다.
		{
			if (0 < gamedataAccount.GetCharacterCount())
			{
				for (int i = 0; i < gamedataAccount.GetCharacterCount(); i++)
				{
					PAGameData_Character character = gamedataAccount.GetCharacter(i);

					account.AddCharacter(character.arcaCharacter);
				}
			}
			else
			{
				account.AddCharacter(null);
			}
		}
		else
		{
			account.AddCharacter(null);
		}

		m_UIScrollView_AccountList.ResetPosition();
	}

	// UIButton으로 인식하기 위해 account object명 재 설정.
	private void			renameAccountGameObjects()
	{
		for ( int i = 0; i < m_listAccount.Count; i++ )
		{
			m_listAccount[i].gameObject.name = "Account_" + i.ToString();
		}
	}

	/// <summary>
	/// Each card is placed below the previous one: a card at y 0 with height 300 puts the next at 0
	/// - 300 - 20 = -320.
	/// </summary>
	private void		calcAccountPosition()
	{
		for(int i = 1 ; i < m_listAccount.Count ; i++)
		{
			Vector3 ptPos = m_listAccount[i - 1].gameObject.transform.localPosition;

			ptPos.y = ptPos.y - m_listAccount[i - 1].GetHeight() - INTERVAL_ACCOUNT_CARD;
			m_listAccount[i].gameObject.transform.localPosition = ptPos;

			Debug.Log("Account " + i + " : " + ptPos.y);
		}

		// update scroll area
		float scrollHeight = -50;

		for(int i = 0 ; i < m_listAccount.Count ; i++)
		{
			scrollHeight -= m_listAccount[i].GetHeight();
		}

		BoxCollider scrollAreaCollider = m_UISprite_ScrollArea.collider as BoxCollider;
		Vector3 ptCenter = scrollAreaCollider.center;
		Vector3 ptSize = scrollAreaCollider.size;
		ptCenter.y = (1200 + scrollHeight) / 2f;
		ptSize.y = - scrollHeight;
		scrollAreaCollider.center = ptCenter;
		scrollAreaCollider.size = ptSize;
	}

	/// <summary>
	/// Passing -1 clears the highlight; passing the current index does nothing.
	/// </summary>
	private void		selectAccount(int nIdx)
	{
		if(m_nSelectedAccountIdx == nIdx)
			return;

		if(m_nSelectedAccountIdx >= 0)
			m_listAccount[m_nSelectedAccountIdx].SetSelected(false);

		m_nSelectedAccountIdx = nIdx;

		if(m_nSelectedAccountIdx >= 0)
			m_listAccount[m_nSelectedAccountIdx].SetSelected(true);
	}
}
