/*
 * Holds the state for one socket read: the socket and an 8192-byte buffer that every receive
 * reuses.
 */
using System.Net.Sockets;

public class LMAsyncObject
{
    public LMAsyncObject() { }

    public LMAsyncObject(Socket _sock) { WorkSocket = _sock; }

    public static int BUFFER_SIZE { get { return 8192; } }
    public Socket WorkSocket = null;
    public byte[] Data = new byte[BUFFER_SIZE];
}
