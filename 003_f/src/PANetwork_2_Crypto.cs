/*
 * Sets up and applies packet encryption for the game connection. The client first asks for the
 * server's RSA public key, then creates a random 256-bit AES key and IV and sends them, encrypted
 * under that RSA key, in a sync request. Assemble writes each outgoing packet: the key request in
 * plain form, the sync request RSA-encrypted, and all others padded and AES-encrypted. Decrypt
 * passes the two handshake replies through unchanged and AES-decrypts everything else. The key
 * reply must arrive before the sync request is assembled, and DoRequestSynAes must run before any
 * other packet is assembled, because those steps read the stored key and encryptor.
 */
using System;
using System.IO;
using UnityEngine;
using arca = dranotra;
using dranotra;

using System.Security.Cryptography;

/// <summary>
/// @items server messages
/// </summary>
public class PANetwork_2_Crypto : PANetworkSub
{
	// Packets to send
	arca.ARCACLIENT_RSA_PUBLIC_KEY_REQ_PACKET m_SendPacket_ARCACLIENT_RSA_PUBLIC_KEY_REQ_PACKET;
	arca.ARCACLIENT_RSA_PUBLIC_KEY_ACK_PACKET m_RecvPacket_ARCACLIENT_RSA_PUBLIC_KEY_ACK_PACKET;

	arca.ARCACLIENT_SYN_AES_REQ_PACKET m_SendPacket_ARCACLIENT_SYN_AES_REQ_PACKET;
	arca.ARCACLIENT_SYN_AES_ACK_PACKET m_RecvPacket_ARCACLIENT_SYN_AES_ACK_PACKET;

	// Server delegates
	public delegate void OnRsaPublicKeyDelegate();
	public delegate void OnSynAesDelegate();
	OnRsaPublicKeyDelegate m_OnRsaPublicKeyDelegate = null;
	OnSynAesDelegate m_OnSynAesDelegate = null;

	/// <summary>
	/// Each flag lets exactly one following call to Decrypt return its buffer unchanged. The RSA
	/// flag is checked first.
	/// </summary>
	bool m_bWaitRsaPublicKey = false;
	bool m_bWaitSynAes = false;

	/// <summary>
	/// Created by DoRequestSynAes. The encryptor and decryptor below are made from it and stay null
	/// until then.
	/// </summary>
	RijndaelManaged m_Rijndael = null;

	ICryptoTransform m_AesEncrpytor = null;
	ICryptoTransform m_AesDecrpytor = null;

	public PANetwork_2_Crypto()
	{
		m_OnRsaPublicKeyDelegate = null;
		m_OnSynAesDelegate = null;
		m_bWaitRsaPublicKey = false;
		m_bWaitSynAes = false;
	}

	public override void ProcessPackets( LMPacket packet )
	{
		switch( (PAProtocols)packet.Command )
		{
		case PAProtocols.ARCACLIENT_RSA_PUBLIC_KEY_ACK: RecvRsaPublicKeyAck( packet ); break;
		case PAProtocols.ARCACLIENT_SYN_AES_ACK: RecvSynAesAck( packet ); break;
		}
	}

	public override void Disconnected()
	{
		/* do nothing */
	}

	/*-------------------------------------------------------------------------*/
	// Request Rsa Public Key, This function shoud call before OnConneted Funcion of gameserver occur
	public void DoRequestRsaPublicKey( OnRsaPublicKeyDelegate onRsaPublicKeyDelegate )
	{
		Debug.Log( "[DoRequestRsaPublicKey]" );

		m_OnRsaPublicKeyDelegate = onRsaPublicKeyDelegate;

		m_SendPacket_ARCACLIENT_RSA_PUBLIC_KEY_REQ_PACKET = new arca.ARCACLIENT_RSA_PUBLIC_KEY_REQ_PACKET();
		
		m_SendPacket_ARCACLIENT_RSA_PUBLIC_KEY_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();
		
		// The reply comes plain and may be read before SendPacket returns: it is awaited first.
		m_bWaitRsaPublicKey = true;
		
		int nCount = LMNetworkManager.instance.SendPacket( LMPacket.Factory( (int)PAProtocols.ARCACLIENT_RSA_PUBLIC_KEY_REQ, m_SendPacket_ARCACLIENT_RSA_PUBLIC_KEY_REQ_PACKET ) );
	}

	void RecvRsaPublicKeyAck( LMPacket ackPacket )
	{
		Debug.Log( "[RecvRsaPublicKeyAck]" );
		
		m_RecvPacket_ARCACLIENT_RSA_PUBLIC_KEY_ACK_PACKET = ackPacket.Data as arca.ARCACLIENT_RSA_PUBLIC_KEY_ACK_PACKET;
		
		if( m_OnRsaPublicKeyDelegate != null )
		{
			m_OnRsaPublicKeyDelegate();
		}
	}

	/*-------------------------------------------------------------------------*/
	// Syn AES Key with GGame Server
	public void DoRequestSynAes( OnSynAesDelegate onSynAesDelegate )
	{
		Debug.Log( "[DoRequestSynAes]" );

		m_OnSynAesDelegate = onSynAesDelegate;

		// Each call makes a new random key and IV, so a second call replaces the ones that
		// Assemble and Decrypt use.
		m_Rijndael = new RijndaelManaged();
		
		m_Rijndael.BlockSize = 128;
		m_Rijndael.KeySize = 256;
		// With no padding mode, Assemble pads each packet itself to a multiple of the 16-byte
		// block size.
		m_Rijndael.Padding = PaddingMode.None;

		m_Rijndael.GenerateKey();
		m_Rijndael.GenerateIV();

		m_AesEncrpytor = m_Rijndael.CreateEncryptor();
		m_AesDecrpytor = m_Rijndael.CreateDecryptor();

		Debug.Log( "Key Size = " + m_Rijndael.Key.Length.ToString() );
		Debug.Log( "IV Size = " + m_Rijndael.IV.Length.ToString() );

		m_SendPacket_ARCACLIENT_SYN_AES_REQ_PACKET = new arca.ARCACLIENT_SYN_AES_REQ_PACKET();

		m_SendPacket_ARCACLIENT_SYN_AES_REQ_PACKET.transaction_id = PANetwork.Instance.MakeClientTransactionID();
		m_SendPacket_ARCACLIENT_SYN_AES_REQ_PACKET.aes_key = m_Rijndael.Key;
		m_SendPacket_ARCACLIENT_SYN_AES_REQ_PACKET.iv = m_Rijndael.IV;
		
		// The reply comes plain and may be read before SendPacket returns: it is awaited first.
		m_bWaitSynAes = true;

		int nCount = LMNetworkManager.instance.SendPacket( LMPacket.Factory( (int)PAProtocols.ARCACLIENT_SYN_AES_REQ, m_SendPacket_ARCACLIENT_SYN_AES_REQ_PACKET ) );
	}

	void RecvSynAesAck( LMPacket ackPacket )
	{
		m_RecvPacket_ARCACLIENT_SYN_AES_ACK_PACKET = ackPacket.Data as arca.ARCACLIENT_SYN_AES_ACK_PACKET;

		Debug.Log( "[RecvSynAesAck] - " + m_RecvPacket_ARCACLIENT_SYN_AES_ACK_PACKET.result.ToString() );
		
		// On any result other than SYN_SUCCESS, the error is reported and the callback is not run.
		if( m_RecvPacket_ARCACLIENT_SYN_AES_ACK_PACKET.result != arca.ARCACLIENT_SYN_AES_ACK_PACKET.eResultCode.SYN_SUCCESS )
		{
			PANetwork.Instance.NetworkError( m_RecvPacket_ARCACLIENT_SYN_AES_ACK_PACKET.result.ToString() );
			
			return;
		}
		
		if( m_OnSynAesDelegate != null )
		{
			m_OnSynAesDelegate();
		}
	}

	/*-------------------------------------------------------------------------*/
	// Encrypt RSA Public Key & AES Key
	public void Assemble( Stream _stream, LMPacket _pack )
	{
		Debug.Log( "Crypto.Assemble" );

		PASerializer serializer = new PASerializer();

		// The key request goes out in plain form: the command bytes followed by the serialized
		// data.
		if( _pack.Command == (int)PAProtocols.ARCACLIENT_RSA_PUBLIC_KEY_REQ )
		{
			byte[] bcommand = BitConverter.GetBytes(_pack.Command);
			_stream.Write( bcommand, 0, bcommand.Length );
			serializer.Serialize(_stream, _pack.Data);
		}
		else
		{
			//개별적으로 AES로 암호화 시킴
			//받는쪽에서도 똑같은 방식으로 나눠서 복호화 시킴
			MemoryStream tempStream = new MemoryStream();
			
			if( _pack.Command == (int)PAProtocols.ARCACLIENT_SYN_AES_REQ )
			{
				// Uses the modulus and exponent from the stored key reply; without that reply,
				// this path throws.
				Debug.Log( "RSA Modules : " + m_RecvPacket_ARCACLIENT_RSA_PUBLIC_KEY_ACK_PACKET.rsa_modules.Length.ToString() );
				Debug.Log( "RSA Exponent : " + m_RecvPacket_ARCACLIENT_RSA_PUBLIC_KEY_ACK_PACKET.rsa_exponent.Length.ToString() );
				
				byte[] btempCommand = BitConverter.GetBytes(_pack.Command);
				tempStream.Write( btempCommand, 0, btempCommand.Length );
				serializer.Serialize(tempStream, _pack.Data);
				
				RSACryptoServiceProvider tempServiceProvider = new RSACryptoServiceProvider();
				RSAParameters tempRsaParameter = new RSAParameters();
				tempRsaParameter.Modulus = m_RecvPacket_ARCACLIENT_RSA_PUBLIC_KEY_ACK_PACKET.rsa_modules;
				tempRsaParameter.Exponent = m_RecvPacket_ARCACLIENT_RSA_PUBLIC_KEY_ACK_PACKET.rsa_exponent;

				tempServiceProvider.ImportParameters( tempRsaParameter );

				// true selects OAEP padding. The command and serialized data are encrypted in this
				// single Encrypt call, so together they must fit in one RSA block.
				byte[] bencrypt = tempServiceProvider.Encrypt( tempStream.ToArray(), true );
				
				_stream.Write( bencrypt, 0, bencrypt.Length );
				
				tempStream.Close();
				
				return;
			}

			// Leaves two bytes at the start for the size, which is filled in once the body has
			// been written.
			tempStream.Position = 2;
			byte[] bCommand = BitConverter.GetBytes(_pack.Command);
			tempStream.Write( bCommand, 0, bCommand.Length );
			serializer.Serialize(tempStream, _pack.Data);

			// The size includes the two header bytes. It is held in a ushort, so a total of 65536
			// bytes or more wraps around.
			ushort orgSize = (ushort)tempStream.Position;

			tempStream.Position = 0;
			byte[] bOrgSize = BitConverter.GetBytes(orgSize);
			tempStream.Write( bOrgSize, 0, bOrgSize.Length );
			
			// Rounds up to a multiple of 16. A size of 37 gives iMod 5 and iRealSize 48, while a
			// size of 48 stays 48.
			int iMod = orgSize % 16;
			ushort rawSize = orgSize;
			int iRealSize = 0;
			if( iMod == 0 )
			{
				iRealSize = rawSize + 0;
			}
			else
			{
				iRealSize = rawSize + ( 16 - iMod );
			}

			byte[] bOrgData = tempStream.ToArray();
			// The new array is zero-filled, so the padding bytes after the copied data are zeros.
			byte[] bAesSrcData = new byte[iRealSize];
			
			bOrgData.CopyTo( bAesSrcData, 0 );
			
			byte[] bEncrypted = m_AesEncrpytor.TransformFinalBlock( bAesSrcData, 0, iRealSize );
			_stream.Write( bEncrypted, 0, bEncrypted.Length );

			tempStream.Close();
		}
	}

	// Decrypt RSA Public Key & AES Key
	public byte[] Decrypt( byte[] _buffer, int nOrgSize )
	{
		Debug.Log( "Decrypt" );
		
		if( m_bWaitRsaPublicKey )
		{
			m_bWaitRsaPublicKey = false;
            return _buffer;
		}
		else if( m_bWaitSynAes )
		{
			m_bWaitSynAes = false;
            return _buffer;
		}
		
		Debug.Log( "Decrypt Size = " + nOrgSize.ToString() );
		// Skips the first two bytes of the buffer and decrypts the next nOrgSize - 2 bytes. Since
		// no padding mode is set, that count must be a whole number of 16-byte blocks.
		byte[] tempBuffer = m_AesDecrpytor.TransformFinalBlock( _buffer, 2, nOrgSize - 2 );
		
		return tempBuffer;
	}
}
