/*
 * Sends a request to play the tam game with a ball count for the currently selected character, and
 * hands the server's acknowledgement to a caller-supplied callback. The callback is stored until
 * ProcessPackets receives the play ack, whose handler hides the network indicator and invokes it.
 */
using UnityEngine;




public class PANetwork_2_TamGame : PANetworkSub
{
    public delegate void OnPlayTamGameDelegate(dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET ackPacket);


    dranotra.ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET  	    m_SendPacket_ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET;
    dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET           m_RecvPacket_ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET;


    OnPlayTamGameDelegate m_OnPlayTamGameDelegate;


    public PANetwork_2_TamGame()
    {
        m_OnPlayTamGameDelegate = null;
    }

    public override void ProcessPackets(LMPacket packet)
    {
        PAProtocols cmd = (PAProtocols)packet.Command;

        switch (cmd)
        {
            // Only the play ack is handled; other commands are ignored.
            case PAProtocols.ARCACLIENT_PLAY_TAM_GAME_ACK:
                RecvPlayTamGameAck(packet);
                break;
        }
    }

    public override void Disconnected()
    {
    }
    
    public void DoRequestPlayTamGame(uint uiBallCount, OnPlayTamGameDelegate onPlayTamGameDelegate)
    {
        // A later call made before the ack replaces this callback.
        m_OnPlayTamGameDelegate = onPlayTamGameDelegate;

        m_SendPacket_ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET = new dranotra.ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET();
        m_SendPacket_ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();
        // The character id is read from the current account's last selected character at send
        // time, so the caller passes only the ball count.
        m_SendPacket_ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET.arca_character_id = PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter_ArcaID();
        m_SendPacket_ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET.ball_count = uiBallCount;
            
        PANetwork.Instance.SendPacket( LMPacket.Factory((int)PAProtocols.ARCACLIENT_PLAY_TAM_GAME_REQ, m_SendPacket_ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET) );
    }

    void RecvPlayTamGameAck(LMPacket packet)
    {
        PAGlobalUI.Instance.HideNetworkIndicator();
        m_RecvPacket_ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET = packet.Data as dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET;

        // This is skipped when the request was sent with a null callback.
        if (m_OnPlayTamGameDelegate != null)
        {
            m_OnPlayTamGameDelegate(m_RecvPacket_ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET);
        }
    }
}
