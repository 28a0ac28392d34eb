/*
 * Runs the client side of boss stage play over the network: listing stages, and entering and
 * finishing either a normal or a ghost run. Each DoRequest method stores the caller's callback,
 * builds a request with a fresh transaction id and sends it. ProcessPackets then routes the
 * matching acknowledgement to a Recv handler, which hides the network indicator, keeps the reply
 * and invokes the stored callback. An enter acknowledgement zeroes the reward totals and keeps the
 * stage instance, the AddReward methods add to those totals during play, and the finish request
 * sends them with the instance id from the enter reply. So each finish call needs an earlier enter
 * acknowledgement of the same mode.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using arca = dranotra;
using dranotra;

/// <summary>
/// @items server messages
/// </summary>
public class PANetwork_2_BossStage : PANetworkSub
{
    // Packets to send
    arca.ARCACLIENT_BOSS_STAGE_LIST_REQ_PACKET m_SendPacket_ARCACLIENT_BOSS_STAGE_LIST_REQ_PACKET;
    arca.ARCACLIENT_BOSS_STAGE_LIST_ACK_PACKET m_RecvPacket_ARCACLIENT_BOSS_STAGE_LIST_ACK_PACKET;

    arca.ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET m_SendPacket_ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET;
    /// <summary>
    /// The enter reply stays here after its callback has run, because DoRequestFinishBossStage
    /// later reads the character id and the instance id from it.
    /// </summary>
    arca.ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET m_RecvPacket_ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET;

    arca.ARCACLIENT_FINISH_BOSS_STAGE_REQ_PACKET m_SendPacket_ARCACLIENT_FINISH_BOSS_STAGE_REQ_PACKET;
    arca.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET m_RecvPacket_ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET;

    arca.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET m_SendPacket_ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET;
    /// <summary>
    /// The ghost enter reply is kept for the same reason: DoRequestGhostFinishBossStage reads the
    /// instance id from it.
    /// </summary>
    arca.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET m_RecvPacket_ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET;

    arca.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET m_SendPacket_ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET;
    arca.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET m_RecvPacket_ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET;

    // Server delegates
    public delegate void OnBossStageListDelegate( arca.ARCACLIENT_BOSS_STAGE_LIST_ACK_PACKET ackPacket );
    public delegate void OnEnterBossStageDelegate( arca.ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET ackPacket );
    public delegate void OnFinishBossStageDelegate( arca.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET ackPacket );
    public delegate void OnGhostEnterBossStageDelegate( arca.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET ackPacket );
    public delegate void OnGhostFinishBossStageDelegate( arca.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET ackPacket );

    /// <summary>
    /// There is one callback slot per reply type, so a new request of the same type replaces the
    /// stored callback, and only the latest caller is told of the next reply.
    /// </summary>
    OnBossStageListDelegate m_OnBossStageListDelegate = null;
    OnEnterBossStageDelegate m_OnEnterBossStageDelegate = null;
    OnFinishBossStageDelegate m_OnFinishBossStageDelegate = null;
    OnGhostEnterBossStageDelegate m_OnGhostEnterBossStageDelegate = null;
    OnGhostFinishBossStageDelegate m_OnGhostFinishBossStageDelegate = null;

    // delta data for boss stage reward
    arca.RequestBossStageReward m_RequestBossStageReward = new arca.RequestBossStageReward();

    /// <summary>
    /// Holds the stage instance from the latest enter or ghost enter reply. Any enter or finish
    /// request sets it back to null, so it is set only between an enter acknowledgement and the
    /// next finish request.
    /// </summary>
    arca.InstanceBossStage m_ReceivedInstanceBossStage = null;

    public PANetwork_2_BossStage()
    {
        m_OnBossStageListDelegate = null;
        m_OnEnterBossStageDelegate = null;
        m_OnFinishBossStageDelegate = null;
        m_OnGhostEnterBossStageDelegate = null;
        m_OnGhostFinishBossStageDelegate = null;
        m_ReceivedInstanceBossStage = null;
    }

    public override void ProcessPackets( LMPacket packet )
    {
        // Any other command falls through the switch and is ignored here.
        switch( (PAProtocols)packet.Command )
        {
            case PAProtocols.ARCACLIENT_BOSS_STAGE_LIST_ACK: RecvBossStageListAck( packet ); break;
            case PAProtocols.ARCACLIENT_ENTER_BOSS_STAGE_ACK: RecvEnterBossStageAck( packet ); break;
            case PAProtocols.ARCACLIENT_FINISH_BOSS_STAGE_ACK: RecvFinishBossStageAck( packet ); break;
            case PAProtocols.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK: RecvGhostEnterBossStageAck( packet ); break;
            case PAProtocols.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK: RecvGhostFinishBossStageAck( packet ); break;
        }
    }

    public override void Disconnected()
    {
        /* do nothing */
    }

    /// <summary>
    /// Returns null before any enter reply has arrived, and again once a finish request or a new
    /// enter request has been sent.
    /// </summary>
    public arca.InstanceBossStage GetInstanceBossStage()
    {
        return m_ReceivedInstanceBossStage;
    }
    /*-------------------------------------------------------------------------*/
    // interface for reward

    public void AddReward_AccountExp( ulong ulExp )
    {
        // These totals only grow until the next enter or ghost enter acknowledgement zeroes them.
        m_RequestBossStageReward.account_exp += ulExp;
    }

    public void AddReward_HuntingPoint( ulong ulExp )
    {
        m_RequestBossStageReward.hunting_point += ulExp;
    }

    public void AddReward_Crystal( ulong ulCrystal )
    {
        m_RequestBossStageReward.crystal += ulCrystal;
    }

    public void AddReward_Item( ulong ulItemID )
    {
        // if there already has ulItemID's items, give up to add
        if (m_RequestBossStageReward.drop_item_list.Find(
            delegate( arca.ItemID obj )
            {
                if (obj.item_id == ulItemID)
                {
                    return true;
                }
                return false;
            }
            ) != null)
        {
            return;
        }

        // This point is reached only for an id not yet in the list. Calling with 5, then 7, then 5
        // leaves drop_item_list holding 5 and 7 only.
        arca.ItemID itemID = new arca.ItemID();
        itemID.item_id = ulItemID;
        m_RequestBossStageReward.drop_item_list.Add(itemID);
    }

    public void AddReward_MissionComplete()
    {
        // Assigns rather than adds, so calling it twice gives the same bonus. It needs
        // m_ReceivedInstanceBossStage to be set, which means after an enter reply and before the
        // finish request; otherwise it throws a NullReferenceException.
        m_RequestBossStageReward.bonus_crystal = m_ReceivedInstanceBossStage.bonus_crystal;
    }

    /// <summary>
    /// Writes the current reward totals and each dropped item id to the Unity log. Both finish
    /// requests call it just before sending, and it changes nothing.
    /// </summary>
    private void DebugLogReward()
    {
        // debug log
        Debug.Log("AddReward account_exp :" + m_RequestBossStageReward.account_exp);
        Debug.Log("AddReward hunting_point :" + m_RequestBossStageReward.hunting_point);
        Debug.Log("AddReward crystal :" + m_RequestBossStageReward.crystal);
        Debug.Log("AddReward bonus_crystal :" + m_RequestBossStageReward.bonus_crystal);
        int iTest = 0;
        foreach (arca.ItemID itemid in m_RequestBossStageReward.drop_item_list)
        {
            Debug.Log("AddReward drop_item_list[" + iTest + "]:" + itemid.item_id);
            iTest++;
        }
    }
    /*-------------------------------------------------------------------------*/
    // Request Boss Stage List
    public void DoRequestBossStageList( OnBossStageListDelegate onBossStageListDelegate )
    {
        m_OnBossStageListDelegate = onBossStageListDelegate;

        m_SendPacket_ARCACLIENT_BOSS_STAGE_LIST_REQ_PACKET = new arca.ARCACLIENT_BOSS_STAGE_LIST_REQ_PACKET();

        m_SendPacket_ARCACLIENT_BOSS_STAGE_LIST_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();

        PANetwork.Instance.SendPacket( LMPacket.Factory( (int)PAProtocols.ARCACLIENT_BOSS_STAGE_LIST_REQ, m_SendPacket_ARCACLIENT_BOSS_STAGE_LIST_REQ_PACKET ) );
    }

    void RecvBossStageListAck( LMPacket packet )
    {
        // The indicator is hidden before the packet is read, so it goes away whether or not a
        // callback is stored.
        PAGlobalUI.Instance.HideNetworkIndicator();

        // `as` yields null when the data is of another type, and the Sort below would then throw.
        m_RecvPacket_ARCACLIENT_BOSS_STAGE_LIST_ACK_PACKET = packet.Data as arca.ARCACLIENT_BOSS_STAGE_LIST_ACK_PACKET;

        // sort by boss_stage_id
        List< arca.BossStageInfo > bossStageInfoList = m_RecvPacket_ARCACLIENT_BOSS_STAGE_LIST_ACK_PACKET.boss_stage_list;
        // Sorts the list inside the received packet in place by ascending boss_stage_id. Ids
        // arriving as 30, 10, 20 reach the callback as 10, 20, 30.
        bossStageInfoList.Sort(
            delegate( arca.BossStageInfo x, arca.BossStageInfo y )
            {
                return x.boss_stage_id.CompareTo( y.boss_stage_id );
            } );

        // With no callback stored, the reply is still kept in the field but no one is notified.
        if( m_OnBossStageListDelegate != null )
        {
            m_OnBossStageListDelegate( m_RecvPacket_ARCACLIENT_BOSS_STAGE_LIST_ACK_PACKET );
        }
    }

    // Request Enter Boss Stage
    public void DoRequestEnterBossStage( ulong uiCharId, uint uiBossStageId, ulong ulWeaponID, uint uiSkillID1, uint uiSkillID2, uint uiSkillID3, OnEnterBossStageDelegate onEnterBossStageDelegate )
    {
        m_OnEnterBossStageDelegate = onEnterBossStageDelegate;

        // Clears the old instance at once, so GetInstanceBossStage returns null until the reply to
        // this request arrives.
        m_ReceivedInstanceBossStage = null;

        m_SendPacket_ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET = new arca.ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET();
        m_SendPacket_ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();
        m_SendPacket_ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET.arca_character_id = uiCharId;
        m_SendPacket_ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET.boss_stage_id = uiBossStageId;
        m_SendPacket_ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET.equip_weapon = ulWeaponID;
        m_SendPacket_ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET.skill_id_1 = uiSkillID1;
        m_SendPacket_ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET.skill_id_2 = uiSkillID2;
        m_SendPacket_ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET.skill_id_3 = uiSkillID3;

        Debug.Log( string.Format( "[PANNetwork_2_BossStage DoRequestEnterBossStage] charID({0}) BossStageId({1}), weaponID({2}), skill({3}, {4}, {5})", 
            uiCharId, uiBossStageId, ulWeaponID, uiSkillID1, uiSkillID2, uiSkillID3 ) );

        PANetwork.Instance.SendPacket( LMPacket.Factory( (int)PAProtocols.ARCACLIENT_ENTER_BOSS_STAGE_REQ, m_SendPacket_ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET ) );
    }

    void RecvEnterBossStageAck( LMPacket packet )
    {
        PAGlobalUI.Instance.HideNetworkIndicator();

        m_RecvPacket_ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET = packet.Data as arca.ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET;

        // The totals are zeroed when the reply arrives, not when the request is sent. Rewards
        // added between sending the enter request and receiving its reply are therefore discarded.
        m_RequestBossStageReward.account_exp = 0;
        m_RequestBossStageReward.hunting_point = 0;
        m_RequestBossStageReward.crystal = 0;
        m_RequestBossStageReward.bonus_crystal = 0;
        m_RequestBossStageReward.drop_item_list.Clear();

        // Keeps the new instance for GetInstanceBossStage and AddReward_MissionComplete.
        m_ReceivedInstanceBossStage = m_RecvPacket_ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.stage;

        if( m_OnEnterBossStageDelegate != null )
        {
            m_OnEnterBossStageDelegate( m_RecvPacket_ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET );
        }
    }

    /*-------------------------------------------------------------------------*/
    // Request Finish Boss Stage
    public void DoRequestFinishBossStage( bool bIsWin, OnFinishBossStageDelegate onFinishBossStageDelegate )
    {
        m_OnFinishBossStageDelegate = onFinishBossStageDelegate;

        // The instance is cleared before the packet is built. The ids below come instead from the
        // stored enter reply, which is not cleared.
        m_ReceivedInstanceBossStage = null;

        Debug.Log( "[PANNetwork_2_BossStage DoRequestFinishBossStage] bIsWin({0}))" + bIsWin.ToString() );

        DebugLogReward();

        m_SendPacket_ARCACLIENT_FINISH_BOSS_STAGE_REQ_PACKET = new arca.ARCACLIENT_FINISH_BOSS_STAGE_REQ_PACKET();
        m_SendPacket_ARCACLIENT_FINISH_BOSS_STAGE_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();
        // If no enter reply has been received, that field is null, and this line throws before
        // anything is sent.
        m_SendPacket_ARCACLIENT_FINISH_BOSS_STAGE_REQ_PACKET.arca_character_id = m_RecvPacket_ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.arca_character_id;
        m_SendPacket_ARCACLIENT_FINISH_BOSS_STAGE_REQ_PACKET.instance_boss_stage_id = m_RecvPacket_ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET.stage.instance_boss_stage_id;

        // The accumulated reward is sent as it stands. It is not reset here, only on the next
        // enter reply.
        m_SendPacket_ARCACLIENT_FINISH_BOSS_STAGE_REQ_PACKET.request_reward = m_RequestBossStageReward;
         
        // true maps to BOSS_STAGE_PLAY_RESULT_WIN and false to BOSS_STAGE_PLAY_RESULT_LOSE.
        m_SendPacket_ARCACLIENT_FINISH_BOSS_STAGE_REQ_PACKET.play_result = ( bIsWin == true ) ? arca.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_WIN : arca.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_LOSE;

        PANetwork.Instance.SendPacket( LMPacket.Factory( (int)PAProtocols.ARCACLIENT_FINISH_BOSS_STAGE_REQ, m_SendPacket_ARCACLIENT_FINISH_BOSS_STAGE_REQ_PACKET ) );
    }

    void RecvFinishBossStageAck( LMPacket packet )
    {
        PAGlobalUI.Instance.HideNetworkIndicator();

        m_RecvPacket_ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET = packet.Data as arca.ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET;

        if( m_OnFinishBossStageDelegate != null )
        {
            m_OnFinishBossStageDelegate( m_RecvPacket_ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET );
        }
    }
    /*-------------------------------------------------------------------------*/
    // Request Ghost Enter Boss Stage
    public void DoRequestGhostEnterBossStage( uint uiBossStageId, ulong ulWeaponID, uint uiSkillID1, uint uiSkillID2, uint uiSkillID3, OnGhostEnterBossStageDelegate onGhostEnterBossStageDelegate )
    {
        m_OnGhostEnterBossStageDelegate = onGhostEnterBossStageDelegate;

        // Clears the shared instance field, just as the normal enter request does.
        m_ReceivedInstanceBossStage = null;

        m_SendPacket_ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET = new arca.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET();
        m_SendPacket_ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();
        // Unlike the normal enter request, no character id is set; the log line below prints 0 in
        // its place.
        m_SendPacket_ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET.boss_stage_id = uiBossStageId;
        m_SendPacket_ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET.equip_weapon = ulWeaponID;
        m_SendPacket_ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET.skill_id_1 = uiSkillID1;
        m_SendPacket_ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET.skill_id_2 = uiSkillID2;
        m_SendPacket_ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET.skill_id_3 = uiSkillID3;

        Debug.Log( string.Format( "[PANNetwork_2_BossStage DoRequestGhostEnterBossStage] charID({0}) BossStageId({1}), weaponID({2}), skill({3}, {4}, {5})", 
            0, uiBossStageId, ulWeaponID, uiSkillID1, uiSkillID2, uiSkillID3 ) );

        PANetwork.Instance.SendPacket( LMPacket.Factory( (int)PAProtocols.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ, m_SendPacket_ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET ) );
    }

    void RecvGhostEnterBossStageAck( LMPacket packet )
    {
        PAGlobalUI.Instance.HideNetworkIndicator();

        m_RecvPacket_ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET = packet.Data as arca.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET;

        // Uses the same reset as the normal enter reply, so both modes share one set of reward
        // totals and one instance field.
        m_RequestBossStageReward.account_exp = 0;
        m_RequestBossStageReward.hunting_point = 0;
        m_RequestBossStageReward.crystal = 0;
        m_RequestBossStageReward.bonus_crystal = 0;
        m_RequestBossStageReward.drop_item_list.Clear();

        m_ReceivedInstanceBossStage = m_RecvPacket_ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.stage;

        if( m_OnGhostEnterBossStageDelegate != null )
        {
            m_OnGhostEnterBossStageDelegate( m_RecvPacket_ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET );
        }
    }
    /*-------------------------------------------------------------------------*/
    // Request Ghost Finish Boss Stage
    public void DoRequestGhostFinishBossStage( bool bIsWin, OnGhostFinishBossStageDelegate onGhostFinishBossStageDelegate )
    {
        m_OnGhostFinishBossStageDelegate = onGhostFinishBossStageDelegate;

        m_ReceivedInstanceBossStage = null;

        Debug.Log( "[PANNetwork_2_BossStage DoRequestGhostFinishBossStage] bIsWin({0}))" + bIsWin.ToString() );

        DebugLogReward();

        m_SendPacket_ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET = new arca.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET();
        m_SendPacket_ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();
        // Takes the instance id from the ghost enter reply, and sends no character id. With no
        // prior ghost enter reply, this line throws.
        m_SendPacket_ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET.instance_boss_stage_id = m_RecvPacket_ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.stage.instance_boss_stage_id;

        m_SendPacket_ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET.request_reward = m_RequestBossStageReward;
         
        m_SendPacket_ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET.play_result = ( bIsWin == true ) ? arca.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_WIN : arca.eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_LOSE;

        PANetwork.Instance.SendPacket( LMPacket.Factory( (int)PAProtocols.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ, m_SendPacket_ARCACLIENT_GHOST_FINISH_BOSS_STAGE_REQ_PACKET ) );
    }

    void RecvGhostFinishBossStageAck( LMPacket packet )
    {
        // Hides the indicator and forwards the reply; nothing else is cleared or reset here.
        PAGlobalUI.Instance.HideNetworkIndicator();

        m_RecvPacket_ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET = packet.Data as arca.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET;

        if( m_OnGhostFinishBossStageDelegate != null )
        {
            m_OnGhostFinishBossStageDelegate( m_RecvPacket_ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET );
        }
    }
}
