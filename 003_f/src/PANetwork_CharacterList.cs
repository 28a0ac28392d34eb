/*
 * Requests the account's character list from the server and hands the reply to one callback
 * supplied by the caller. DoRequestCharacterList stores the callback and sends a request tagged
 * with a fresh client transaction ID. When ProcessPackets receives the matching ack,
 * RecvCharacterListAck hides the network indicator and passes on the character list, the account
 * grade and the crystal count.
 */
using System.Collections.Generic;
using dranotra;

public class PANetwork_CharacterList : PANetworkSub
{
    private ARCACLIENT_CHARACTER_LIST_REQ_PACKET m_SendPacket_ARCACLIENT_CHARACTER_LIST_REQ_PACKET;
    private ARCACLIENT_CHARACTER_LIST_ACK_PACKET m_RecvPacket_ARCACLIENT_CHARACTER_LIST_ACK_PACKET;

    public delegate void OnCharacterListDelegate(List<ArcaCharacter> listCharacter, ArcaAccountGrade accountGrade, ulong ulCrystal);

    /// <summary>
    /// Only one callback is held. A second request made before the ack arrives replaces the first
    /// caller's callback. The callback is not cleared after use, so any later ack of this command
    /// calls it again.
    /// </summary>
    private PANetwork_CharacterList.OnCharacterListDelegate m_OnCharacterListDelegate;

    public PANetwork_CharacterList()
    {
        m_OnCharacterListDelegate = null;
    }
    
    public override void ProcessPackets(LMPacket packet)
    {
        switch ((PAProtocols)packet.Command)
        {
            case PAProtocols.ARCACLIENT_CHARACTER_LIST_ACK: RecvCharacterListAck(packet); break;
        }
    }

    public override void Disconnected()
    {
        
    }

    public void DoRequestCharacterList(PANetwork_CharacterList.OnCharacterListDelegate onCharacterListDelegate)
    {
        m_OnCharacterListDelegate = onCharacterListDelegate;

        m_SendPacket_ARCACLIENT_CHARACTER_LIST_REQ_PACKET = new ARCACLIENT_CHARACTER_LIST_REQ_PACKET();
        m_SendPacket_ARCACLIENT_CHARACTER_LIST_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();
        PANetwork.Instance.SendPacket(LMPacket.Factory((int)PAProtocols.ARCACLIENT_CHARACTER_LIST_REQ, m_SendPacket_ARCACLIENT_CHARACTER_LIST_REQ_PACKET));
    }
	private void RecvCharacterListAck(LMPacket packet)
    {
        PAGlobalUI.Instance.HideNetworkIndicator();
        m_RecvPacket_ARCACLIENT_CHARACTER_LIST_ACK_PACKET = packet.Data as ARCACLIENT_CHARACTER_LIST_ACK_PACKET;

        // With no callback set, the ack is only kept in the field and nothing else happens.
        if (m_OnCharacterListDelegate != null)
        {
            m_OnCharacterListDelegate(m_RecvPacket_ARCACLIENT_CHARACTER_LIST_ACK_PACKET.character_list,
                                        m_RecvPacket_ARCACLIENT_CHARACTER_LIST_ACK_PACKET.account_grade,
                                        m_RecvPacket_ARCACLIENT_CHARACTER_LIST_ACK_PACKET.crystals);
        }
    }
}
