using System.IO;

/// <summary>
/// Base class for wire encoding. The defaults write nothing and decode to null, so subclasses must
/// override both.
/// </summary>
public abstract class LMPacketAssemble
{
	protected LMPacketAssemble()
	{
	}

	public virtual void Assemble( Stream _stream, LMPacket _pack )
	{
	}

	/// <summary>
	/// nRead is the count of valid bytes at the start of _buffer, from 1 to the buffer size; 0 asks
	/// for a frame still held from the last read.
	/// </summary>
	public virtual LMPacket Disassemble( byte[] _buffer, int nRead )
	{
		return null;
	}
}
