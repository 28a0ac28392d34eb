/*
 * Requests the achievement list and the completion of an achievement, and hands each server reply
 * to the callback stored by the matching request. Requests go through PANetwork.SendPacket, which
 * shows the network indicator, and each reply handler hides it again before invoking the callback.
 */
using UnityEngine;

public class PANetwork_2_Achievement : PANetworkSub
{
	public delegate void OnAchievementListDelegate( dranotra.ARCACLIENT_ACHIEVEMENT_LIST_ACK_PACKET ackPacket );
	public delegate void OnAchievementCompleteDelegate( dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET ackPacket );

	dranotra.ARCACLIENT_ACHIEVEMENT_LIST_REQ_PACKET m_SendPacket_ARCACLIENT_ACHIEVEMENT_LIST_REQ_PACKET;
	dranotra.ARCACLIENT_ACHIEVEMENT_LIST_ACK_PACKET m_RecvPacket_ARCACLIENT_ACHIEVEMENT_LIST_ACK_PACKET;

	dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_REQ_PACKET m_SendPacket_ARCACLIENT_ACHIEVEMENT_COMPLETE_REQ_PACKET;
	dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET m_RecvPacket_ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET;

	/// <summary>
	/// One callback per request kind; a second request before the reply replaces the first
	/// callback, and the last one stays in place for later replies.
	/// </summary>
	OnAchievementListDelegate m_OnAchievementListDelegate;
	OnAchievementCompleteDelegate m_OnAchievementCompleteDelegate;

	public PANetwork_2_Achievement()
	{
		m_OnAchievementListDelegate = null;
		m_OnAchievementCompleteDelegate = null;
	}

	/// <summary>
	/// Called for every packet received after connecting; commands other than the two replies are
	/// ignored.
	/// </summary>
	public override void ProcessPackets( LMPacket packet )
	{
		switch ( (PAProtocols)packet.Command )
		{
			case PAProtocols.ARCACLIENT_ACHIEVEMENT_LIST_ACK:
				RecvAchievementListAck( packet );
				break;

			case PAProtocols.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK:
				RecvAchievementCompleteAck( packet );
				break;
		}
	}

	/// <summary>
	/// Nothing is reset on disconnect, so stored callbacks and last replies survive a reconnect.
	/// </summary>
	override public void Disconnected()
	{
		
	}

	public void DoRequestAchievementList( OnAchievementListDelegate onAchievementListDelegate )
	{
		m_OnAchievementListDelegate = onAchievementListDelegate;

		m_SendPacket_ARCACLIENT_ACHIEVEMENT_LIST_REQ_PACKET	= new dranotra.ARCACLIENT_ACHIEVEMENT_LIST_REQ_PACKET();
		m_SendPacket_ARCACLIENT_ACHIEVEMENT_LIST_REQ_PACKET.transaction_id	= PANetwork.Instance.MakeClientTransactionID();

		PANetwork.Instance.SendPacket( LMPacket.Factory( (int) PAProtocols.ARCACLIENT_ACHIEVEMENT_LIST_REQ, m_SendPacket_ARCACLIENT_ACHIEVEMENT_LIST_REQ_PACKET ) );
	}

	void RecvAchievementListAck( LMPacket packet)
	{ 
		PAGlobalUI.Instance.HideNetworkIndicator();

		// If Data is of another type, the as cast gives null and the Sort call below throws.
		m_RecvPacket_ARCACLIENT_ACHIEVEMENT_LIST_ACK_PACKET	= packet.Data as dranotra.ARCACLIENT_ACHIEVEMENT_LIST_ACK_PACKET;

		// Sorts in place by achievement_id, ascending, before the callback: ids 3, 1, 2 arrive at
		// the callback as 1, 2, 3.
		m_RecvPacket_ARCACLIENT_ACHIEVEMENT_LIST_ACK_PACKET.achievements.Sort( delegate(dranotra.Achievement x, dranotra.Achievement y)
		                                                                       {
			                                                                       return x.achievement_id.CompareTo(y.achievement_id);
		                                                                       } );

		if ( m_OnAchievementListDelegate != null )
		{
			m_OnAchievementListDelegate( m_RecvPacket_ARCACLIENT_ACHIEVEMENT_LIST_ACK_PACKET );
		}
	}

	public void DoRequestAchievementComplete( uint uiAchievementID, OnAchievementCompleteDelegate onAchievementCompleteDelegate )
	{
		m_OnAchievementCompleteDelegate = onAchievementCompleteDelegate;

		m_SendPacket_ARCACLIENT_ACHIEVEMENT_COMPLETE_REQ_PACKET	= new dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_REQ_PACKET();
		m_SendPacket_ARCACLIENT_ACHIEVEMENT_COMPLETE_REQ_PACKET.transaction_id	= PANetwork.Instance.MakeClientTransactionID();
		m_SendPacket_ARCACLIENT_ACHIEVEMENT_COMPLETE_REQ_PACKET.achievement_id	= uiAchievementID;

		PANetwork.Instance.SendPacket( LMPacket.Factory( (int) PAProtocols.ARCACLIENT_ACHIEVEMENT_COMPLETE_REQ, m_SendPacket_ARCACLIENT_ACHIEVEMENT_COMPLETE_REQ_PACKET ) );
	}

	void RecvAchievementCompleteAck( LMPacket packet)
	{
		PAGlobalUI.Instance.HideNetworkIndicator();

		// Not checked for null; a mismatched Data type reaches the callback as null.
		m_RecvPacket_ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET	= packet.Data as dranotra.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET;

		if ( m_OnAchievementCompleteDelegate != null )
		{
			m_OnAchievementCompleteDelegate( m_RecvPacket_ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET );
		}
	}
}
