/*
 * Fetches the server's game configuration and keeps the reply as the shared source for hunting and
 * enchantment settings, or builds a local substitute for single-player mode. DoRequestGameConfig
 * stores a callback and sends the request. RecvGameConfigAck stores the ack, logs some values,
 * fills in a default durability penalty, checks the protocol version, and only then calls the
 * callback. The getters and HaveConfig read the stored ack and return null or false until either
 * the ack has arrived or MakeGameConfigForSingleMode has run.
 */
using UnityEngine;
using dranotra;

public class PANetwork_GameConfig : PANetworkSub
{
    public delegate void OnGameConfigDelegate();

	private ARCACLIENT_GAME_CONFIG_REQ_PACKET m_SendPacket_ARCACLIENT_GAME_CONFIG_REQ_PACKET;
    private ARCACLIENT_GAME_CONFIG_ACK_PACKET m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET;
	
    private PANetwork_GameConfig.OnGameConfigDelegate m_OnGameConfigDelegate;
    
	public PANetwork_GameConfig()
    {
        m_OnGameConfigDelegate = null;
    }

    public ARCACLIENT_GAME_CONFIG_ACK_PACKET GetConfigAckPacket()
    {
        return m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET;
    }
    
	/// <summary>
	/// Returns null both before any config exists and when the stored config has no hunting
	/// section.
	/// </summary>
	public HuntingConfig GetHuntingConfig()
    {
        if(m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET == null)
            return null;

        return m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET.hunting_config;
    }

    public EnchantmentConfig GetEnchantConfig()
    {
        if(m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET == null)
            return null;

        return m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET.enchantment_config;
    }

    public bool HaveConfig()
    {
        return !(m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET == null);
    }

    public override void ProcessPackets(LMPacket packet)
    {
        switch ((PAProtocols)packet.Command)
        {
            case PAProtocols.ARCACLIENT_GAME_CONFIG_ACK: RecvGameConfigAck(packet); break;
        }
    }

    public override void Disconnected()
    {
        
    }

	public void DoRequestGameConfig(PANetwork_GameConfig.OnGameConfigDelegate onGameConfigDelegate)
    {
        m_OnGameConfigDelegate = onGameConfigDelegate;

		m_SendPacket_ARCACLIENT_GAME_CONFIG_REQ_PACKET = new ARCACLIENT_GAME_CONFIG_REQ_PACKET();
		m_SendPacket_ARCACLIENT_GAME_CONFIG_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();
		// This request goes out through LMNetworkManager.instance, while the other requests in
		// these classes use PANetwork.Instance.
		LMNetworkManager.instance.SendPacket(LMPacket.Factory((int)PAProtocols.ARCACLIENT_GAME_CONFIG_REQ, m_SendPacket_ARCACLIENT_GAME_CONFIG_REQ_PACKET));
	}
	/// <summary>
	/// Unlike the other ack handlers shown here, this one does not hide the network indicator.
	/// </summary>
	private void RecvGameConfigAck(LMPacket packet)
    {
        // The ack is stored before any check. The getters and HaveConfig therefore see this reply
        // even if the version check below stops the callback.
        m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET = packet.Data as ARCACLIENT_GAME_CONFIG_ACK_PACKET;
		
		Debug.Log("ARCACLIENT_GAME_CONFIG_ACK : ");
		Debug.Log("PointPerSecond : "                            + m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET.hunting_config.hunting_point_per_second);
		Debug.Log("ManaPerSecond : "                             + m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET.hunting_config.mana_point_per_second);
		if(m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET.mana_cost_per_tam_gameSpecified)
		    Debug.Log("ManaCostPerTamGame : "                    + m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET.mana_cost_per_tam_game);
		if(m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET.max_inventory_sizeSpecified)
            Debug.Log("MaxInventorySize : "                      + m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET.max_inventory_size);

        // After an ack, enchantment_config is never null, and durability_penalty is 3 whenever the
        // server omits it. A value the server does send is kept.
        if (m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET.enchantment_config != null)
        {
            if (!m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET.enchantment_config.durability_penaltySpecified)
                m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET.enchantment_config.durability_penalty = 3;
        }
        else
        {
            m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET.enchantment_config = new EnchantmentConfig();
            m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET.enchantment_config.durability_penalty = 3;
        }

        // When the reply carries a protocol version and IsDifferentServerVersion reports a
        // mismatch, the callback is skipped. Without a version field, the callback always runs.
        if (m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET.arca_protocol_versionSpecified &&
            PAGlobalUI.Instance.IsDifferentServerVersion(m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET.arca_protocol_version))
        {
            return;
        }

        if (m_OnGameConfigDelegate != null)
        {
            m_OnGameConfigDelegate();
        }
    }

    /// <summary>
    /// Fills only the hunting section, and any field not set keeps its default. enchantment_config
    /// stays null, so GetEnchantConfig returns null in this mode.
    /// </summary>
    public void MakeGameConfigForSingleMode()
    {
        m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET = new ARCACLIENT_GAME_CONFIG_ACK_PACKET();
        m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET.hunting_config = new HuntingConfig();
        // Worked values: 10.0f * 60 gives 600 hunting points per second, and 1000.0f * 100 gives a
        // teleport cost of 100000. The blessed teleport cost is four times that, 400000.
        m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET.hunting_config.hunting_point_per_second = (ulong)(10.0f * 60);
        m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET.hunting_config.mana_point_per_second = 2300;
        m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET.hunting_config.mana_point_cost_per_teleport = (uint)(1000.0f * 100);
        m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET.hunting_config.mana_point_cost_per_blessed_teleport = m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET.hunting_config.mana_point_cost_per_teleport * 4;
        m_RecvPacket_ARCACLIENT_GAME_CONFIG_ACK_PACKET.hunting_config.max_boss_combat_win_prob = 9500;
    }
}
