/*
 * Sends three kinds of inventory requests to the server (read the account inventory, use one item
 * on another, lock or unlock an item) and hands each reply to a callback the caller supplies. Each
 * DoRequest method stores its callback in a field and builds a request packet with a fresh client
 * transaction id. It then sends the packet through the shared PANetwork instance. When a reply
 * arrives, ProcessPackets picks the matching Recv method by command; that method hides the network
 * indicator, keeps the reply in a field and calls the stored callback. Only one callback is held
 * per request kind, so a second request of the same kind made before the first reply replaces the
 * first caller's callback.
 */
using dranotra;

public class PANetwork_Inventory : PANetworkSub
{
    /// <summary>
    /// Each callback receives the reply packet as cast from the incoming data, and the reply is not
    /// checked against the request's transaction id.
    /// </summary>
    public delegate void OnAccountInventoryDelegate(ARCACLIENT_ACCOUNT_INVENTORY_ACK_PACKET ackPacket);
    public delegate void OnItemUseToTargetDelegate(ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET ackPacket);
    public delegate void OnItemLockDelegate(ARCACLIENT_ITEM_LOCK_ACK_PACKET ackPacket);

    /// <summary>
    /// Request and reply packets are kept in fields after use; each new request replaces the
    /// previous request packet and each reply replaces the previous reply.
    /// </summary>
    private ARCACLIENT_ACCOUNT_INVENTORY_REQ_PACKET m_SendPacket_ARCACLIENT_ACCOUNT_INVENTORY_REQ_PACKET = null;
    private ARCACLIENT_ACCOUNT_INVENTORY_ACK_PACKET m_RecvPacket_ARCACLIENT_ACCOUNT_INVENTORY_ACK_PACKET = null;

    private ARCACLIENT_ITEM_USE_TO_TARGET_REQ_PACKET m_SendPacket_ARCACLIENT_ITEM_USE_TO_TARGET_REQ_PACKET = null;
    private ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET m_RecvPacket_ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET = null;

    private ARCACLIENT_ITEM_LOCK_REQ_PACKET m_SendPacket_ARCACLIENT_ITEM_LOCK_REQ_PACKET = null;
    private ARCACLIENT_ITEM_LOCK_ACK_PACKET m_RecvPacket_ARCACLIENT_ITEM_LOCK_ACK_PACKET = null;

    /// <summary>
    /// One pending callback per request kind; a null callback is allowed and makes the matching
    /// reply get stored without notifying anyone.
    /// </summary>
    private OnAccountInventoryDelegate m_OnAccountInventoryDelegate = null;
    private OnItemUseToTargetDelegate m_OnItemUseToTargetDelegate = null;
    private OnItemLockDelegate m_OnItemLockDelegate = null;

    public PANetwork_Inventory()
        : base()
    {

    }

    //-------------------------------------------------------------------------------------------------------
    public override void ProcessPackets(LMPacket packet)
    {
        // Commands other than these three acknowledgements fall through with no action, since
        // other handlers take them.
        switch ((PAProtocols)packet.Command)
        {
            case PAProtocols.ARCACLIENT_ACCOUNT_INVENTORY_ACK:
                RecvInventoryAck(packet);
                break;
            case PAProtocols.ARCACLIENT_ITEM_USE_TO_TARGET_ACK:
                RecvItemUseAck(packet);
                break;
            case PAProtocols.ARCACLIENT_ITEM_LOCK_ACK:
                RecvItemLockAck(packet);
                break;
        }
    }

    //-------------------------------------------------------------------------------------------------------
    public override void Disconnected()
    {
    }

    //-------------------------------------------------------------------------------------------------------
    public void DoRequestAccountInventory(OnAccountInventoryDelegate onAccountInventoryDelegate)
    {
        // The callback is stored before sending, so it is already in place when the
        // acknowledgement reaches RecvInventoryAck.
        m_OnAccountInventoryDelegate = onAccountInventoryDelegate;

        // A new packet is created on every call rather than reusing the stored one, so each
        // request carries its own transaction id.
        m_SendPacket_ARCACLIENT_ACCOUNT_INVENTORY_REQ_PACKET = new ARCACLIENT_ACCOUNT_INVENTORY_REQ_PACKET();
        m_SendPacket_ARCACLIENT_ACCOUNT_INVENTORY_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();

        // The protocol id is passed as an int to LMPacket.Factory, which pairs it with the packet
        // body for PANetwork to send.
        LMPacket packet = LMPacket.Factory((int)PAProtocols.ARCACLIENT_ACCOUNT_INVENTORY_REQ, m_SendPacket_ARCACLIENT_ACCOUNT_INVENTORY_REQ_PACKET);
        PANetwork.Instance.SendPacket(packet);
    }
    //-------------------------------------------------------------------------------------------------------
    private void RecvInventoryAck(LMPacket packet)
    {
        // The indicator is hidden before the reply is read, so it goes away even when no callback
        // is registered.
        PAGlobalUI.Instance.HideNetworkIndicator();
        // The `as` cast yields null if the data is not an inventory reply, and that null is what
        // the callback then receives.
        m_RecvPacket_ARCACLIENT_ACCOUNT_INVENTORY_ACK_PACKET = packet.Data as ARCACLIENT_ACCOUNT_INVENTORY_ACK_PACKET;

        // The stored callback is not cleared after use, so a repeated acknowledgement calls it
        // again.
        if(m_OnAccountInventoryDelegate != null)
            m_OnAccountInventoryDelegate(m_RecvPacket_ARCACLIENT_ACCOUNT_INVENTORY_ACK_PACKET);
    }

    //-------------------------------------------------------------------------------------------------------
    public void DoRequestItemUse(ulong uiItemId, ulong uiTargetItemId, OnItemUseToTargetDelegate onItemUseToTargetDelegate)
    {
        // Same sequence as the inventory request: store the callback, build the packet, then send.
        m_OnItemUseToTargetDelegate = onItemUseToTargetDelegate;

        m_SendPacket_ARCACLIENT_ITEM_USE_TO_TARGET_REQ_PACKET = new ARCACLIENT_ITEM_USE_TO_TARGET_REQ_PACKET();
        m_SendPacket_ARCACLIENT_ITEM_USE_TO_TARGET_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();
        // The item being used and the item it targets are both sent as 64-bit ids, exactly as the
        // caller gives them.
        m_SendPacket_ARCACLIENT_ITEM_USE_TO_TARGET_REQ_PACKET.item_id = uiItemId;
        m_SendPacket_ARCACLIENT_ITEM_USE_TO_TARGET_REQ_PACKET.target_item_id = uiTargetItemId;

        LMPacket packet = LMPacket.Factory((int)PAProtocols.ARCACLIENT_ITEM_USE_TO_TARGET_REQ, m_SendPacket_ARCACLIENT_ITEM_USE_TO_TARGET_REQ_PACKET);
        PANetwork.Instance.SendPacket(packet);
    }
    //-------------------------------------------------------------------------------------------------------
    private void RecvItemUseAck(LMPacket packet)
    {
        // Hides the indicator and forwards the reply in the same order as RecvInventoryAck.
        PAGlobalUI.Instance.HideNetworkIndicator();

        m_RecvPacket_ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET = packet.Data as ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET;

        if(m_OnItemUseToTargetDelegate != null)
            m_OnItemUseToTargetDelegate(m_RecvPacket_ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET);
        }

    //-------------------------------------------------------------------------------------------------------
    public void DoRequestItemLock(ulong uiItemId, bool is_lock, OnItemLockDelegate onItemLockDelegate)
    {
        // Replaces any lock callback still waiting on an earlier request.
        m_OnItemLockDelegate = onItemLockDelegate;

        m_SendPacket_ARCACLIENT_ITEM_LOCK_REQ_PACKET = new ARCACLIENT_ITEM_LOCK_REQ_PACKET();
        m_SendPacket_ARCACLIENT_ITEM_LOCK_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();
        m_SendPacket_ARCACLIENT_ITEM_LOCK_REQ_PACKET.item_id = uiItemId;
        // A true value asks the server to lock the item and a false value asks it to unlock.
        m_SendPacket_ARCACLIENT_ITEM_LOCK_REQ_PACKET.is_lock = is_lock;

        LMPacket packet = LMPacket.Factory((int)PAProtocols.ARCACLIENT_ITEM_LOCK_REQ, m_SendPacket_ARCACLIENT_ITEM_LOCK_REQ_PACKET);
        PANetwork.Instance.SendPacket(packet);
    }
    //-------------------------------------------------------------------------------------------------------
    private void RecvItemLockAck(LMPacket packet)
    {
        // Same handling as the other acknowledgements: hide the indicator, keep the reply, call
        // the stored callback if one is set.
        PAGlobalUI.Instance.HideNetworkIndicator();

        m_RecvPacket_ARCACLIENT_ITEM_LOCK_ACK_PACKET = packet.Data as ARCACLIENT_ITEM_LOCK_ACK_PACKET;

        if (m_OnItemLockDelegate != null)
            m_OnItemLockDelegate(m_RecvPacket_ARCACLIENT_ITEM_LOCK_ACK_PACKET);
    }

    //-------------------------------------------------------------------------------------------------------
    
}
