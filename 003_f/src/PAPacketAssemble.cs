/*
 * Splits and rebuilds length-prefixed frames. Assemble writes an outgoing packet through the
 * crypto network after a two-byte gap and then fills that gap with the frame length. Disassemble
 * turns raw socket reads into at most one LMPacket per call. It keeps state across calls: m_buffer
 * gathers a frame longer than one read, and m_NextPackets keeps the bytes past the returned frame,
 * which a later call with nRead of zero picks up. Each finished frame is decrypted, its command
 * read, and its body deserialized into the type the constructor's table maps that command to.
 */
using UnityEngine;
using System.IO;
using System;
using System.Collections.Generic;

using dranotra;

public class PAPacketAssemble : LMPacketAssemble
{
	/// <summary>
	/// This is the size of the ushort length field that opens every frame. The command ushort
	/// follows it, so the body starts at offset 4.
	/// </summary>
	private const ushort HEADER_LENGTH = 2;
	
	/// <summary>
	/// Holds a frame longer than the read that began it, sized from its header. It is non-null only
	/// while such a frame is incomplete, and returns to null when the frame completes or the counts
	/// disagree.
	/// </summary>
	public byte[] m_buffer;
	/// <summary>
	/// Declared length of the pending frame, equal to m_buffer.Length while a frame is being
	/// gathered and 0 otherwise.
	/// </summary>
	public int m_nTotalPacketSize;
	/// <summary>
	/// Number of the pending frame's bytes already copied into m_buffer.
	/// </summary>
	public int m_nReceivedPacketSize;
	
	// The bytes after the frame returned, when one read held more: the next call goes on with them.
	byte[] m_NextPackets;
	
	/// <summary>
	/// Maps each command number to the message type its body is deserialized into. A command
	/// missing from this table still yields a packet, but with null Data.
	/// </summary>
	private Dictionary< ushort, System.Type > m_dictCommandType = new Dictionary< ushort, System.Type >();
	
    /// <summary>
    /// Dictionary.Add throws on a repeated key, so two protocol names sharing one number would make
    /// construction fail.
    /// </summary>
    public PAPacketAssemble()
    {
        m_dictCommandType.Add(( ushort )PAProtocols.ARCACLIENT_ALIVE_ACK, typeof(ARCACLIENT_ALIVE_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_NOTICE_ACK, typeof(ARCACLIENT_NOTICE_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_HUNTING_INFO_ACK, typeof(ARCACLIENT_HUNTING_INFO_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_TAM_INFO_ACK, typeof(ARCACLIENT_TAM_INFO_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_LOGIN_ACK, typeof(ARCACLIENT_LOGIN_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_LOGIN_CHECK_ACK, typeof(ARCACLIENT_LOGIN_CHECK_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_LOGIN_REFRESH_ACK, typeof(ARCACLIENT_LOGIN_REFRESH_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_CHARACTER_LIST_ACK, typeof(ARCACLIENT_CHARACTER_LIST_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_GAME_CONFIG_ACK, typeof(ARCACLIENT_GAME_CONFIG_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_LOGOUT_ACK, typeof(ARCACLIENT_LOGOUT_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_REGISTER_DEVICE_ACK, typeof(ARCACLIENT_REGISTER_DEVICE_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_UNREGISTER_DEVICE_ACK, typeof(ARCACLIENT_UNREGISTER_DEVICE_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_ITEM_USE_TO_TARGET_ACK, typeof(ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_ACCOUNT_INVENTORY_ACK, typeof(ARCACLIENT_ACCOUNT_INVENTORY_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_ITEM_LOCK_ACK, typeof(ARCACLIENT_ITEM_LOCK_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_ITEM_FAVORITE_ACK, typeof(ARCACLIENT_ITEM_FAVORITE_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_BOSS_COMBAT_START_ACK, typeof(ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_BOSS_COMBAT_FINISH_ACK, typeof(ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_SHOP_GOODS_LIST_ACK, typeof(ARCACLIENT_SHOP_GOODS_LIST_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_SHOP_BUYING_ITEM_ACK, typeof(ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_SHOP_SELLING_ITEM_ACK, typeof(ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_SHOP_REPAIRING_ITEM_ACK, typeof(ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_ACCOUNT_SKILL_LIST_ACK, typeof(ARCACLIENT_ACCOUNT_SKILL_LIST_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_LEARN_SKILL_ACK, typeof(ARCACLIENT_LEARN_SKILL_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_RESET_SKILL_ACK, typeof(ARCACLIENT_RESET_SKILL_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_BOSS_STAGE_LIST_ACK, typeof(ARCACLIENT_BOSS_STAGE_LIST_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_ENTER_BOSS_STAGE_ACK, typeof(ARCACLIENT_ENTER_BOSS_STAGE_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_FINISH_BOSS_STAGE_ACK, typeof(ARCACLIENT_FINISH_BOSS_STAGE_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK, typeof(ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK, typeof(ARCACLIENT_GHOST_FINISH_BOSS_STAGE_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_QUEST_LIST_ACK, typeof(ARCACLIENT_QUEST_LIST_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_FINISH_QUEST_ACK, typeof(ARCACLIENT_FINISH_QUEST_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_PLAY_TAM_GAME_ACK, typeof(ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK, typeof(ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK, typeof(ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_USER_SETTING_ACK, typeof(ARCACLIENT_USER_SETTING_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_SAVE_USER_SETTING_ACK, typeof(ARCACLIENT_SAVE_USER_SETTING_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_SHOP_ENCHANT_ITEM_ACK, typeof(ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_RSA_PUBLIC_KEY_ACK, typeof(ARCACLIENT_RSA_PUBLIC_KEY_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_SYN_AES_ACK, typeof(ARCACLIENT_SYN_AES_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_ACHIEVEMENT_LIST_ACK, typeof(ARCACLIENT_ACHIEVEMENT_LIST_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK, typeof(ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_EVENT_LIST_REQ,  typeof(ARCACLIENT_EVENT_LIST_REQ_PACKET));
        m_dictCommandType.Add((ushort)PAProtocols.ARCACLIENT_EVENT_LIST_ACK, typeof(ARCACLIENT_EVENT_LIST_ACK_PACKET));
    }
#region Abstract method implementation
    public override void Assemble(Stream _stream, LMPacket _pack)
    {
		// Leaves room for the length header, so the crypto network writes the rest of the frame
		// from offset 2.
		_stream.Position = HEADER_LENGTH;
		
		PANetwork.Instance.GetCryptoNetwork().Assemble( _stream, _pack );
		
        // The position after the write is the full frame length including the header. For example,
        // a 30-byte body written from offset 2 ends at 32, so 32 is stored. The cast keeps only 16
        // bits, so a frame must stay within 65535 bytes.
        ushort nLength = ( ushort )_stream.Position;
		
        // 패킷 헤더에는 전체 패킷의 크기가 들어간다.
        _stream.Position = 0;
        // BitConverter uses the machine's byte order, and Disassemble reads the length back with
        // BitConverter.ToUInt16 in the same order.
        byte[] buffer = BitConverter.GetBytes(nLength);
		
        // Only the two reserved bytes are overwritten, and the stream is left positioned just
        // after them rather than at the end of the frame.
        _stream.Write(buffer, 0, buffer.Length);
	}

    public override LMPacket Disassemble(byte[] _buffer, int nRead)
    {
		// Length of the frame passed to decryption, set by whichever branch below completes a
		// frame.
		int nPacketSize = 0;
		
		// Called again with no new bytes, it takes the next frame of the last read. Bytes too few to
		// hold a frame length wait for the next read, which goes on from them.
		if( 0 == nRead )
		{
			if( null == m_NextPackets || m_NextPackets.Length < HEADER_LENGTH )
				return null;
			// The kept bytes become this call's input and the field is released, so a branch below
			// can store a new tail in it.
			_buffer = m_NextPackets;
			nRead = m_NextPackets.Length;
			m_NextPackets = null;
		}
		else if( null != m_NextPackets )
		{
			// New bytes are appended after the kept ones so that a length field split across reads
			// is read whole. For example, 1 kept byte plus a 40-byte read gives a 41-byte input.
			byte[] joined = new byte[ m_NextPackets.Length + nRead ];
			Array.Copy( m_NextPackets, joined, m_NextPackets.Length );
			Array.Copy( _buffer, 0, joined, m_NextPackets.Length, nRead );
			_buffer = joined;
			nRead = joined.Length;
			m_NextPackets = null;
		}
		
		// A large frame is pending, so this input continues that frame instead of starting a new
		// one.
		if( null != m_buffer )
		{
            Debug.Log("Total Size=" + m_nTotalPacketSize.ToString() + " New Size=" + nRead.ToString());

            // Bytes past the room left in m_buffer belong to later frames and are split off. With
            // 100 expected, 60 held and 50 read, 10 bytes go to m_NextPackets and 40 are copied.
            if ( m_nReceivedPacketSize + nRead > m_buffer.Length )
			{
				m_NextPackets = new byte[ m_nReceivedPacketSize + nRead - m_buffer.Length ];
				Array.Copy( _buffer, nRead - m_NextPackets.Length, m_NextPackets, 0, m_NextPackets.Length );
				nRead -= m_NextPackets.Length;
			}

            // This is negative only if more bytes were held than m_buffer can take. All pending
            // state is then dropped and the partial frame is lost.
            if ( nRead < 0 )
			{
				Debug.LogError( "PANetwork_Assemble: Panic case. m_nTotalPacketSize < m_nReceivedPacketSize" );
				m_buffer				= null;
				m_nTotalPacketSize		= 0;
				m_nReceivedPacketSize	= 0;
				return null;
			}

            // The copy starts at the held count, so this read's bytes land directly after the
            // earlier ones.
            for ( int i = 0; i < nRead; ++i )
			{
				m_buffer[ m_nReceivedPacketSize + i ] = _buffer[ i ]; 
			}
			
			m_nReceivedPacketSize += nRead;
			 
			// While the frame is still short, the state is kept and null returned until the next
			// read.
			if( m_nTotalPacketSize > m_nReceivedPacketSize )
			{
				Debug.Log( "PANetwork_Assemble: Large packet for the length of " + m_nTotalPacketSize.ToString() + " is received more." + " Not enough yet." + m_nReceivedPacketSize.ToString() );
				return null;
			}
			else if( m_nTotalPacketSize < m_nReceivedPacketSize )
			{
				// The counts disagree, so the partial frame is discarded and the next read is
				// treated as the start of a new frame.
				Debug.LogError( "PANetwork_Assemble: Panic case. m_nTotalPacketSize < m_nReceivedPacketSize" );
				m_buffer				= null;
				m_nTotalPacketSize		= 0;
				m_nReceivedPacketSize	= 0;
				return null;
			}
			else
			{
				Debug.Log( "PANetwork_Assemble: receiving done. " + m_nTotalPacketSize.ToString() );
				
				// The finished frame replaces the input and the pending state is cleared before
				// decryption, so the next read starts a new frame.
				nPacketSize 			= m_nTotalPacketSize;
				_buffer					= m_buffer;
				m_buffer				= null;
				m_nTotalPacketSize		= 0;
				m_nReceivedPacketSize	= 0;
			}
		}
		else if( nRead < HEADER_LENGTH )
		{
			// A single byte cannot hold the length, so it is kept whole and placed in front of the
			// next read.
			m_NextPackets = new byte[ nRead ];
			Array.Copy( _buffer, 0, m_NextPackets, 0, nRead );
			return null;
		}
		else
		{
			// The length field counts the header itself, so it is compared directly with the
			// number of bytes read.
			nPacketSize = BitConverter.ToUInt16( _buffer, 0 );
            
            if ( nPacketSize > nRead )
			{
				// The frame is longer than this read, so it is buffered at full size and the call
				// waits. For example, a header of 300 with 120 bytes read keeps 120 and returns
				// null.
				m_buffer				= new byte[ nPacketSize ];
				Array.Copy( _buffer, 0, m_buffer, 0, nRead );
				m_nTotalPacketSize		= nPacketSize;
				m_nReceivedPacketSize	= nRead;
				Debug.Log( "PANetwork_Assemble: Large packet for the length of " + m_nTotalPacketSize.ToString() + " is received more." + " Not enough yet." + m_nReceivedPacketSize.ToString() );
				return null;
			}
			else if ( nPacketSize < nRead )
			{
				// The frame is shorter than this read, so the tail after it is kept for a later
				// call. For example, a header of 20 with 50 bytes read leaves 30 bytes, whose
				// first two give the next frame's length.
				m_NextPackets = new byte[ nRead - nPacketSize ];
				Array.Copy( _buffer, nPacketSize, m_NextPackets, 0, m_NextPackets.Length );
			}
		}
		
		LMPacket packet = new LMPacket();
		
		// Decrypt receives the frame length, and its result is then read as a plain header,
		// command and body.
		_buffer = PANetwork.Instance.GetCryptoNetwork().Decrypt( _buffer, nPacketSize );
		
		// The length is read again from the decrypted bytes, and this value sizes the body from
		// here on.
		nPacketSize				= BitConverter.ToUInt16( _buffer, 0 );
		// The command is the second ushort, at offset 2.
		packet.Command			= BitConverter.ToUInt16( _buffer, HEADER_LENGTH );
        
        Debug.Log( "	buffer size : " + nPacketSize.ToString() );
        Debug.Log( "	command : " + packet.Command.ToString() );

        if(packet.Command == (ushort)PAProtocols.ARCACLIENT_SYN_AES_ACK)
        {
            // The extra log for this command shows the body size, which is the frame length less
            // the four header bytes.
            Debug.Log("Byte stream after decrypt - " + (nPacketSize - 4).ToString() + " bytes");
        }

        if ( m_dictCommandType.ContainsKey( packet.Command ) )
        {
            Debug.Log( "There are data in the packet. Command : " + packet.Command.ToString() );

            var memoryStream = new MemoryStream();
			// The body starts after the length and command fields. For example, a 32-byte frame
			// copies 28 bytes from offset 4.
			memoryStream.Write( _buffer, HEADER_LENGTH + 2, nPacketSize - HEADER_LENGTH - 2 );
			// The stream is rewound so the serializer reads the body from its first byte.
			memoryStream.Position = 0;
			
            PASerializer maker = new PASerializer();
            // Data receives whatever PASerializer returns for the type mapped to this command.
            packet.Data = maker.Deserialize(memoryStream, null, m_dictCommandType[packet.Command]);
			
			memoryStream.Close();
            Debug.Log( "Fetch protobuf end." );
        }
        else
        {
            Debug.LogError( "There are no protommessege for the command. Command : " + packet.Command.ToString() + ". We should be looked at." );
            // The packet is still returned for an unmapped command, so the caller gets its command
            // with null Data.
            packet.Data = null;
        }

        // m_NextPackets may still hold further frames, and those are taken only by a later call.
        return packet;
    }
#endregion
	
}
