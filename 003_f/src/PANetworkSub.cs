/*
 * Base class whose subclasses handle an LMPacket and a disconnect.
 */
using UnityEngine;

public abstract class PANetworkSub
{
    public abstract void ProcessPackets(LMPacket packet);
    public abstract void Disconnected();
}
