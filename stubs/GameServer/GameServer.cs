// Stands in for the game server the client connects to (PAPersistent's game server address). It
// listens on 127.0.0.1 and speaks the client's own format, as PAPacketAssemble, PANetwork_2_Crypto
// and LMNetworkManager implement it: every frame is [u16 frame length][body]; RSA_PUBLIC_KEY_REQ and
// both handshake replies are plain [u16 command][protobuf]; SYN_AES_REQ is RSA-OAEP of that; every
// later frame, both ways, is AES-256-CBC without padding, with the session's key and IV for each
// frame (as the client's reused .NET transforms do), of [u16 inner length][u16 command][protobuf]
// [zero padding]. Protobuf by PASerializer, command ids from PAProtocols. One reply per request,
// written whole.
//
// Each request is answered by a method of this partial class marked [Handler(request, reply)]: it
// takes (Connection, the request packet) and returns the reply packet, computed from the request and
// the state in Account (GameServerAccount). Handlers for other screens go in their own files
// (GameServer.<Screen>.cs) and are found at start.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;

public partial class GameServer
{
	[AttributeUsage(AttributeTargets.Method)]
	public class Handler : Attribute
	{
		public PAProtocols Request;
		public PAProtocols Reply;

		public Handler(PAProtocols request, PAProtocols reply)
		{
			Request = request;
			Reply = reply;
		}
	}

	// One client connection and its crypto session.
	public class Connection
	{
		public TcpClient Client;
		public bool RsaKeySent;
		public Aes Aes;
		public byte[] AesIV;
		public List<byte[]> HeldReplies = new List<byte[]>();
	}

	public GameServerAccount Account;

	// The protocol version the replies carry (the client accepts 5 only).
	public uint ProtocolVersion = 5;

	// For tests of the client's framing: replies are held until this many are ready and then written
	// together in one write; SplitWrites writes each in two parts with a pause between, at the middle
	// or, when SplitAt is set, after that many bytes.
	public int RepliesPerWrite = 1;
	public bool SplitWrites = false;
	public int SplitAt = 0;
	public int LastReplyLength;

	// Every request received, in order.
	public List<PAProtocols> Received = new List<PAProtocols>();

	public Action<string> Log;

	TcpListener m_Listener;
	RSA m_Rsa = RSA.Create(1024);
	Dictionary<ushort, KeyValuePair<Handler, MethodInfo>> m_Handlers = new Dictionary<ushort, KeyValuePair<Handler, MethodInfo>>();
	List<Connection> m_Connections = new List<Connection>();
	object m_Lock = new object();

	public GameServer(GameServerAccount account)
	{
		Account = account;

		foreach (MethodInfo method in GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
		{
			foreach (Handler handler in method.GetCustomAttributes<Handler>())
			{
				m_Handlers.Add((ushort)handler.Request, new KeyValuePair<Handler, MethodInfo>(handler, method));
			}
		}
	}

	public int Port
	{
		get { return ((IPEndPoint)m_Listener.LocalEndpoint).Port; }
	}

	// Port 0 takes any free port (read it back from Port).
	public void Start(int nPort)
	{
		m_Listener = new TcpListener(IPAddress.Loopback, nPort);
		m_Listener.Start();

		new Thread(AcceptLoop) { IsBackground = true }.Start();
	}

	public void Stop()
	{
		m_Listener.Stop();
		DropConnections();
	}

	// Closes every open connection; the server goes on listening.
	public void DropConnections()
	{
		lock (m_Lock)
		{
			foreach (Connection c in m_Connections)
			{
				c.Client.Close();
			}
			m_Connections.Clear();
		}
	}

	void AcceptLoop()
	{
		try
		{
			while (true)
			{
				Connection c = new Connection();
				c.Client = m_Listener.AcceptTcpClient();
				c.Client.NoDelay = true;
				lock (m_Lock)
				{
					m_Connections.Add(c);
				}
				new Thread(() => Serve(c)) { IsBackground = true }.Start();
			}
		}
		catch (SocketException)
		{
			// Stop() closed the listener.
		}
		catch (ObjectDisposedException)
		{
		}
	}

	void Serve(Connection c)
	{
		try
		{
			Stream stream = c.Client.GetStream();
			byte[] header = new byte[2];
			while (true)
			{
				stream.ReadExactly(header, 0, 2);
				byte[] body = new byte[BitConverter.ToUInt16(header, 0) - 2];
				stream.ReadExactly(body, 0, body.Length);

				ushort command;
				byte[] protobuf = Open(c, body, out command);

				KeyValuePair<Handler, MethodInfo> handler;
				if (!m_Handlers.TryGetValue(command, out handler))
				{
					Print("no handler for " + (PAProtocols)command);
					continue;
				}

				object request = new PASerializer().Deserialize(new MemoryStream(protobuf), null, handler.Value.GetParameters()[1].ParameterType);
				byte[] frame;
				lock (m_Lock)
				{
					Received.Add((PAProtocols)command);
					Print("<- " + (PAProtocols)command);
					object reply = handler.Value.Invoke(this, new object[] { c, request });
					frame = Seal(c, handler.Key.Reply, reply);
					Print("-> " + handler.Key.Reply);
				}
				Write(c, frame);
			}
		}
		catch (Exception e)
		{
			// The client closed, Stop() or DropConnections() closed, or a request could not be read.
			Print("connection closed: " + e.GetBaseException().Message);
		}
		finally
		{
			lock (m_Lock)
			{
				m_Connections.Remove(c);
			}
			c.Client.Close();
		}
	}

	// A request body to its command and protobuf: plain before the RSA key went out, RSA after it,
	// AES once the session has its key.
	byte[] Open(Connection c, byte[] body, out ushort command)
	{
		if (c.Aes != null)
		{
			byte[] plain = c.Aes.DecryptCbc(body, c.AesIV, PaddingMode.None);
			command = BitConverter.ToUInt16(plain, 2);
			return plain[4..BitConverter.ToUInt16(plain, 0)];
		}

		if (c.RsaKeySent)
		{
			body = m_Rsa.Decrypt(body, RSAEncryptionPadding.OaepSHA1);
		}
		command = BitConverter.ToUInt16(body, 0);
		return body[2..];
	}

	// A reply to its frame: the handshake replies plain, the others AES.
	byte[] Seal(Connection c, PAProtocols command, object reply)
	{
		MemoryStream inner = new MemoryStream();
		inner.Position = 2;
		inner.Write(BitConverter.GetBytes((ushort)command), 0, 2);
		new PASerializer().Serialize(inner, reply);
		ushort nInnerLength = (ushort)inner.Length;
		inner.Position = 0;
		inner.Write(BitConverter.GetBytes(nInnerLength), 0, 2);

		byte[] body;
		if (command == PAProtocols.ARCACLIENT_RSA_PUBLIC_KEY_ACK || command == PAProtocols.ARCACLIENT_SYN_AES_ACK)
		{
			body = inner.ToArray()[2..];
		}
		else
		{
			inner.SetLength((nInnerLength + 15) / 16 * 16);
			body = c.Aes.EncryptCbc(inner.ToArray(), c.AesIV, PaddingMode.None);
		}

		byte[] frame = new byte[2 + body.Length];
		BitConverter.GetBytes((ushort)frame.Length).CopyTo(frame, 0);
		body.CopyTo(frame, 2);
		return frame;
	}

	void Write(Connection c, byte[] frame)
	{
		c.HeldReplies.Add(frame);
		LastReplyLength = frame.Length;
		if (c.HeldReplies.Count < RepliesPerWrite)
		{
			return;
		}

		MemoryStream all = new MemoryStream();
		foreach (byte[] held in c.HeldReplies)
		{
			all.Write(held, 0, held.Length);
		}
		c.HeldReplies.Clear();

		byte[] bytes = all.ToArray();
		Stream stream = c.Client.GetStream();
		if (SplitWrites)
		{
			int nFirst = SplitAt > 0 ? SplitAt : bytes.Length / 2;
			stream.Write(bytes, 0, nFirst);
			stream.Flush();
			Thread.Sleep(100);
			stream.Write(bytes, nFirst, bytes.Length - nFirst);
		}
		else
		{
			stream.Write(bytes, 0, bytes.Length);
		}
	}

	void Print(string strLine)
	{
		if (Log != null)
		{
			Log(strLine);
		}
	}
}
