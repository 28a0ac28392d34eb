// Stand-in for Unity 4.x's assets and loading: TextAsset (text and bytes), Sprite, Texture,
// Texture2D, AudioClip, Material, Font, PhysicsMaterial2D, AssetBundle, AsyncOperation,
// AssetBundleCreateRequest and WWW. No asset bundle content and no web page is made: a bundle made
// from memory never loads (its request completes with a bundle that equals null, as a failed native
// load); a WWW on a file:// path reads the file, on any other address it completes with an error.
using System;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly byte[] m_Bytes;

		// As Unity 2018's TextAsset(string); the host makes one from a file with Host.LoadTextAsset.
		public TextAsset(string text)
		{
			m_Bytes = Encoding.UTF8.GetBytes(text ?? string.Empty);
		}

		internal TextAsset(string name, byte[] bytes)
		{
			this.name = name;
			m_Bytes = bytes;
		}

		public string text { get { return Encoding.UTF8.GetString(m_Bytes); } }

		public byte[] bytes { get { return m_Bytes; } }
	}

	// Sprites come only from asset bundles, which are not made here: its rectangle is empty.
	public class Sprite : Object
	{
		public Rect rect { get { return new Rect(0f, 0f, 0f, 0f); } }
	}

	public class Texture : Object
	{
		internal int m_Width;
		internal int m_Height;

		public int width { get { return m_Width; } }

		public int height { get { return m_Height; } }
	}

	public class Texture2D : Texture
	{
		internal Texture2D(int width, int height)
		{
			m_Width = width;
			m_Height = height;
		}
	}

	public sealed class AudioClip : Object
	{
		internal bool m_Ready = true;

		public bool isReadyToPlay { get { return m_Ready; } }
	}

	public class Material : Object
	{
	}

	public sealed class Font : Object
	{
	}

	public sealed class PhysicsMaterial2D : Object
	{
	}

	public class AsyncOperation
	{
		internal bool m_Done;

		public bool isDone { get { return m_Done; } }
	}

	public sealed class AssetBundleCreateRequest : AsyncOperation
	{
		internal AssetBundle m_AssetBundle;

		public AssetBundle assetBundle { get { return m_AssetBundle; } }
	}

	public sealed class AssetBundle : Object
	{
		AssetBundle()
		{
		}

		public Object mainAsset { get { return null; } }

		// No bundle is decoded here: the request is done at once, with a bundle whose content never
		// loaded and which therefore equals null.
		public static AssetBundleCreateRequest CreateFromMemory(byte[] binary)
		{
			AssetBundleCreateRequest request = new AssetBundleCreateRequest();
			request.m_AssetBundle = new AssetBundle();
			request.m_AssetBundle.m_Destroyed = true;
			request.m_Done = true;
			return request;
		}

		public Object[] LoadAll()
		{
			return new Object[0];
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			m_Destroyed = true;
		}
	}

	public sealed class WWW : IDisposable
	{
		readonly string m_Url;
		readonly byte[] m_Bytes;
		readonly string m_Error;

		public WWW(string url)
		{
			m_Url = url;
			if (url != null && url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
			{
				string path = Uri.UnescapeDataString(url.Substring("file://".Length));
				try
				{
					m_Bytes = File.ReadAllBytes(path);
				}
				catch (Exception e)
				{
					m_Error = "Couldn't open file " + path + ": " + e.Message;
				}
			}
			else
			{
				// No web here: every other address fails as an unreachable host does.
				m_Error = "Couldn't resolve host name (no network in this host): " + url;
			}
		}

		internal bool isDone { get { return true; } }

		public string error { get { return m_Error; } }

		public string text { get { return m_Bytes != null ? Encoding.UTF8.GetString(m_Bytes) : string.Empty; } }

		// The image's size is read from a PNG header; other data gives Unity's 8x8 error texture.
		public Texture2D texture
		{
			get
			{
				int width = 8;
				int height = 8;
				if (m_Bytes != null && m_Bytes.Length >= 24 && m_Bytes[0] == 0x89 && m_Bytes[1] == (byte)'P' && m_Bytes[2] == (byte)'N' && m_Bytes[3] == (byte)'G')
				{
					width = (m_Bytes[16] << 24) | (m_Bytes[17] << 16) | (m_Bytes[18] << 8) | m_Bytes[19];
					height = (m_Bytes[20] << 24) | (m_Bytes[21] << 16) | (m_Bytes[22] << 8) | m_Bytes[23];
				}
				Texture2D tex = new Texture2D(width, height);
				tex.name = m_Url;
				return tex;
			}
		}

		// The clip is ready to play when the file was read.
		public AudioClip GetAudioClip(bool threeD, bool stream)
		{
			AudioClip clip = new AudioClip();
			clip.name = m_Url != null ? Path.GetFileNameWithoutExtension(m_Url) : string.Empty;
			clip.m_Ready = m_Bytes != null;
			return clip;
		}

		public void Dispose()
		{
		}

		// %XX escapes (UTF-8) and '+' for a space, as Unity decodes them.
		public static string UnEscapeURL(string s)
		{
			return s == null ? null : Uri.UnescapeDataString(s.Replace('+', ' '));
		}
	}
}
