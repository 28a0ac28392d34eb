/*
 * Asks the server for the tam value and hands it to a callback. DoRequestTamInfo stores the
 * callback and sends a request with a new transaction id. When ProcessPackets sees the tam info
 * ack, RecvTamInfoAck hides the network indicator and passes the ack's tam field on.
 */
using UnityEngine;

public class PANetwork_TamInfo : PANetworkSub
{
	private dranotra.ARCACLIENT_TAM_INFO_REQ_PACKET m_SendPacket_ARCACLIENT_TAM_INFO_REQ_PACKET;
	private dranotra.ARCACLIENT_TAM_INFO_ACK_PACKET m_RecvPacket_ARCACLIENT_TAM_INFO_ACK_PACKET;
	
	public delegate void OnTamInfoDelegate( ulong uiTam );
	/// <summary>
	/// Only one callback is kept. A second request before the reply replaces the first, and the
	/// callback stays set for later acks.
	/// </summary>
	private OnTamInfoDelegate m_OnTamInfoDelegate;
	
	public PANetwork_TamInfo()
	{
		m_OnTamInfoDelegate = null;
	}

	public override void		ProcessPackets( LMPacket packet )
	{
	
		// Commands other than the tam info ack fall through and are ignored.
		switch( (PAProtocols)packet.Command )
		{
		case PAProtocols.ARCACLIENT_TAM_INFO_ACK:
			RecvTamInfoAck( packet );
			break;
		}
	}
	
	public override void Disconnected()
	{
	}
	
	public void		DoRequestTamInfo( OnTamInfoDelegate onTamInfoDelegate )
	{
		m_OnTamInfoDelegate = onTamInfoDelegate;
		
		m_SendPacket_ARCACLIENT_TAM_INFO_REQ_PACKET					= new dranotra.ARCACLIENT_TAM_INFO_REQ_PACKET();
		m_SendPacket_ARCACLIENT_TAM_INFO_REQ_PACKET.transaction_id	= PANetwork.Instance.MakeClientTransactionID();
		
		PANetwork.Instance.SendPacket( LMPacket.Factory( (ushort)PAProtocols.ARCACLIENT_TAM_INFO_REQ, m_SendPacket_ARCACLIENT_TAM_INFO_REQ_PACKET ) );
	}
	
	private void    RecvTamInfoAck( LMPacket packet )
	{
		PAGlobalUI.Instance.HideNetworkIndicator();
		
		m_RecvPacket_ARCACLIENT_TAM_INFO_ACK_PACKET = packet.Data as dranotra.ARCACLIENT_TAM_INFO_ACK_PACKET;
		
		if( null != m_OnTamInfoDelegate )
		{
			// Only the tam field of the ack is passed to the callback, not the whole packet.
			m_OnTamInfoDelegate( m_RecvPacket_ARCACLIENT_TAM_INFO_ACK_PACKET.tam );
		}
	}
}
