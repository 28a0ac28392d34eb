/*
 * LMPacket pairs a 16-bit command number with an untyped payload object. The network manager
 * queues these as they are received and logs Command when sending; Factory sets both fields in one
 * expression.
 */
using UnityEngine;
/// <summary>
/// 패킷 정보를 담는 구조체
/// </summary>
public class LMPacket
{
    /// <summary>
    /// 명령어
    /// </summary>
    private ushort m_Command;
    /// <summary>
    /// 데이터
    /// </summary>
    private object m_Data;

    public ushort Command
    {
        set { m_Command = value; }
        get { return m_Command; }
    }
    public object Data
    {
        set { m_Data = value; }
        get { return m_Data; }
    }

    public static LMPacket Factory(ushort _command, object _data)
    {
        LMPacket packet = new LMPacket()
        {
            Command = _command,
            Data = _data
        };
        return packet;
    }

}
