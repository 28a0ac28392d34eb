/*
 * Runs one TCP client connection and passes packets between a socket thread and the game loop.
 * Connect resolves the host, connects in blocking mode, reports the outcome to the registered
 * LMNetworkReceiver and arms the first BeginReceive. ReadCallback then runs on an I/O thread,
 * turns bytes into packets with the receiver's assembler, queues them and rearms itself. The game
 * side polls PacketExists and PopPacket, and SendPacket serializes with the same assembler before
 * BeginSend. Each assignment to isConnected is reported through m_ConnectionChangedDelegate.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

public class LMNetworkManager
{
    /// <summary>
    /// Created when the class loads; the constructor overwrites it, so instance points to the
    /// manager constructed most recently.
    /// </summary>
    public static LMNetworkManager instance = new LMNetworkManager();

    public LMNetworkManager()
    {
        instance = this;

        Initialize();
    }


    // 소멸자
    ~LMNetworkManager()
    {
        Disconnect();
        Destroy();
    }
/// 초기화
    public void Initialize()
    {
        // Read callbacks push on a socket thread while the game thread pops: the queue is synchronized.
        m_PacketQueue = Queue.Synchronized(new Queue());
    }
    /// <summary>
    /// Cleared at the start of each Connect and set only after a successful one, so
    /// IsCurrentAddress returns false while connecting or after a failure.
    /// </summary>
    private string m_strCurrentAddress = string.Empty;

    public void SetNetworkReceiver(LMNetworkReceiver recv)
    {
        m_NetworkReceiver = recv;
    }

    public void Destroy()
    {

    }

    /// <summary>
    /// Called from ReadCallback on a socket I/O thread, while PacketExists and PopPacket are called
    /// by the consumer.
    /// </summary>
    private void PushPacket(LMPacket _packet)
    {
        m_PacketQueue.Enqueue(_packet);
        Debug.Log("Push Packet: " + _packet.Command);
    }

    public bool PacketExists()
    {
        return (m_PacketQueue.Count > 0);
    }

    /// <summary>
    /// Queue.Dequeue throws InvalidOperationException on an empty queue, so call PacketExists
    /// first.
    /// </summary>
    public LMPacket PopPacket() { return m_PacketQueue.Dequeue() as LMPacket; }

    public void Disconnect()
    {
        if (m_Socket != null)
        {
            m_Socket.Close();
            m_Socket = null;
        }

        isConnected = false;
    }

    public void DisconnectAndNotify(int nErrorCode)
    {
        Disconnect();

        if (m_NetworkReceiver != null)
        {
            // Error code 10057 is reported as OnWasNotConnected, and any other code as
            // OnDisconnected.
            if (nErrorCode == 10057)
                m_NetworkReceiver.OnWasNotConnected();
            else
                m_NetworkReceiver.OnDisconnected();
        }

    }

    public delegate void OnConnectionChangedDelegate(bool bIsConnected);
    public OnConnectionChangedDelegate m_ConnectionChangedDelegate;

    public bool isConnected
    {
        get { return m_bConnected; }
        // Fires the delegate on every assignment, even when the value does not change; Connect
        // assigns false at its start each time.
        protected set
        {
            m_bConnected = value;

            if (m_ConnectionChangedDelegate != null)
                m_ConnectionChangedDelegate(m_bConnected);
        }
    }

    public bool IsCurrentAddress(string strIPAddress, int nPort)
    {
        return m_strCurrentAddress == strIPAddress && m_nCurrentPort == nPort;
    }

    public void CheckConnection()
    {
        bool bIsConnected = true;

        if (!isConnected)
            return;

        if (m_Socket != null && m_Socket.Connected)
        {
            // A readable socket with zero bytes available means the peer closed the stream; Poll
            // waits at most 1 microsecond, so this check does not stall the caller.
            bIsConnected = !(m_Socket.Poll(1, SelectMode.SelectRead)
                        && m_Socket.Available == 0);
        }
        else
        {
            bIsConnected = false;
        }

        if (bIsConnected == false)
        {
            Debug.Log("CheckConnection:: false, disconnected");
            // Between this assignment and the one inside Disconnect, the change delegate reports
            // false twice.
            isConnected = false;
            Disconnect();

            if (m_NetworkReceiver != null)
            {
                m_NetworkReceiver.OnDisconnected();
            }
        }
    }

    // 서버접속
    public bool Connect(string strIPAddress, int nPort)
    {
        m_strCurrentAddress = string.Empty;
        m_nCurrentPort = 0;

        Debug.Log("Connect begins ....");

        // No Network service.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            Debug.Log("Connect:: Reachablity Not Reachable");
            if (m_NetworkReceiver != null)
            {
                m_NetworkReceiver.OnConnectFailed();
            }

            return false;
        }

        // 이전 세션이 남아있다면 삭제한다.
        if (m_Socket != null)
        {
            if (m_Socket.Connected)
            {
                Debug.Log("Connect:: Already socket instnce is connected.");
            }

            // Any previous socket is closed even if still connected, so its pending receive ends
            // with an exception that ReadCallback catches.
            m_Socket.Close();
            m_Socket = null;
        }

        isConnected = false;

        // 접속을 시도한다.
        try
        {
            IPAddress hostAddress = null;
            if (IPAddress.TryParse(strIPAddress, out hostAddress) == false)
            {
                IPHostEntry host = Dns.GetHostEntry(strIPAddress);
                // A host name is resolved by DNS, and the first address in the list is used.
                hostAddress = host.AddressList[0];
            }

            IPEndPoint hostEndPoint = new IPEndPoint(hostAddress, nPort);

            Debug.Log("Connect:: Try to connect: " + strIPAddress + ":" + nPort.ToString() + ":" + hostAddress.ToString());

            m_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            m_Socket.SendTimeout = 12;
            m_Socket.ReceiveTimeout = 12;
            // The Connect call below blocks the calling thread until it succeeds or fails.
            m_Socket.Blocking = true;

            try
            {
                m_Socket.Connect(hostEndPoint);

            }
            catch (SocketException e)
            {
                NetExceptionLog(e);
                // On error 10035 this waits up to 5,000,000 microseconds, or 5 seconds, for the
                // socket to become writable; every case then goes on to the Connected check.
                if (e.ErrorCode == 10035)
                    if (!m_Socket.Poll(5000000, SelectMode.SelectWrite))
                    {
                        Debug.Log("CONNECT BLOCK ERROR: True");
                    }

            }

            if (m_Socket.Connected == false)
            {
                m_Socket.Close();
                m_Socket = null;

                isConnected = false;
                Debug.Log("Conect False.");
                if (m_NetworkReceiver != null)
                {
                    m_NetworkReceiver.OnConnectFailed();
                }

                return false;
            }

            m_strCurrentAddress = strIPAddress;
            m_nCurrentPort = nPort;

            isConnected = true;
            Debug.Log("OnConectSuccess.");
            if (m_NetworkReceiver != null)
            {
                // Listeners are told of success before the first receive is armed.
                m_NetworkReceiver.OnConnectSuccess();
            }


            // 수신 대기를 한다.
            LMAsyncObject obj = new LMAsyncObject(m_Socket);


            try
            {
                // Starts the receive chain; each ReadCallback arms the next read on the same
                // buffer.
                m_Socket.BeginReceive(obj.Data, 0, LMAsyncObject.BUFFER_SIZE, 0, new AsyncCallback(ReadCallback), obj);
            }
            catch (SocketException err)
            {
                NetExceptionLog(err);
                if (m_NetworkReceiver != null)
                {
                    m_NetworkReceiver.OnConnectFailed();
                }
            }
        }
        catch (SocketException socketEx)
        {
            // Reached by a SocketException from DNS resolution or socket setup; exceptions of
            // other types propagate to the caller.
            isConnected = false;

            NetExceptionLog(socketEx);

            if (m_NetworkReceiver != null)
            {
                m_NetworkReceiver.OnConnectFailed();
            }

            return false;
        }

        return true;
    }

    /// <summary>
    /// Completion handler for a BeginConnect whose state object is the Socket itself. It reports
    /// success and failure as Connect does, but works only on that local socket.
    /// </summary>
    public void ConnectCallback(IAsyncResult ar)
    {
        Debug.Log("LMNetworkManager::ConnectCallback() begins.");
        Socket s = ar.AsyncState as Socket;

        Debug.Log("LMNetworkManager::ConnectCallback() EndConnect.");
        try
        {
            s.EndConnect(ar);
        }
        catch (SocketException err)
        {
            NetExceptionLog(err);
            if (err.ErrorCode == 10035)
            {
                // Error 10035 blocks this callback thread for one second, then asks the receiver
                // to try again and leaves the socket open.
                Thread.Sleep(1000);
                m_NetworkReceiver.OnTryConnectAgain();
                return;
            }
	}

        Debug.Log("LMNetworkManager::ConnectCallback() s.Connected().");
        if (s.Connected == false)
        {
            s.Close();
            s = null;

            isConnected = false;

            Debug.Log("Conect False.");
            if (m_NetworkReceiver != null)
            {
                m_NetworkReceiver.OnConnectFailed();
            }

            return;

        }

        Debug.Log("LMNetworkManager::ConnectCallback() isConnected true.");
        isConnected = true;
        Debug.Log("OnConectSuccess.");
        if (m_NetworkReceiver != null)
        {
            m_NetworkReceiver.OnConnectSuccess();
        }

        Debug.Log("LMNetworkManager::ConnectCallback() Begin Receive");

        // 수신 대기를 한다.
        LMAsyncObject obj = new LMAsyncObject(s);

        try
        {
            s.BeginReceive(obj.Data, 0, LMAsyncObject.BUFFER_SIZE, 0, new AsyncCallback(ReadCallback), obj);
        }
        catch (SocketException err)
        {
            NetExceptionLog(err);
        }

        Debug.Log("LMNetworkManager::ConnectCallback() Test 1");
        // Starts the send clock when the connection completes, as SendPacket does for each send.
        LastPacketSentTime = DateTime.UtcNow;
    }

    /// <summary>
    /// UTC time of the last SendPacket call or async connect completion; it is set even when the
    /// send then fails.
    /// </summary>
    public DateTime LastPacketSentTime { get; private set; }


    public void ReadCallback(IAsyncResult ar)
    {
        LMAsyncObject obj = (LMAsyncObject)ar.AsyncState;

        // EndReceive throws once the socket was closed (Disconnect): that receive ends here.
        int read;
        try
        {
            read = obj.WorkSocket.EndReceive(ar);
        }
        catch (SocketException)
        {
            return;
        }
        catch (ObjectDisposedException)
        {
            return;
        }

        // Example: 300 bytes received gives Disassemble(Data, 300), and later calls pass 0 until
        // one returns null.
        if (read > 0 && read <= LMAsyncObject.BUFFER_SIZE)
        {
            Debug.Log("NM.            :: 수신!! size = " + read);


            LMPacket packet = m_NetworkReceiver.GetAssemble().Disassemble(obj.Data, read);

            // The assembler is asked again, with no new bytes, for the other frames of this read.
            while (packet != null)
            {
                PushPacket(packet);
                packet = m_NetworkReceiver.GetAssemble().Disassemble(obj.Data, 0);
            }
        }
        else
        {
            Debug.Log("NM.          :: 수신!!! READ size = 0 : " + read);
            // A zero-byte read means the peer closed the connection: no receive is armed again.
            PAGlobalUI.Instance.NetworkError_ReadSize0();
            return;
        }


        try
        {
            // Rearmed only after every frame of this read was taken, so the shared buffer is not
            // overwritten while Disassemble reads it.
            obj.WorkSocket.BeginReceive(obj.Data, 0, LMAsyncObject.BUFFER_SIZE, 0, new AsyncCallback(ReadCallback), obj);
        }
        catch (SocketException err)
        {
            NetExceptionLog(err);
        }
        catch (ObjectDisposedException)
        {
            // Closed (Disconnect) while this read was handled: no receive is armed again.
        }
    }

    public int SendPacket(LMPacket packet)
    {
        MemoryStream stream = new MemoryStream();
        // Serialization goes through the receiver's assembler, so m_NetworkReceiver must be set
        // before sending.
        m_NetworkReceiver.GetAssemble().Assemble(stream, packet);

        ushort command;

        // The command is logged both as a number and as its PAProtocols name.
        Debug.Log(string.Format("Command: {0}, {1}", (command = packet.Command).ToString(), (PAProtocols)packet.Command));


        LastPacketSentTime = DateTime.UtcNow;


        try
        {
            m_Socket.BeginSend(stream.ToArray(), 0, (int)stream.Length, 0,
            new AsyncCallback(SendCallback), m_Socket);
        }
        catch (SocketException err)
        {
            NetExceptionLog(err);
            // A failed BeginSend closes the socket and notifies the receiver, and its error code
            // is returned; 0 means the send was started.
            DisconnectAndNotify(err.ErrorCode);
            return err.ErrorCode;
        }

        return 0;
    }

    public void SendCallback(IAsyncResult ar)
    {
        // AsyncState is the socket that SendPacket passed in.
        Socket s = ar.AsyncState as Socket;

        // EndSend throws once the socket was closed or dropped (Disconnect): that send ends here.
        int nSent;
        try
        {
            nSent = s.EndSend(ar);
        }
        catch (SocketException)
        {
            return;
        }
        catch (ObjectDisposedException)
        {
            return;
        }

        Debug.Log("보냈다 ==> " + nSent);
    }

    private bool m_bConnected = false;

    private Socket m_Socket;

    /// <summary>
    /// Created in Initialize as a synchronized wrapper; ReadCallback writes to it and the game
    /// thread reads from it.
    /// </summary>
    private Queue m_PacketQueue = null;

    /// <summary>
    /// Supplies the assembler that ReadCallback and SendPacket use, and receives the connection
    /// events.
    /// </summary>
    public LMNetworkReceiver m_NetworkReceiver = null;

    private int m_nCurrentPort;

    private void NetExceptionLog(SocketException e)
    {
        Debug.LogError("NetExceptionLog: " + e.ErrorCode);
    }

}
