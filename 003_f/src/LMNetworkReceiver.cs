/// <summary>
/// Abstract hooks that supply a packet assembler and take a callback for each connection-state
/// change.
/// </summary>
public abstract class LMNetworkReceiver
{
	public abstract LMPacketAssemble GetAssemble();
	public abstract void OnTryConnectAgain();
	public abstract void OnConnectSuccess();
	public abstract void OnConnectFailed();
	public abstract void OnDisconnected();
	public abstract void OnWasNotConnected();
}
