/*
 * Registers or unregisters this device's push token with the server for the signed-in account, and
 * reports each server reply to a callback. Each request method stores its callback and fills a
 * request with a new transaction ID, the account's user ID and session, a provider string picked
 * from the runtime platform, and a device token. It then logs those fields and sends the request.
 * ProcessPackets routes the two ack commands to their handlers. Each handler hides the network
 * indicator, logs the result and any error fields the reply marks as present, and passes the whole
 * ack packet to the stored callback. Register and unregister keep separate callbacks, so one can
 * be pending while the other runs.
 */
using UnityEngine;
using dranotra;

public class PANetwork_Device : PANetworkSub
{
    private ARCACLIENT_REGISTER_DEVICE_REQ_PACKET m_SendPacket_ARCACLIENT_REGISTER_DEVICE_REQ_PACKET;
    private ARCACLIENT_REGISTER_DEVICE_ACK_PACKET m_RecvPacket_ARCACLIENT_REGISTER_DEVICE_ACK_PACKET;
    private ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET m_SendPacket_ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET;
    private ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET m_RecvPacket_ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET;

    public delegate void OnRegisterDeviceDelegate(ARCACLIENT_REGISTER_DEVICE_ACK_PACKET ackPacket);
    public delegate void OnUnregisterDeviceDelegate(ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET ackPacket);

    /// <summary>
    /// Each slot holds one delegate, and a new request of the same kind replaces it before the
    /// earlier ack arrives. Neither slot is ever reset, so repeated acks reuse whatever callback
    /// was last stored.
    /// </summary>
    private PANetwork_Device.OnRegisterDeviceDelegate m_OnRegisterDeviceDelegate;
    private PANetwork_Device.OnUnregisterDeviceDelegate m_OnUnregisterDeviceDelegate;

    public PANetwork_Device()
    {
        m_OnRegisterDeviceDelegate = null;
        m_OnUnregisterDeviceDelegate = null;
    }
    
    public override void ProcessPackets(LMPacket packet)
    {
        switch ((PAProtocols)packet.Command)
        {
            case PAProtocols.ARCACLIENT_REGISTER_DEVICE_ACK     : RecvRegisterDeviceAck(packet); break;
            case PAProtocols.ARCACLIENT_UNREGISTER_DEVICE_ACK   : RecvUnregisterDeviceAck(packet); break;
        }
    }

    public override void Disconnected()
    {
        
    }

    public void DoRequestRegisterDevice(PAGameData_Account account, PANetwork_Device.OnRegisterDeviceDelegate onRegisterDeviceDelegate)
    {
        m_OnRegisterDeviceDelegate = onRegisterDeviceDelegate;

        m_SendPacket_ARCACLIENT_REGISTER_DEVICE_REQ_PACKET = new ARCACLIENT_REGISTER_DEVICE_REQ_PACKET();
        m_SendPacket_ARCACLIENT_REGISTER_DEVICE_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();
        // The user ID and session are read from the account when the request is built, not when it
        // is sent.
        m_SendPacket_ARCACLIENT_REGISTER_DEVICE_REQ_PACKET.user_id = account.UserId;
        m_SendPacket_ARCACLIENT_REGISTER_DEVICE_REQ_PACKET.session = account.Session;
        // Only the iOS player reports "Apple"; every other platform, including the editor, reports
        // "Google".
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            m_SendPacket_ARCACLIENT_REGISTER_DEVICE_REQ_PACKET.provider = "Apple";
        else
            m_SendPacket_ARCACLIENT_REGISTER_DEVICE_REQ_PACKET.provider = "Google";
		
        // Registration always sends the token PAGCM holds right now, regardless of what token the
        // account last registered.
        m_SendPacket_ARCACLIENT_REGISTER_DEVICE_REQ_PACKET.device_token = PAGCM.Instance.DeviceToken;
        
        Debug.Log("user_id : "                   + m_SendPacket_ARCACLIENT_REGISTER_DEVICE_REQ_PACKET.user_id);
		Debug.Log("provider : "                  + m_SendPacket_ARCACLIENT_REGISTER_DEVICE_REQ_PACKET.provider);
		Debug.Log("device_token : "             + m_SendPacket_ARCACLIENT_REGISTER_DEVICE_REQ_PACKET.device_token);

        PANetwork.Instance.SendPacket(LMPacket.Factory((int)PAProtocols.ARCACLIENT_REGISTER_DEVICE_REQ, m_SendPacket_ARCACLIENT_REGISTER_DEVICE_REQ_PACKET));
    }
	private void RecvRegisterDeviceAck(LMPacket packet)
    {
        // The indicator is hidden before the reply is read, so it goes away even when no callback
        // is set.
        PAGlobalUI.Instance.HideNetworkIndicator();
        m_RecvPacket_ARCACLIENT_REGISTER_DEVICE_ACK_PACKET = packet.Data as ARCACLIENT_REGISTER_DEVICE_ACK_PACKET;

        Debug.Log("result : "                    + m_RecvPacket_ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.result);
        // Error number and text are logged only when their Specified flags say the reply carries
        // them. The result is logged in every case.
        if (m_RecvPacket_ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.error_noSpecified)
            Debug.Log("error_no : "              + m_RecvPacket_ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.error_no);
        if (m_RecvPacket_ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.error_textSpecified)
            Debug.Log("error_text : "            + m_RecvPacket_ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.error_text);

        // The callback receives the full ack, so deciding success from the result or error fields
        // is left to the caller.
        if (m_OnRegisterDeviceDelegate != null)
        {
            m_OnRegisterDeviceDelegate(m_RecvPacket_ARCACLIENT_REGISTER_DEVICE_ACK_PACKET);
        }
    }

	/// <summary>
	/// Builds the same request fields as DoRequestRegisterDevice; only the way the device token is
	/// chosen differs.
	/// </summary>
	public void DoRequestUnregisterDevice(PAGameData_Account account, PANetwork_Device.OnUnregisterDeviceDelegate onUnregisterDeviceDelegate)
    {
        m_OnUnregisterDeviceDelegate = onUnregisterDeviceDelegate;

        m_SendPacket_ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET = new ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET();
        m_SendPacket_ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();
        m_SendPacket_ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET.user_id = account.UserId;
        m_SendPacket_ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET.session = account.Session;
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            m_SendPacket_ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET.provider = "Apple";
        else
            m_SendPacket_ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET.provider = "Google";
        // Prefers the token recorded on the account and falls back to the current PAGCM token when
        // that value is null or empty. This way the request names the token the account stored,
        // which may differ from the device's current one.
        if (account.GcmRegisteredDeviceToken != null &&
            account.GcmRegisteredDeviceToken.Length > 0)
        {
            m_SendPacket_ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET.device_token = account.GcmRegisteredDeviceToken;
        }
        else
        {
            m_SendPacket_ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET.device_token = PAGCM.Instance.DeviceToken;
        }
        
        Debug.Log("user_id : "                   + m_SendPacket_ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET.user_id);
		Debug.Log("provider : "                  + m_SendPacket_ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET.provider);
		Debug.Log("device_token : "              + m_SendPacket_ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET.device_token);

        PANetwork.Instance.SendPacket(LMPacket.Factory((int)PAProtocols.ARCACLIENT_UNREGISTER_DEVICE_REQ, m_SendPacket_ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET));
    }
	/// <summary>
	/// Handles the unregister ack the same way RecvRegisterDeviceAck handles its ack, but uses the
	/// unregister callback slot.
	/// </summary>
	private void RecvUnregisterDeviceAck(LMPacket packet)
    {
        PAGlobalUI.Instance.HideNetworkIndicator();
        m_RecvPacket_ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET = packet.Data as ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET;

        Debug.Log("result : "                    + m_RecvPacket_ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.result);
        if (m_RecvPacket_ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.error_noSpecified)
            Debug.Log("error_no : "              + m_RecvPacket_ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.error_no);
        if (m_RecvPacket_ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.error_textSpecified)
            Debug.Log("error_text : "            + m_RecvPacket_ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET.error_text);
        
        if (m_OnUnregisterDeviceDelegate != null)
        {
            m_OnUnregisterDeviceDelegate(m_RecvPacket_ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET);
        }
    }
}
