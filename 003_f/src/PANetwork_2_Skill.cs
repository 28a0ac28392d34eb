/*
 * Requests the account's skill list and asks the server to learn a skill paid in a chosen
 * currency, returning each acknowledgement to the callback given with the request. Both request
 * methods follow one pattern: store the callback, build a request packet with a fresh client
 * transaction id, and send it through PANetwork. ProcessPackets routes the two ack commands to
 * their handlers. Each handler hides the network indicator, casts the payload to the ack type and
 * calls the stored callback. The skill list is delivered in the server's order, with no sorting.
 */
using UnityEngine;




public class PANetwork_2_Skill : PANetworkSub
{
    public delegate void OnAccountSkillListDelegate(dranotra.ARCACLIENT_ACCOUNT_SKILL_LIST_ACK_PACKET ackPacket);
    public delegate void OnLearnSkillDelegate(dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET ackPacket);


    dranotra.ARCACLIENT_ACCOUNT_SKILL_LIST_REQ_PACKET  	m_SendPacket_ARCACLIENT_ACCOUNT_SKILL_LIST_REQ_PACKET;
    dranotra.ARCACLIENT_ACCOUNT_SKILL_LIST_ACK_PACKET  	m_RecvPacket_ARCACLIENT_ACCOUNT_SKILL_LIST_ACK_PACKET;
    dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET         	m_SendPacket_ARCACLIENT_LEARN_SKILL_REQ_PACKET;
    dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET        	m_RecvPacket_ARCACLIENT_LEARN_SKILL_ACK_PACKET;


    OnAccountSkillListDelegate m_OnAccountSkillListDelegate;
    OnLearnSkillDelegate m_OnLearnSkillDelegate;


    public PANetwork_2_Skill()
    {
        m_OnAccountSkillListDelegate = null;
        m_OnLearnSkillDelegate = null;
    }

    public override void ProcessPackets(LMPacket packet)
    {
        PAProtocols cmd = (PAProtocols)packet.Command;

        // Commands other than the skill list and learn skill acks pass through without effect.
        switch (cmd)
        {
            case PAProtocols.ARCACLIENT_ACCOUNT_SKILL_LIST_ACK:
                RecvAccountSkillListAck(packet);
                break;

            case PAProtocols.ARCACLIENT_LEARN_SKILL_ACK:
                RecvLearnSkillAck(packet);
                break;
        }
    }

    public override void Disconnected()
    {
    }
    
    public void DoRequestAccountSkillList(OnAccountSkillListDelegate onAccountSkillListDelegate)
    {
        // The callback is stored rather than passed along, since the reply arrives later through
        // ProcessPackets; a repeated request before the ack replaces this callback.
        m_OnAccountSkillListDelegate = onAccountSkillListDelegate;

        m_SendPacket_ARCACLIENT_ACCOUNT_SKILL_LIST_REQ_PACKET = new dranotra.ARCACLIENT_ACCOUNT_SKILL_LIST_REQ_PACKET();
        m_SendPacket_ARCACLIENT_ACCOUNT_SKILL_LIST_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();

        PANetwork.Instance.SendPacket(LMPacket.Factory((int)PAProtocols.ARCACLIENT_ACCOUNT_SKILL_LIST_REQ, m_SendPacket_ARCACLIENT_ACCOUNT_SKILL_LIST_REQ_PACKET));
    }

    void RecvAccountSkillListAck(LMPacket packet)
    {
        PAGlobalUI.Instance.HideNetworkIndicator();
        m_RecvPacket_ARCACLIENT_ACCOUNT_SKILL_LIST_ACK_PACKET = packet.Data as dranotra.ARCACLIENT_ACCOUNT_SKILL_LIST_ACK_PACKET;

        if (m_OnAccountSkillListDelegate != null)
        {
            m_OnAccountSkillListDelegate(m_RecvPacket_ARCACLIENT_ACCOUNT_SKILL_LIST_ACK_PACKET);
        }
    }

    public void DoRequestLearnSkill(uint uiSkillID, dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET.eCurrencyType currencyType, OnLearnSkillDelegate onLearnSkillDelegate)
    {
        m_OnLearnSkillDelegate = onLearnSkillDelegate;

        m_SendPacket_ARCACLIENT_LEARN_SKILL_REQ_PACKET = new dranotra.ARCACLIENT_LEARN_SKILL_REQ_PACKET();
        m_SendPacket_ARCACLIENT_LEARN_SKILL_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();
        m_SendPacket_ARCACLIENT_LEARN_SKILL_REQ_PACKET.skill_id = uiSkillID;
        // currencyType is the request packet's own nested enum and is forwarded unchanged along
        // with the skill id.
        m_SendPacket_ARCACLIENT_LEARN_SKILL_REQ_PACKET.currency_type = currencyType;

        PANetwork.Instance.SendPacket(LMPacket.Factory((int)PAProtocols.ARCACLIENT_LEARN_SKILL_REQ, m_SendPacket_ARCACLIENT_LEARN_SKILL_REQ_PACKET));
    }

    void RecvLearnSkillAck(LMPacket packet)
    {
        PAGlobalUI.Instance.HideNetworkIndicator();
        m_RecvPacket_ARCACLIENT_LEARN_SKILL_ACK_PACKET = packet.Data as dranotra.ARCACLIENT_LEARN_SKILL_ACK_PACKET;

        // The callback receives the cast ack packet as is; no fields are checked here, so handling
        // the result is left to the caller.
        if (m_OnLearnSkillDelegate != null)
        {
            m_OnLearnSkillDelegate(m_RecvPacket_ARCACLIENT_LEARN_SKILL_ACK_PACKET);
        }
    }
}
