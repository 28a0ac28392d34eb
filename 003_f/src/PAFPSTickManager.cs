using UnityEngine;

/// <summary>
/// Turns variable frame times into a whole number of fixed-rate sync ticks. Any leftover time
/// carries over to the next call.
/// </summary>
public class PAFPSTickManager
{
	private float	m_fps;
	private float	m_rate;
	private float	m_delta;
	
	public PAFPSTickManager()
	{
		m_delta			= 0f;
		// The default is 12 ticks per second, one every 1/12 s (about 0.083 s).
		SetFPS(12f);	
	}

    /* 서버와 1초에 몇번 동기화를 진행할 것인지 정한다 */
    public void SetFPS(float fps)
    {
        m_fps			= fps;
        m_rate			= 1f / m_fps;
    }

    /* 각 프레임마다 실행하는 Update(), 하나의 프레임이 지나간 후 몇번 동기화를 해야하는지 확인한다 */
    public int Update(float delta)
    {
        int count		= 0;
		m_delta			+= delta;
        // A 0.2 s frame at 12 fps gives 2 ticks and leaves about 0.033 s carried over. SetFPS(0)
        // makes the rate infinite, so the count stays 0.
        while(m_delta >= m_rate)
        {
			m_delta		-= m_rate;
            count		++;
        }

        return count;
    }
}
