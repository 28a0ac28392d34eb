/*
 * Returns an index drawn with probability proportional to its integer weight. The constructor sums
 * the weights once so that each draw takes a value in [0, sum).
 */
using System;
using UnityEngine;

public class PARandom
{
	int[] m_randomRangeArray;
	int m_maxRange;
	
	public PARandom(int[] arr)
	{
		if (m_randomRangeArray == null)
		{
			m_randomRangeArray = arr;
			m_maxRange = 0;
			for (int i = 0; i < m_randomRangeArray.Length; i++)
			{
				m_maxRange += m_randomRangeArray[i];
			}
		}
	}
	
	public int GetRandomIndex()
	{
		int resultIndex = 0;
		
		// With weights {1,3} the sum is 4. A draw of 0 gives index 0, and draws of 1 to 3 give
		// index 1.
		int nRandomValue = UnityEngine.Random.Range(0, m_maxRange);
		int aa = 0;
		for (int i = 0; i < m_randomRangeArray.Length; i++)
		{
			aa += m_randomRangeArray[i];
			if (nRandomValue < aa)
			{
				resultIndex = i;
				break;
			}
		}
		
		return resultIndex;
	}
}
