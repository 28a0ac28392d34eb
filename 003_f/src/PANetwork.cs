/*
 * Drives the client's server connection as a per-frame state machine and routes every request and
 * reply through one object. Receiver callbacks only set a *_Start state, and OnMyTick later runs
 * that state's handler once. After connecting, ticks run an RSA then AES handshake, then a
 * game-config fetch, then tell the login sub it may log in. Feature subs queue requests through
 * SendPacket into a single slot, which the Connected tick sends once logged in. Incoming packets
 * are popped one per tick and passed to every registered sub, and a disconnect moves the unsent or
 * last-sent packet into a retry slot.
 */
using UnityEngine;
using f;

/// <summary>
/// 프로그램 전체에서 통신 담당을 하는, PANetwork는 main Singleton이라고 생각할 수 있지.
/// 네트워크 연결을 제어하고, 패킷 조립자를 소유하고 있으며, 연결을 끊게 되면 모든 정보가 초기화가 될 수 있도록 전파하는 역할임.
/// 그리고 하나의 고수준 인터페이스 역할을 하도록 함.
/// </summary>
public class PANetwork : LMNetworkReceiver
{
	/// <summary>
	/// Set by the constructor, so it holds the most recently constructed PANetwork, and the subs
	/// reach the shared send path and transaction counter through it.
	/// </summary>
	public static PANetwork Instance = null;

	/// <summary>
	/// Returned to the base receiver by GetAssemble; ConnectToServer replaces it, but
	/// ConnectToServer_TryAgain keeps the current one.
	/// </summary>
	PAPacketAssemble m_Assemble;

	string m_strAddressIP;
	int m_nAddressPort;

	/// <summary>
	/// Each *_Start value lasts exactly one OnMyTick, which switches to a steady state and runs a
	/// one-shot handler.
	/// </summary>
	public enum ePANetworkState_Connection
	{
		Disconnected_Start,
		WasNotConnected_Start,
		Disconnected,
		WaitConnect,
		TryConnectAgain,
		ConnectFail_Start,
		Connected_Start,
		Connected_SetCrypto,
		Connected_SetCryptoFinished,
		Connected,

		// 완전히 out of state 독립된 특별 상태.
		WaitQQLoginProcess,
	}

	/// <summary>
	/// Seconds left before a pending connect is given up; only ConnectToServer sets it.
	/// </summary>
	float m_fWaitConnectTime;

	ePANetworkState_Connection stateConnection { get; set; }

	PANetwork_2_Crypto m_Network_2_Crypto;
	PANetwork_GameConfig m_Network_GameConfig;
	PANetwork_Login m_Network_Login;
	PANetwork_Logout m_Network_Logout;
	PANetwork_Device m_Network_Device;
	PANetwork_Notice m_Network_Notice;
	PANetwork_HuntingInfo m_Network_Huntinginfo;
	PANetwork_CharacterList m_Network_CharacterList;
	PANetwork_TamInfo m_Network_TamInfo;
	PANetwork_Inventory m_Network_Inventory;
	PANetwork_2_BossStage m_Network_2_BossStage;
	PANetwork_2_Skill m_Network_2_Skill;
	PANetwork_2_Quest m_Network_2_Quest;
	PANetwork_2_Achievement m_Network_2_Achievement;
	PANetwork_2_TamGame m_Network_2_TamGame;
	PANetwork_2_RaffleTicket m_Network_2_RaffleTicket;
	PANetwork_2_UserSetting m_Network_2_UserSetting;
	PANetwork_2_Enchant m_Network_2_Enchant;
	PANetwork_Shop m_Network_Shop;
	PANetwork_Event m_Network_Event;

	/// <summary>
	/// Holds all 20 subs; the order they are added is the order they receive each packet and each
	/// Disconnected call.
	/// </summary>
	System.Collections.Generic.List<PANetworkSub> m_listNetworkSub;


	/// <summary>
	/// Next transaction id to hand out, starting at 100.
	/// </summary>
	uint m_uiClientTransactionIdCount = 100;

	/// <summary>
	/// A one-packet send slot: a second SendPacket before the Connected tick sends replaces the
	/// first.
	/// </summary>
	LMPacket m_CurrentSendPacket;
	/// <summary>
	/// Holds the packet most recently sent, or the one left unsent at a disconnect or connect
	/// failure, so OnNetworkRetry can queue it again.
	/// </summary>
	LMPacket m_CurrentSendPacket_ForRetry;

	public PANetwork()
	{
		Instance = this;

		m_Assemble = new PAPacketAssemble();

		m_Network_2_Crypto = new PANetwork_2_Crypto();
		m_Network_GameConfig = new PANetwork_GameConfig();
		m_Network_Login = new PANetwork_Login();
		m_Network_Logout = new PANetwork_Logout();
		m_Network_Device = new PANetwork_Device();
		m_Network_Notice = new PANetwork_Notice();
		m_Network_Huntinginfo = new PANetwork_HuntingInfo();
		m_Network_CharacterList = new PANetwork_CharacterList();
		m_Network_TamInfo = new PANetwork_TamInfo();
		m_Network_Inventory = new PANetwork_Inventory();
		m_Network_2_BossStage = new PANetwork_2_BossStage();
		m_Network_2_Skill = new PANetwork_2_Skill();
		m_Network_2_Quest = new PANetwork_2_Quest();
		m_Network_2_Achievement = new PANetwork_2_Achievement();
		m_Network_2_TamGame = new PANetwork_2_TamGame();
		m_Network_2_RaffleTicket = new PANetwork_2_RaffleTicket();
		m_Network_2_UserSetting = new PANetwork_2_UserSetting();
		m_Network_2_Enchant = new PANetwork_2_Enchant();
		m_Network_Shop = new PANetwork_Shop();
		m_Network_Event = new PANetwork_Event();

		m_listNetworkSub = new System.Collections.Generic.List<PANetworkSub>();
		
		m_listNetworkSub.Add( m_Network_2_Crypto );
		m_listNetworkSub.Add( m_Network_GameConfig );
		m_listNetworkSub.Add( m_Network_Login );
		m_listNetworkSub.Add( m_Network_Logout );
		m_listNetworkSub.Add( m_Network_Device );
		m_listNetworkSub.Add( m_Network_Notice );
		m_listNetworkSub.Add( m_Network_Huntinginfo );
		m_listNetworkSub.Add( m_Network_CharacterList );
		m_listNetworkSub.Add( m_Network_TamInfo );
		m_listNetworkSub.Add( m_Network_Inventory );
		m_listNetworkSub.Add( m_Network_2_BossStage );
		m_listNetworkSub.Add( m_Network_2_Skill );
		m_listNetworkSub.Add( m_Network_2_Quest );
		m_listNetworkSub.Add( m_Network_2_Achievement );
		m_listNetworkSub.Add( m_Network_2_TamGame );
		m_listNetworkSub.Add( m_Network_2_RaffleTicket );
		m_listNetworkSub.Add( m_Network_2_UserSetting );
		m_listNetworkSub.Add( m_Network_2_Enchant );
		m_listNetworkSub.Add( m_Network_Shop );
		m_listNetworkSub.Add( m_Network_Event );
		
		
		m_CurrentSendPacket = null;
		m_CurrentSendPacket_ForRetry = null;

		stateConnection = ePANetworkState_Connection.Disconnected;
	}

	public override LMPacketAssemble GetAssemble()
	{
		return m_Assemble;
	}

	public override void OnTryConnectAgain()
	{
		stateConnection = ePANetworkState_Connection.TryConnectAgain;
	}

	public override void OnConnectSuccess()
	{
		stateConnection = ePANetworkState_Connection.Connected_Start;
	}

	/// <summary>
	/// Skips the crypto handshake: the next tick goes straight to the config check and login.
	/// </summary>
	public void OnConnectSuccess_Already()
	{
		stateConnection = ePANetworkState_Connection.Connected_SetCryptoFinished;
	}


	public override void OnConnectFailed()
	{
		stateConnection = ePANetworkState_Connection.ConnectFail_Start;
	}


	public override void OnDisconnected()
	{
		stateConnection = ePANetworkState_Connection.Disconnected_Start;
	}

	public override void OnWasNotConnected()
	{
		stateConnection = ePANetworkState_Connection.WasNotConnected_Start;
	}

	/// <summary>
	/// Post-increment, so the first call returns 100 and the next 101; as a uint it wraps to 0
	/// after 4294967295.
	/// </summary>
	public uint MakeClientTransactionID()
	{
		return m_uiClientTransactionIdCount++;
	}

	/// <summary>
	/// Stores the address for later retries and arms the 30-second timeout before asking the
	/// manager to connect.
	/// </summary>
	public void ConnectToServer( string strIP, int nPort )
	{
		m_strAddressIP = strIP;
		m_nAddressPort = nPort;

		stateConnection = ePANetworkState_Connection.WaitConnect;

		m_fWaitConnectTime = 30f;

		// A new connection starts with no bytes left of the last one.
		m_Assemble = new PAPacketAssemble();

		bool result = LMNetworkManager.instance.Connect( m_strAddressIP, m_nAddressPort );
	}

	/// <summary>
	/// The timeout is not re-armed, so retries share whatever time remains from ConnectToServer.
	/// </summary>
	void ConnectToServer_TryAgain()
	{
		// 리커넥중으로 변경 하자마자 다시 리폅해버리면 베드 코딩이 되므로, 다음프레임에 Wait으로 가도록 한다. 
		// 이 상황에 맞게 프로그램을 만드는 것이 좋음.
		stateConnection = ePANetworkState_Connection.WaitConnect;

		bool result = LMNetworkManager.instance.Connect( m_strAddressIP, m_nAddressPort );
	}

	/// <summary>
	/// Skipped only in Disconnected; any other state, including WaitQQLoginProcess, makes the
	/// manager disconnect.
	/// </summary>
	public void ForceDisconnect()
	{
		if ( stateConnection != ePANetworkState_Connection.Disconnected )
		{
			Debug.Log( "ForceDisconnect" );
			LMNetworkManager.instance.DisconnectAndNotify(0);
		}
	}

	/// <summary>
	/// Only leaves Disconnected; OnMyTick does nothing in that state, so the per-tick login check
	/// stops until a receiver callback sets a new state.
	/// </summary>
	public void WaitQQLoginProcess()
	{
		if ( stateConnection == ePANetworkState_Connection.Disconnected )
		{
			stateConnection = ePANetworkState_Connection.WaitQQLoginProcess;
		}
	}


	/// <summary>
	/// Needs one call per frame; nothing else advances the connection states.
	/// </summary>
	public void OnMyTick()
	{
		switch ( stateConnection )
		{
			case ePANetworkState_Connection.Disconnected_Start:
				// The state is made steady before the handler runs, so the handler runs once, and
				// any state it sets is kept.
				stateConnection = ePANetworkState_Connection.Disconnected;
				tick_Disconnectted_Start();
			break;

			case ePANetworkState_Connection.WasNotConnected_Start:
				stateConnection = ePANetworkState_Connection.Disconnected;
				tick_WasNotConnected_Start();
			break;

			case ePANetworkState_Connection.Disconnected:
				tick_Disconnectted();
			break;

			case ePANetworkState_Connection.WaitConnect:
				tick_WaitConnect_CheckTimeOut();
			break;

			case ePANetworkState_Connection.TryConnectAgain:
				ConnectToServer_TryAgain();
			break;

			case ePANetworkState_Connection.ConnectFail_Start:
				stateConnection = ePANetworkState_Connection.Disconnected;
				tick_ConnectFail_Start();
			break;

			case ePANetworkState_Connection.Connected_Start:
				// Set before the RSA request goes out, so from the next tick the replies are
				// popped and handed to the crypto sub.
				stateConnection = ePANetworkState_Connection.Connected_SetCrypto;
				tick_Connectted_Start();
			break;

			case ePANetworkState_Connection.Connected_SetCrypto:
				tick_Connected_SetCrypto();
			break;

			case ePANetworkState_Connection.Connected_SetCryptoFinished:
                // The next tick is in Connected, so config and login requests made now get their
                // replies through tick_Connectted.
                stateConnection = ePANetworkState_Connection.Connected;
				tick_Connectted_SetCryptoFinished();
			break;
			
			case ePANetworkState_Connection.Connected:
				tick_Connectted();
			break;

			case ePANetworkState_Connection.WaitQQLoginProcess:
			break;
		}
	}

	
	/// <summary>
	/// Time.deltaTime is subtracted each tick: at 60 frames per second about 1800 ticks pass before
	/// the 30 seconds run out and the failure path starts.
	/// </summary>
	void tick_WaitConnect_CheckTimeOut()
	{
		m_fWaitConnectTime -= Time.deltaTime;

		if ( m_fWaitConnectTime <= 0f )
		{
			m_fWaitConnectTime = 0f;
				
			LMNetworkManager.instance.Disconnect();

			Debug.Log( "LMNetworkManager.instance.Disconnect()" );
			OnConnectFailed();
		}
	}
	
	/// <summary>
	/// Runs once after OnDisconnected: every sub resets first, then any pending packet is kept for
	/// retry before the UI is told.
	/// </summary>
	void tick_Disconnectted_Start()
	{
		// Disconnect 시 초기화 해야 할 것들.
		foreach(var networkSub in m_listNetworkSub)
		{
			networkSub.Disconnected();
		}


		// 재시도 메키니즘.
		if ( m_CurrentSendPacket != null )
		{
			m_CurrentSendPacket_ForRetry = m_CurrentSendPacket;
			m_CurrentSendPacket = null;
		}

		// 에러 팝업을 띄워주어야 한다는 피드백.
		PAGlobalUI.Instance.OnNetworkDisconnected();
	}

	
	void tick_WasNotConnected_Start()
	{
		// Disconnect 시 초기화 해야 할 것들.
		foreach(var networkSub in m_listNetworkSub)
		{
			networkSub.Disconnected();
		}


		// 재시도 메키니즘.
		if ( m_CurrentSendPacket != null )
		{
			m_CurrentSendPacket_ForRetry = m_CurrentSendPacket;
			m_CurrentSendPacket = null;
		}

		// 에러 팝업을 띄워주어야 한다는 피드백.
		PAGlobalUI.Instance.OnNetworkWasNotConnected();
	}

	
	/// <summary>
	/// Runs on every tick while Disconnected: with a stored account its login check moves the state
	/// on; with none there is nothing to log in with, and it waits.
	/// </summary>
	void tick_Disconnectted()
	{
		// 초기 login 요청. 다른 subService 요청들은 통신 기능을 멈추도록 되어 있다.
		if ( m_CurrentSendPacket != null )
		{
			Debug.LogError( "로그인 전에 먼저 요청이 들어왔었습니다." );
		}

		// Runs on every tick in this state, so a login check is requested again each frame while
		// an account is stored.
		if ( PAGameDataManager.instance.GetCurrentAccount() != null )
		{
			m_Network_Login.DoRequestLoginCheck( OnLoginCheckFinished );
		}
	}

	
	/// <summary>
	/// Unlike the two disconnect handlers, the subs are not told to reset here.
	/// </summary>
	void tick_ConnectFail_Start()
	{
		// 재시도 메키니즘.
		if ( m_CurrentSendPacket != null )
		{
			m_CurrentSendPacket_ForRetry = m_CurrentSendPacket;
			m_CurrentSendPacket = null;
		}

		// 에러 팝업을 띄워주어야 한다는 피드백.
		PAGlobalUI.Instance.OnNetworkConnectFailed();
	}
	
	/// <summary>
	/// The handshake is a callback chain: RSA key reply, then AES sync request, then OnRecvSynAes
	/// moves the state to SetCryptoFinished.
	/// </summary>
	void tick_Connectted_Start()
	{
		Debug.Log( "SSL Handshaking 이 시작" );
		m_Network_2_Crypto.DoRequestRsaPublicKey( OnRecvRsaPublicKey );
	}

	void OnRecvRsaPublicKey()
	{
		Debug.Log( "SSL Handshaking 2단계 완료" );
		m_Network_2_Crypto.DoRequestSynAes( OnRecvSynAes );
	}

	void OnRecvSynAes()
	{
		Debug.Log( "SSL Handshaking 3단계 완료" );
        stateConnection = ePANetworkState_Connection.Connected_SetCryptoFinished;
	}

	void tick_Connected_SetCrypto()
	{
		// At most one packet a tick is popped in this state, and only the crypto sub sees it.
		if ( LMNetworkManager.instance.PacketExists() == true )
		{
			LMPacket recv = LMNetworkManager.instance.PopPacket();

			Debug.Log( "Recv: " + (PAProtocols)recv.Command );

			m_Network_2_Crypto.ProcessPackets( recv );
		}
	}

	public bool HaveConfig()
	{
		return m_Network_GameConfig.HaveConfig();
	}

	/// <summary>
	/// Runs once per connection; with a cached config, login starts at once, otherwise it waits for
	/// OnRecvGameConfig.
	/// </summary>
	void tick_Connectted_SetCryptoFinished()
	{
		if ( m_Network_GameConfig.HaveConfig() == true )
		{
			m_Network_Login.OnReadyToLogin();
		}
		else
		{
			// config 받고나서 진행하도록 된다.
			m_Network_GameConfig.DoRequestGameConfig( OnRecvGameConfig );
		}
	}

	void OnRecvGameConfig()
	{
		m_Network_Login.OnReadyToLogin();
	}


	void tick_Connectted()
	{
		// Recv 처리
		if ( LMNetworkManager.instance.PacketExists() == true )
		{
			LMPacket recv = LMNetworkManager.instance.PopPacket();

			Debug.Log( "Recv: " + (PAProtocols)recv.Command );

			// Every sub gets every packet and picks out its own commands.
			foreach(var networkSub in m_listNetworkSub)
			{
				networkSub.ProcessPackets( recv );
			}
		}

		// Send 처리
		if ( m_CurrentSendPacket != null )
		{
			// Until login completes, a queued packet stays in the slot and is logged again on each
			// tick.
			if ( m_Network_Login.IsLoggedIn == true )
			{
				int slen = LMNetworkManager.instance.SendPacket( m_CurrentSendPacket );
				// Kept after sending, so the indicator's retry can send it again.
				m_CurrentSendPacket_ForRetry = m_CurrentSendPacket;
				m_CurrentSendPacket = null;
			}
			else
			{
				Debug.Log( "protocol send delayed : " + ((PAProtocols)m_CurrentSendPacket.Command).ToString() );
			}
		}
		else
		{
			// Only when nothing is queued: 2.0 or more minutes since the manager's last send time
			// triggers a connection check and, if still connected, an alive request.
			double ts = (System.DateTime.UtcNow - LMNetworkManager.instance.LastPacketSentTime).TotalMinutes;
			if ( ts >= 2.0 )
			{
				LMNetworkManager.instance.CheckConnection();

				if ( LMNetworkManager.instance.isConnected == true)
				{
					// Sent straight through the manager, so it skips the login check, the
					// indicator and both send slots.
					dranotra.ARCACLIENT_ALIVE_REQ_PACKET packet = new dranotra.ARCACLIENT_ALIVE_REQ_PACKET();
					packet.transaction_id = (int) MakeClientTransactionID();
					var slen = LMNetworkManager.instance.SendPacket( LMPacket.Factory((int) PAProtocols.ARCACLIENT_ALIVE_REQ, packet) );
				}
			}
		}
	}


	public PANetwork_Login GetLoginNetwork()
	{
		return m_Network_Login;
	}

	public void DoLoginForOnlyGameConfig( PANetwork_Login.OnLoginForOnlyGameConfigDelegate onLoginForOnlyGameConfigDelegate )
	{
		// The server is asked only when not in the single test version and with all-server mode
		// on; otherwise a local config is built and the callback runs at once.
		if ( ( PAPersistent.Instance.m_SingleVersionForTest == false ) && ( PAPersistent.Instance.m_ServerModeAll == true ) )
		{
			m_Network_Login.DoRequestLoginForOnlyGameConfig(onLoginForOnlyGameConfigDelegate);
		}
		else
		{
			m_Network_GameConfig.MakeGameConfigForSingleMode();
			onLoginForOnlyGameConfigDelegate.Invoke();
		}
	}

	public void DoLogin( string strID, string strPassword, PANetwork_Login.OnLoginDelegate onLoginDelegate)
	{
		m_Network_Login.DoRequestLogin( strID, strPassword, onLoginDelegate );
	}

	public void DoLoginToken( string strLoginInfo, PANetwork_Login.OnLoginDelegate onLoginDelegate)
	{
		m_Network_Login.DoRequestLoginToken( strLoginInfo, onLoginDelegate );
	}

	public void DoLoginCaptcha( string strID, string strPassword, string strCaptchaKey, string strCaptchaText, PANetwork_Login.OnLoginDelegate onLoginDelegate)
	{
		m_Network_Login.DoRequestLoginCaptcha( strID, strPassword, strCaptchaKey, strCaptchaText, onLoginDelegate );
	}

	public void DoLoginCheck( int nLoginDataIndex, PANetwork_Login.OnLoginCheckDelegate onLoginCheckDelegate )
	{
		m_Network_Login.DoRequestLoginCheck(nLoginDataIndex, onLoginCheckDelegate);
	}

	public void DoRequestLogout( string strSession, PANetwork_Logout.OnLogoutDelegate onLogoutDelegate )
	{
		m_Network_Logout.DoRequestLogout( strSession, onLogoutDelegate );
	}

	public void DoRequestRegisterDevice( PAGameData_Account account, PANetwork_Device.OnRegisterDeviceDelegate onRegisterDeviceDelegate )
	{
		m_Network_Device.DoRequestRegisterDevice( account, onRegisterDeviceDelegate );
	}

	public void DoRequestUnregisterDevice( PAGameData_Account account, PANetwork_Device.OnUnregisterDeviceDelegate onUnregisterDeviceDelegate )
	{
		m_Network_Device.DoRequestUnregisterDevice( account, onUnregisterDeviceDelegate );
	}

	public void DoRequestNotice( PANetwork_Notice.OnNoticeDelegate onNoticeDelegate )
	{
		m_Network_Notice.DoRequestNotice( onNoticeDelegate );
	}

	public void DoRequestHuntingInfo( PANetwork_HuntingInfo.OnHuntingInfoDelegate onHuntingInfoDelegate )
	{
		m_Network_Huntinginfo.DoRequestHuntingInfo( onHuntingInfoDelegate );
	}

	public void DoRequestCharacterList( PANetwork_CharacterList.OnCharacterListDelegate onCharacterListDelegate )
	{
		m_Network_CharacterList.DoRequestCharacterList( onCharacterListDelegate );
	}

	public void DoRequestTamInfo( PANetwork_TamInfo.OnTamInfoDelegate onTamInfoDelegate )
	{
		m_Network_TamInfo.DoRequestTamInfo( onTamInfoDelegate );
	}

	public PANetwork_Inventory GetInventoryNetwork()
	{
		return m_Network_Inventory;
	}

	public PANetwork_2_BossStage GetBossStageNetwork()
	{
		return m_Network_2_BossStage;
	}

	public PANetwork_2_Skill GetSkillNetwork()
	{
		return m_Network_2_Skill;
	}

	public PANetwork_2_Quest GetQuestNetwork()
	{
		return m_Network_2_Quest;
	}

	public PANetwork_2_Achievement GetAchievementNetwork()
	{
		return m_Network_2_Achievement;
	}

	public PANetwork_2_TamGame GetTamGameNetwork()
	{
		return m_Network_2_TamGame;
	}

	public PANetwork_2_RaffleTicket GetRaffleTicketNetwork()
	{
		return m_Network_2_RaffleTicket;
	}

	public PANetwork_2_UserSetting GetUserSettingNetwork()
	{
		return m_Network_2_UserSetting;
	}

	public PANetwork_2_Enchant GetEnchantNetwork()
	{
		return m_Network_2_Enchant;
	}

	public PANetwork_Shop GetShopNetwork()
	{
		return m_Network_Shop;
	}

	public bool IsLogedIn()
	{
		return m_Network_Login.IsLoggedIn;
	}

	public dranotra.ARCACLIENT_GAME_CONFIG_ACK_PACKET GetConfigAckPacket()
	{
		return m_Network_GameConfig.GetConfigAckPacket();
	}

	public dranotra.HuntingConfig GetHuntingConfig()
	{
		return m_Network_GameConfig.GetHuntingConfig();
	}

	public dranotra.EnchantmentConfig GetEnchantConfig()
	{
		return m_Network_GameConfig.GetEnchantConfig();
	}

	public PANetwork_2_Crypto GetCryptoNetwork()
	{
		return m_Network_2_Crypto;
	}

	public PANetwork_Event GetEventNetwork()
	{
		return m_Network_Event;
	}

	/// <summary>
	/// Shows the network indicator with OnNetworkRetry as its retry action, then queues the packet;
	/// clearing the retry slot means a new request drops the previous one's retry.
	/// </summary>
	public void SendPacket( LMPacket packet )
	{
		Debug.Log("SendPacket : "+packet.Command.ToString());
		
		PAGlobalUI.Instance.ShowNetworkIndicator( OnNetworkRetry );
		
		m_CurrentSendPacket = packet;
		m_CurrentSendPacket_ForRetry = null;
	}

	/// <summary>
	/// Puts the kept packet back in the send slot; if the slot was empty, null is queued and
	/// nothing is sent.
	/// </summary>
	void OnNetworkRetry()
	{
		Debug.Log( "SendPacket : " + ( m_CurrentSendPacket_ForRetry == null ? "null" : m_CurrentSendPacket_ForRetry.Command.ToString() ) );
		PAGlobalUI.Instance.ShowNetworkIndicator( OnNetworkRetry );

		m_CurrentSendPacket = m_CurrentSendPacket_ForRetry;
		m_CurrentSendPacket_ForRetry = null;
	}

	/// <summary>
	/// A resultCode of 0 does nothing; any other value clears both send slots, disconnects, deletes
	/// and saves the stored account, shows an error and sets the next scene.
	/// </summary>
	void OnLoginCheckFinished( int resultCode, string strErrorNo )
	{
		if ( resultCode != 0 )
		{
			m_CurrentSendPacket = null;
			m_CurrentSendPacket_ForRetry = null;
			
			PAGlobalUI.Instance.HideNetworkIndicator();
			LMNetworkManager.instance.DisconnectAndNotify(0);
			PAGameDataManager.instance.DeleteCurrentAccount();

            StoreHelper.Instance.Save();
			
			// For example, resultCode 5 with no error number shows "[code:5]"; with strErrorNo
			// "12" it shows "[code:5, err#12]".
			if ( string.IsNullOrEmpty( strErrorNo ) )
			{
				PAGlobalUI.Instance.NetworkError( PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, "COMMON_NETWORK_ERROR" )
					                                                                                                       + "\n [code:"
					                                                                                                       + resultCode.ToString()
					                                                                                                       + "]" );
			}
			else
			{
				PAGlobalUI.Instance.NetworkError( PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, "COMMON_NETWORK_ERROR" )
					                                                                                                       + "\n [code:"
					                                                                                                       + resultCode.ToString()
					                                                                                                       + ", err#" + strErrorNo + "]" );
			}

			// Sets the next scene after the error is shown; the scene change itself is left to
			// code that reads this setting.
			PAPersistent.Instance.SetNextSceneType( PAPersistent.eGameSceneType.v2Scene100_Game );
		}
	}

	public void NetworkError(string strError)
	{
		Debug.LogError(strError);
		PAGlobalUI.Instance.NetworkError(strError);
	}

	/// <summary>
	/// Forwards an externally obtained login-check result to the login sub.
	/// </summary>
	public void DoFinishLoginCheck( int nResultCode, string strErrNo )
	{
		m_Network_Login.processLoginResult(nResultCode, strErrNo);
	}
}
