// Stand-in for NGUI 3.x's NGUITools (GetRoot, FindInParents) and ByteReader (global namespace), the
// text reader behind the data tables and string dictionaries: ReadLine skips empty lines and splits
// on \n or \r; ReadDictionary reads "key = value" lines, skipping // comments; a UTF-8 byte order
// mark at the start is skipped.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public static class NGUITools
{
	public static GameObject GetRoot(GameObject go)
	{
		Transform t = go.transform;
		while (t.parent != null)
			t = t.parent;
		return t.gameObject;
	}

	// The component on the transform itself or on the nearest parent that has one.
	public static T FindInParents<T>(Transform trans) where T : Component
	{
		for (Transform t = trans; t != null; t = t.parent)
		{
			T comp = t.GetComponent<T>();
			if (comp != null)
				return comp;
		}
		return null;
	}
}

public class ByteReader
{
	readonly byte[] m_Buffer;
	int m_Offset;

	public ByteReader(byte[] bytes)
	{
		m_Buffer = bytes;
		if (m_Buffer != null && m_Buffer.Length >= 3 && m_Buffer[0] == 0xEF && m_Buffer[1] == 0xBB && m_Buffer[2] == 0xBF)
			m_Offset = 3;
	}

	public ByteReader(TextAsset asset) : this(asset.bytes)
	{
	}

	public bool canRead { get { return m_Buffer != null && m_Offset < m_Buffer.Length; } }

	// The next line with text: control characters (empty lines, the \n after a \r) before it are
	// skipped; null at the end.
	public string ReadLine()
	{
		int max = m_Buffer.Length;
		while (m_Offset < max && m_Buffer[m_Offset] < 32)
			++m_Offset;
		int end = m_Offset;
		if (end < max)
		{
			while (true)
			{
				if (end < max)
				{
					int ch = m_Buffer[end++];
					if (ch != '\n' && ch != '\r')
						continue;
				}
				else
				{
					++end;
				}
				string line = Encoding.UTF8.GetString(m_Buffer, m_Offset, end - m_Offset - 1);
				m_Offset = end;
				return line;
			}
		}
		m_Offset = max;
		return null;
	}

	// "key = value" lines; the key and value are trimmed and "\n" in a value becomes a line break.
	public Dictionary<string, string> ReadDictionary()
	{
		Dictionary<string, string> dict = new Dictionary<string, string>();
		char[] separator = new char[] { '=' };
		while (canRead)
		{
			string line = ReadLine();
			if (line == null)
				break;
			if (line.StartsWith("//"))
				continue;
			string[] split = line.Split(separator, 2, StringSplitOptions.RemoveEmptyEntries);
			if (split.Length == 2)
			{
				string key = split[0].Trim();
				string val = split[1].Trim().Replace("\\n", "\n");
				dict[key] = val;
			}
		}
		return dict;
	}
}
