/*
 * Sends the shop's requests for the goods list, buying, selling and repairing, and handles their
 * replies. Each DoRequest method stores its callback in one field, builds a request packet with a
 * transaction id from PANetwork.Instance and sends it. When ProcessPackets later sees the matching
 * ack command, the Recv method hides the network indicator, casts the packet's data and calls the
 * stored callback. Only one callback of each kind is held, so a second request of the same kind
 * before its reply replaces the first caller's callback. The goods list ack also rebuilds the list
 * that ListShopItems exposes.
 */
using UnityEngine;
using System.Collections.Generic;
using dranotra;

public class PANetwork_Shop : PANetworkSub
{
	/// <summary>
	/// Each request creates a new packet in its send field, and each ack overwrites its receive
	/// field, so these hold only the latest exchange of each kind.
	/// </summary>
	private ARCACLIENT_SHOP_GOODS_LIST_REQ_PACKET m_SendPacket_ARCACLIENT_SHOP_GOODS_LIST_REQ_PACKET;
	private ARCACLIENT_SHOP_GOODS_LIST_ACK_PACKET m_RecvPacket_ARCACLIENT_SHOP_GOODS_LIST_ACK_PACKET;
	
	private ARCACLIENT_SHOP_BUYING_ITEM_REQ_PACKET m_SendPacket_ARCACLIENT_SHOP_BUYING_ITEM_REQ_PACKET;
	private ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET m_RecvPacket_ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET;
	
	private ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET m_SendPacket_ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET;
	private ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET m_RecvPacket_ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET;
	
	private ARCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET m_SendPacket_ARCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET;
	private ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET m_RecvPacket_ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET;


	// shop goods list
	public delegate void OnShopGoodsListDelegate();
	/// <summary>
	/// Called on the next goods list ack. It is not cleared after it runs, so any later ack of this
	/// kind calls it again.
	/// </summary>
	private OnShopGoodsListDelegate m_OnShopGoodsListDelegate;
	/// <summary>
	/// Holds the goods from the last goods list ack. The same instance is kept and refilled, so a
	/// reference taken earlier sees later updates.
	/// </summary>
	private List< GoodsInfo > m_listShopItems = new List< GoodsInfo >();
	                          
	// buy
	public delegate void OnShopBuyingItemDelegate( ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET ackPacket );
	private OnShopBuyingItemDelegate m_OnShopBuyingItemDelegate;
	
	// sell 
	public delegate void OnShopSellingItemDelegate( ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET ackPacket );
	private OnShopSellingItemDelegate m_OnShopSellingItemDelegate;
	
	// repair
	public delegate void OnShopRepairingItemDelegate( ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET ackPacket );
	private OnShopRepairingItemDelegate m_OnShopRepairingItemDelegate;
	
	/// <summary>
	/// All callbacks start null. An ack that arrives before any request is still parsed and stored,
	/// but nothing is called.
	/// </summary>
	public PANetwork_Shop()
	{
		m_OnShopGoodsListDelegate		= null;
		m_OnShopBuyingItemDelegate		= null;
		m_OnShopSellingItemDelegate		= null;
		m_OnShopRepairingItemDelegate	= null;
	}
 
	/// <summary>
	/// Returns the live list rather than a copy, so a caller's changes stay until the next goods
	/// list ack clears it.
	/// </summary>
	public List< GoodsInfo > ListShopItems
	{
		get
		{
			return m_listShopItems;
		}
	}
	
	/// <summary>
	/// Commands other than the four shop acks fall through the switch and are ignored.
	/// </summary>
	public override void		ProcessPackets( LMPacket packet )
	{
		switch( (PAProtocols)packet.Command )
		{
		case PAProtocols.ARCACLIENT_SHOP_GOODS_LIST_ACK:
			RecvShopGoodsListAck( packet );
			break;
		case PAProtocols.ARCACLIENT_SHOP_BUYING_ITEM_ACK:
			RecvShopBuyingItemAck( packet );
			break;
		case PAProtocols.ARCACLIENT_SHOP_SELLING_ITEM_ACK:
			RecvShopSellingItemAck( packet );
			break;
		case PAProtocols.ARCACLIENT_SHOP_REPAIRING_ITEM_ACK:
			RecvShopRepairingItemAck( packet );
			break;
		}
	}

	/// <summary>
	/// Nothing is reset here, so callbacks, the goods list and the last packets survive a
	/// disconnect.
	/// </summary>
	public override void Disconnected()
	{
	}
	
	public void DoRequestShopGoodsList( OnShopGoodsListDelegate onShopGoodsListDelegate )
	{
		// The callback is stored before the packet is sent, so it is already in place when the ack
		// is dispatched.
		m_OnShopGoodsListDelegate = onShopGoodsListDelegate;
		
		m_SendPacket_ARCACLIENT_SHOP_GOODS_LIST_REQ_PACKET					= new ARCACLIENT_SHOP_GOODS_LIST_REQ_PACKET();
		m_SendPacket_ARCACLIENT_SHOP_GOODS_LIST_REQ_PACKET.transaction_id	= PANetwork.Instance.MakeClientTransactionID();
		
		PANetwork.Instance.SendPacket( LMPacket.Factory( (ushort)PAProtocols.ARCACLIENT_SHOP_GOODS_LIST_REQ, m_SendPacket_ARCACLIENT_SHOP_GOODS_LIST_REQ_PACKET ) );
	}

    
    /// <summary>
    /// Buys a single unit of the given goods, since buying_amount is always 1 here.
    /// </summary>
    public void DoRequestBuyItem(uint uiGoodsIdx, OnShopBuyingItemDelegate onShopBuyingItemDelegate)
    
	{
		m_OnShopBuyingItemDelegate = onShopBuyingItemDelegate;
		
		m_SendPacket_ARCACLIENT_SHOP_BUYING_ITEM_REQ_PACKET					= new ARCACLIENT_SHOP_BUYING_ITEM_REQ_PACKET();
		m_SendPacket_ARCACLIENT_SHOP_BUYING_ITEM_REQ_PACKET.transaction_id	= PANetwork.Instance.MakeClientTransactionID();
        m_SendPacket_ARCACLIENT_SHOP_BUYING_ITEM_REQ_PACKET.goods_index = uiGoodsIdx;
        m_SendPacket_ARCACLIENT_SHOP_BUYING_ITEM_REQ_PACKET.buying_amount = 1;

        PANetwork.Instance.SendPacket(LMPacket.Factory((ushort)PAProtocols.ARCACLIENT_SHOP_BUYING_ITEM_REQ, m_SendPacket_ARCACLIENT_SHOP_BUYING_ITEM_REQ_PACKET));
    }
 
	/// <summary>
	/// Sells one unit of the item. DoRequestSellItem2 sends a caller-chosen amount through the same
	/// packet type.
	/// </summary>
	public void DoRequestSellItem(ulong ulItemId, OnShopSellingItemDelegate onShopSellingItemDelegate)
	{
		m_OnShopSellingItemDelegate = onShopSellingItemDelegate;
		
		m_SendPacket_ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET					= new ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET();
		m_SendPacket_ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET.transaction_id		= PANetwork.Instance.MakeClientTransactionID();
		m_SendPacket_ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET.item_id			= ulItemId;
		m_SendPacket_ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET.amount				= 1;


		PANetwork.Instance.SendPacket(LMPacket.Factory((ushort)PAProtocols.ARCACLIENT_SHOP_SELLING_ITEM_REQ, m_SendPacket_ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET));
    }

	/// <summary>
	/// Shares one callback field with DoRequestSellItem, so the later call of either one decides
	/// which callback the selling ack reaches.
	/// </summary>
	public void     DoRequestSellItem2( ulong ulItemId, ulong amount ,OnShopSellingItemDelegate onShopSellingItemDelegate )
	{
		m_OnShopSellingItemDelegate = onShopSellingItemDelegate;
		
		m_SendPacket_ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET					= new ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET();
		m_SendPacket_ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET.transaction_id		= PANetwork.Instance.MakeClientTransactionID();
		m_SendPacket_ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET.item_id			= ulItemId;
		m_SendPacket_ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET.amount			= amount;

		
		PANetwork.Instance.SendPacket( LMPacket.Factory( (ushort)PAProtocols.ARCACLIENT_SHOP_SELLING_ITEM_REQ, m_SendPacket_ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET ) );
	}
	
	/// <summary>
	/// The repair request carries only the item id and transaction id, with no amount.
	/// </summary>
	public void     DoRequestRepairItem( ulong ulItemId, OnShopRepairingItemDelegate onShopRepairingItemDelegate )
	{
		m_OnShopRepairingItemDelegate = onShopRepairingItemDelegate;
		
		m_SendPacket_ARCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET					= new ARCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET();
		m_SendPacket_ARCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET.transaction_id	= PANetwork.Instance.MakeClientTransactionID();
		m_SendPacket_ARCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET.item_id			= ulItemId;

		
		PANetwork.Instance.SendPacket( LMPacket.Factory( (ushort)PAProtocols.ARCACLIENT_SHOP_REPAIRING_ITEM_REQ, m_SendPacket_ARCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET ) );
	}
	
	private void    RecvShopGoodsListAck( LMPacket packet )
	{
		// Every shop ack hides the network indicator first, before its data is examined.
		PAGlobalUI.Instance.HideNetworkIndicator();
		
		m_RecvPacket_ARCACLIENT_SHOP_GOODS_LIST_ACK_PACKET = packet.Data as ARCACLIENT_SHOP_GOODS_LIST_ACK_PACKET;
		
		// The list is cleared before refilling, so it holds only the goods from the latest reply.
		m_listShopItems.Clear();
		foreach( GoodsInfo goodsInfo in m_RecvPacket_ARCACLIENT_SHOP_GOODS_LIST_ACK_PACKET.goods_list )
		{
			// Goods whose item has no buying price specified are left out. For example, 5 goods
			// with 2 unpriced give a list of 3.
			if( false == goodsInfo.goods_item.buying_priceSpecified )
			{
				continue;
			}
			
			m_listShopItems.Add( goodsInfo );
		}
		
		// The callback runs only after the list is complete and takes no arguments, so it must
		// read the result through ListShopItems.
		if( null != m_OnShopGoodsListDelegate )
		{
			m_OnShopGoodsListDelegate();
		}
	}
	
	private void    RecvShopBuyingItemAck( LMPacket packet )
	{
		PAGlobalUI.Instance.HideNetworkIndicator();
		
		// The as-cast yields null when Data is not this ack type, and the callback is then passed
		// that null.
		m_RecvPacket_ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET = packet.Data as ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET;
		
		if( null != m_OnShopBuyingItemDelegate )
		{
			m_OnShopBuyingItemDelegate( m_RecvPacket_ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET );
		}
	}
	
	private void    RecvShopSellingItemAck( LMPacket packet )
	{
		PAGlobalUI.Instance.HideNetworkIndicator();
		
		// The same callback serves single-unit and chosen-amount sales, because both requests use
		// this one ack type.
		m_RecvPacket_ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET = packet.Data as ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET;
		
		if( null != m_OnShopSellingItemDelegate )
		{
			m_OnShopSellingItemDelegate( m_RecvPacket_ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET );
		}
	}
	
	private void    RecvShopRepairingItemAck( LMPacket packet )
	{
		PAGlobalUI.Instance.HideNetworkIndicator();
		
		// This ack is handed to the repair callback unchanged. The client does no processing of
		// its own here.
		m_RecvPacket_ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET = packet.Data as ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET;
		
		if( null != m_OnShopRepairingItemDelegate )
		{
			m_OnShopRepairingItemDelegate( m_RecvPacket_ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET );
		}
	}
}
