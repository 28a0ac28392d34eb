/*
 * Holds this device's push registration state and reconciles it with the server for the account
 * flagged as registered. OnRegistered and OnAlreadyRegistered store a received token, and only the
 * first marks it as new. The check path finds the registered account and acts only when it is the
 * current one. It registers the account, or unregisters and re-registers it when the token is new
 * or differs from the stored one. Each network reply updates the account's flag and ends in
 * CheckAccountGCM_Finished.
 */
using UnityEngine;


public class PAGCM : MonoBehaviour 
{
	public static	PAGCM	Instance						= null;

	public 			string	SendID 							= "YOUR_GCM_SENDER_ID";

	public delegate void	OnCheckAccountGCMDelegate();

	private	bool			m_bCanUseGCM;
	private	string			m_strDeviceToken				= string.Empty;
	private	bool			m_bNewDeviceToken;
	
	private OnCheckAccountGCMDelegate	m_OnCheckAccountGCMDelegate;
	private	int				m_nGCMRegisteredAccountIdx;

	public bool				CanUseGCM
	{
		get
		{
			return m_bCanUseGCM;
		}
	}
	public string			DeviceToken
	{
		get
		{
			return m_strDeviceToken;
		}
	}
	public bool				IsNewDeviceToken
	{
		get
		{
			return m_bNewDeviceToken;
		}
	}

    void Awake()
    {
        // Each Awake overwrites Instance, so the most recently awakened component is the one used.
        Instance = this;
    }
	

	public void				StartGCM()
	{
		// On Android this turns availability off until a token callback receives a non-empty
		// token.
		if (Application.platform == RuntimePlatform.Android)
		{
			m_bCanUseGCM		= false;
		}
		
	}

	public void			CheckAccountGCM(OnCheckAccountGCMDelegate onCheckAccountGCMDelegate)
	{
		// Invokes the callback at once, without contacting the server.
		onCheckAccountGCMDelegate();
	}

	// GCM 이미 등록 계정 찾기
	void				FindGCMRegisteredAccountIdx()
	{
		// Defaults to account 0 when no account is flagged as registered; otherwise the first
		// flagged account is used.
		m_nGCMRegisteredAccountIdx			= 0;

		for(int count = 0; count < PAGameDataManager.instance.GetAccountCount(); ++count)
		{
			Debug.LogWarning("GCM : " + count.ToString() + " : " + PAGameDataManager.instance.GetAccountByIdx(count).UserName);
			
			if(PAGameDataManager.instance.GetAccountByIdx(count).GcmRegistered == true)
			{
				m_nGCMRegisteredAccountIdx	= count;
				
				Debug.Log("Found GCMRegistered Account Idx : " + m_nGCMRegisteredAccountIdx.ToString() );
				Debug.Log("Current Account Idx : " + PAGameDataManager.instance.GetCurrentAccountIdx().ToString() );
				return;
			}
		}
	}

	void				CheckAccountGCM_Check()
	{
		// Only the current account is reconciled; for any other account the check ends
		// immediately.
		if(m_nGCMRegisteredAccountIdx != PAGameDataManager.instance.GetCurrentAccountIdx() )
		{
			Debug.Log("GCM check : idx mismatch");
			
			CheckAccountGCM_Finished();
			return;
		}

		PAGameData_Account accountData			= PAGameDataManager.instance.GetAccountByIdx(m_nGCMRegisteredAccountIdx);
		
		Debug.LogWarning("GCM check m_nGCMRegisteredAccountIdx : " + m_nGCMRegisteredAccountIdx.ToString() );
		Debug.LogWarning("GCM check UserId : " + accountData.UserId.ToString() );
		Debug.LogWarning("GCM check UserName : " + accountData.UserName.ToString() );
		if(accountData.GcmRegistered == false)
		{
			// Not Registered
			
			Debug.Log("GCM check : not registered");
			
			PANetwork.Instance.DoRequestRegisterDevice(accountData, CheckAccountGCM_RegisterDelegate);
		}
		else if(IsNewDeviceToken == true)
		{
			// New Device Token
			
			Debug.Log("GCM check : New Device Token");
			
			// A new token, or one that differs from a stored non-empty token, is unregistered
			// first, and the unregister reply then registers again.
			PANetwork.Instance.DoRequestUnregisterDevice(accountData, CheckAccountGCM_UnregisterDelegate);
		}
		else if(accountData.GcmRegisteredDeviceToken != null && accountData.GcmRegisteredDeviceToken.Length > 0 && accountData.GcmRegisteredDeviceToken != DeviceToken)
		{
			// Other Device Token
			
			Debug.Log("GCM check : Other Device Token");
			
			PANetwork.Instance.DoRequestUnregisterDevice(accountData, CheckAccountGCM_UnregisterDelegate);						
		}
		else
		{
			Debug.Log("GCM check already registered device token");			
			CheckAccountGCM_Finished();		
		}
	}

	void				CheckAccountGCM_UnregisterDelegate(dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET ackPacket)
	{
		PAGameData_Account accountData			= PAGameDataManager.instance.GetAccountByIdx(m_nGCMRegisteredAccountIdx);
		// The local flag is cleared whatever the reply is, and registration is requested even when
		// unregistering failed.
		accountData.SetGcmRegistered(false, string.Empty);
		
		if(ackPacket != null && ackPacket.result == dranotra.ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.eResult.RP_OK)
		{
			Debug.Log("GCM Unregister AccountIdx " + m_nGCMRegisteredAccountIdx.ToString() + " Success");
		}
		else
		{
			Debug.Log("GCM Unregister AccountIdx " + m_nGCMRegisteredAccountIdx.ToString() + " Fail");			
		}

		PANetwork.Instance.DoRequestRegisterDevice(accountData, CheckAccountGCM_RegisterDelegate);
		
	}
	void				CheckAccountGCM_RegisterDelegate(dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET ackPacket)
	{
		PAGameData_Account accountData			= PAGameDataManager.instance.GetAccountByIdx(m_nGCMRegisteredAccountIdx);

		if (ackPacket != null && ackPacket.result == dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult.RP_OK)
		{
			// On success the current token is recorded against the account, and the check step
			// later compares against it.
			accountData.SetGcmRegistered(true, m_strDeviceToken);
			
			Debug.Log("GCM Register AccountIdx " + m_nGCMRegisteredAccountIdx.ToString() + " Success");
		}
		else
		{
			accountData.SetGcmRegistered(false, string.Empty);
			
			Debug.Log("GCM Register AccountIdx " + m_nGCMRegisteredAccountIdx.ToString() + " Fail");			
		}

		CheckAccountGCM_Finished();	
	}
	void				CheckAccountGCM_Finished()
	{
		m_bNewDeviceToken					= false;

		if (m_OnCheckAccountGCMDelegate != null)
		{
			// The field is cleared before the callback runs, so a pending callback fires only
			// once.
			OnCheckAccountGCMDelegate	onCheckAccountGCMDelegate		= m_OnCheckAccountGCMDelegate;
			m_OnCheckAccountGCMDelegate	= null;
			onCheckAccountGCMDelegate();
		}

	}

	public void			OnRegistered(string strDeviceToken)
	{
		if(strDeviceToken != null && strDeviceToken.Length > 0)
		{
			m_bCanUseGCM					= true;
			m_strDeviceToken				= strDeviceToken;
			// Marks the token as new, which makes the check unregister and re-register the
			// account.
			m_bNewDeviceToken				= true;
			
			Debug.Log("GCM Success : " + m_strDeviceToken);
		}
		else
		{
			Debug.Log("GCM fail");
		}
	}
	public void			OnAlreadyRegistered(string strDeviceToken)
	{
		if(strDeviceToken != null && strDeviceToken.Length > 0)
		{
			m_bCanUseGCM					= true;
			m_strDeviceToken				= strDeviceToken;
			m_bNewDeviceToken				= false;
			
			Debug.Log("GCM Already registered(duplicated regist blocked) : " + m_strDeviceToken);
		}
		else
		{
			Debug.Log("GCM Already registered GCM fail, but ignored");
		}
	}

}
