/*
 * Sends a shop enchant request for one target item with a list of material items, and hands the
 * server's acknowledgement to the caller's callback. DoRequestShopEnchant stores the callback and
 * sends the request. When ProcessPackets later sees the enchant ack command, it routes the packet
 * to RecvFinishQuestStageAck, which hides the network indicator and invokes the stored callback.
 * Only one callback is held, so a second request sent before the ack replaces the first one's
 * callback.
 */
using UnityEngine;
using System.Collections.Generic;




public class PANetwork_2_Enchant : PANetworkSub
{
    public delegate void OnShopEnchantDelegate(dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET ackPacket);


    dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_REQ_PACKET	m_SendPacket_ARCACLIENT_SHOP_ENCHANT_ITEM_REQ_PACKET;
    dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET	m_RecvPacket_ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET;


    OnShopEnchantDelegate m_OnShopEnchantDelegate;


    public PANetwork_2_Enchant()
    {
        m_OnShopEnchantDelegate = null;
    }

    public override void ProcessPackets(LMPacket packet)
    {
        PAProtocols cmd = (PAProtocols)packet.Command;

        switch (cmd)
        {
        // Any other command falls through the switch and is ignored.
        case PAProtocols.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK:
            RecvFinishQuestStageAck(packet);
            break;
        }
    }

    public override void Disconnected()
    {
    }

    public void DoRequestShopEnchant(ulong targetItemId, List<dranotra.MaterialItem> matItemList, OnShopEnchantDelegate onEnchantDelegate)
    {
        m_OnShopEnchantDelegate = onEnchantDelegate;

        m_SendPacket_ARCACLIENT_SHOP_ENCHANT_ITEM_REQ_PACKET = new dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_REQ_PACKET();
        m_SendPacket_ARCACLIENT_SHOP_ENCHANT_ITEM_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();
        m_SendPacket_ARCACLIENT_SHOP_ENCHANT_ITEM_REQ_PACKET.target_item_id = targetItemId;
        // matItemList must be non-null, because AddRange throws on null; an empty list sends no
        // materials.
        m_SendPacket_ARCACLIENT_SHOP_ENCHANT_ITEM_REQ_PACKET.material_items.AddRange(matItemList);

        PANetwork.Instance.SendPacket(LMPacket.Factory((int)PAProtocols.ARCACLIENT_SHOP_ENCHANT_ITEM_REQ, m_SendPacket_ARCACLIENT_SHOP_ENCHANT_ITEM_REQ_PACKET));
    }

    void RecvFinishQuestStageAck(LMPacket packet)
    {
        PAGlobalUI.Instance.HideNetworkIndicator();
        m_RecvPacket_ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET = packet.Data as dranotra.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET;

        if (m_OnShopEnchantDelegate != null)
        {
            m_OnShopEnchantDelegate(m_RecvPacket_ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET);
        }
    }
}
