/*
 * Loads the user's settings from the server, keeps them in m_UserSetting, and saves them back
 * after changes to skill sets, boss-ready choices, the equipped weapon or auto mode.
 * DoRequestLoadUserSetting sends the load request. RecvLoadUserSettingAck caches the received
 * setting, creating a new one if none came and filling in three empty skill sets when the list is
 * empty, then passes it to the load callback. Every save method edits the cached setting and sends
 * it whole in a save request, and RecvSaveUserSettingAck calls the save callback with no data.
 * m_UserSetting is null until a load ack has been handled, so a load must complete before any save
 * method is called.
 */
using UnityEngine;
using System.Collections.Generic;




public class PANetwork_2_UserSetting : PANetworkSub
{
    public delegate void OnLoadUserSettingDelegate(dranotra.UserSetting userSetting);
    public delegate void OnSaveUserSettingDelegate();


    dranotra.ARCACLIENT_USER_SETTING_REQ_PACKET	    m_SendPacket_ARCACLIENT_USER_SETTING_REQ_PACKET;
    dranotra.ARCACLIENT_USER_SETTING_ACK_PACKET	    m_RecvPacket_ARCACLIENT_USER_SETTING_ACK_PACKET;
    dranotra.ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET  	m_SendPacket_ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET;


    OnLoadUserSettingDelegate m_OnLoadUserSettingDelegate;
    OnSaveUserSettingDelegate m_OnSaveUserSettingDelegate;

	/// <summary>
	/// This cached setting is shared by the load handler and all save methods; each save sends this
	/// object whole, including fields the caller did not change.
	/// </summary>
	dranotra.UserSetting m_UserSetting;


    public PANetwork_2_UserSetting()
    {
        m_OnLoadUserSettingDelegate  = null;
        m_OnSaveUserSettingDelegate = null;

		m_UserSetting = null;
    }

    public override void ProcessPackets(LMPacket packet)
    {
        PAProtocols cmd = (PAProtocols)packet.Command;
        
        // Load and save acks are the only commands handled; a save ack invokes whichever save
        // callback was stored last, since all four save methods share one field.
        switch (cmd)
        {
            case PAProtocols.ARCACLIENT_USER_SETTING_ACK:
                RecvLoadUserSettingAck(packet);
                break;

            case PAProtocols.ARCACLIENT_SAVE_USER_SETTING_ACK:
                RecvSaveUserSettingAck(packet);
                break;
        }
    }

    public override void Disconnected()
    {
    }

    public void DoRequestLoadUserSetting(OnLoadUserSettingDelegate onLoadUserSettingDelegate)
    {
        m_OnLoadUserSettingDelegate = onLoadUserSettingDelegate;

        m_SendPacket_ARCACLIENT_USER_SETTING_REQ_PACKET = new dranotra.ARCACLIENT_USER_SETTING_REQ_PACKET();
        m_SendPacket_ARCACLIENT_USER_SETTING_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();

        PANetwork.Instance.SendPacket( LMPacket.Factory((int)PAProtocols.ARCACLIENT_USER_SETTING_REQ, m_SendPacket_ARCACLIENT_USER_SETTING_REQ_PACKET) );
    }

	void RecvLoadUserSettingAck(LMPacket packet)
	{
		PAGlobalUI.Instance.HideNetworkIndicator();
		m_RecvPacket_ARCACLIENT_USER_SETTING_ACK_PACKET = packet.Data as dranotra.ARCACLIENT_USER_SETTING_ACK_PACKET;
		
		// A missing user_setting in the ack is replaced by a fresh UserSetting, so the code below
		// and the callback get an object rather than null.
		m_UserSetting = m_RecvPacket_ARCACLIENT_USER_SETTING_ACK_PACKET.user_setting;

		if( m_UserSetting == null )
		{
			m_UserSetting = new dranotra.UserSetting();
		}

		Debug.Log("LastDoubleSkillSetList : " + m_UserSetting.skill_set_list.Count);
		// With no saved skill sets, three defaults are built with set_index 0, 1 and 2 and every
		// slot set to 0; a non-empty list is kept as received, whatever its length.
		if( m_UserSetting.skill_set_list.Count == 0 )
		{
			Debug.Log("새로만들기");
			m_UserSetting.skill_set_list.Clear();

			for( int i = 0; i < 3; i++ )
			{
				dranotra.SkillSet skillSet = new dranotra.SkillSet();
				skillSet.set_index = (uint)i;
				skillSet.set_1 = 0;
				skillSet.set_2 = 0;
				skillSet.set_3 = 0;
				m_UserSetting.skill_set_list.Add( skillSet );
			}
		}
		
		if( m_OnLoadUserSettingDelegate != null )
		{
			m_OnLoadUserSettingDelegate( m_UserSetting );
		}
	}

	public void DoRequestSaveUserSetting_SkillSet( List<dranotra.SkillSet> listSkillSet, OnSaveUserSettingDelegate onSaveUserSettingDelegate )
	{
        m_OnSaveUserSettingDelegate = onSaveUserSettingDelegate;
		// The local skill set list is replaced wholesale by the caller's list before sending, so
		// the cache changes before the server answers.
		m_UserSetting.skill_set_list.Clear();
		m_UserSetting.skill_set_list.AddRange(listSkillSet);
        
		m_SendPacket_ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET = new dranotra.ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET();
        m_SendPacket_ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();
        m_SendPacket_ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET.user_setting = m_UserSetting;

        PANetwork.Instance.SendPacket( LMPacket.Factory((int)PAProtocols.ARCACLIENT_SAVE_USER_SETTING_REQ, m_SendPacket_ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET) );
	}

    public void DoRequestSaveUserSetting_BossReady(uint uiSkillSetIdx, ulong ulWeaponID, uint uiLatestBossStageID, OnSaveUserSettingDelegate onSaveUserSettingDelegate)
    {
        m_OnSaveUserSettingDelegate = onSaveUserSettingDelegate;

        // These three fields change together; the weapon id here overwrites any value set by
        // DoRequestSaveUserSetting_ChangeEquip.
        m_UserSetting.last_skill_set_index = uiSkillSetIdx;
        m_UserSetting.equip_weapon = ulWeaponID;
        m_UserSetting.latest_boss_stage_id = uiLatestBossStageID;

        m_SendPacket_ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET = new dranotra.ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET();
        m_SendPacket_ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();
        m_SendPacket_ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET.user_setting = m_UserSetting;

        PANetwork.Instance.SendPacket(LMPacket.Factory((int)PAProtocols.ARCACLIENT_SAVE_USER_SETTING_REQ, m_SendPacket_ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET));
    }

    public void DoRequestSaveUserSetting_ChangeEquip(ulong ulWeaponID, OnSaveUserSettingDelegate onSaveUserSettingDelegate)
    {
        m_OnSaveUserSettingDelegate = onSaveUserSettingDelegate;

        m_UserSetting.equip_weapon = ulWeaponID;

        m_SendPacket_ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET = new dranotra.ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET();
        m_SendPacket_ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();
        m_SendPacket_ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET.user_setting = m_UserSetting;

        PANetwork.Instance.SendPacket(LMPacket.Factory((int)PAProtocols.ARCACLIENT_SAVE_USER_SETTING_REQ, m_SendPacket_ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET));
    }
     
    public void DoRequestSaveUserSetting_AutoMode(bool bAutoMode, OnSaveUserSettingDelegate onSaveUserSettingDelegate)
    {
        m_OnSaveUserSettingDelegate = onSaveUserSettingDelegate;

		// Only the auto attack flag changes; the other cached fields go out as they were last
		// loaded or saved.
		m_UserSetting.is_auto_attack = bAutoMode;
        
        m_SendPacket_ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET = new dranotra.ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET();
        m_SendPacket_ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();
        m_SendPacket_ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET.user_setting = m_UserSetting;

        PANetwork.Instance.SendPacket( LMPacket.Factory((int)PAProtocols.ARCACLIENT_SAVE_USER_SETTING_REQ, m_SendPacket_ARCACLIENT_SAVE_USER_SETTING_REQ_PACKET) );
    }

    void RecvSaveUserSettingAck(LMPacket packet)
    {
        // The save ack's payload is not read; the callback only signals that a reply arrived.
        PAGlobalUI.Instance.HideNetworkIndicator();
		
		if( m_OnSaveUserSettingDelegate != null )
		{
			m_OnSaveUserSettingDelegate();
		}
    }
}
