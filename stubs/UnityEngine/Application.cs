// Stand-in for Unity 4.x's Application, Time, Screen, SleepTimeout, Input, KeyCode, SystemInfo,
// RuntimePlatform, NetworkReachability and UnityEngine.Debug. Level loads are handed to the host
// (Host.LevelLoader); persistentDataPath, the quit flag and opened URLs are host-readable (Host.cs).
using System;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11,
		// What this host is: a desktop player, neither Android nor iOS nor the editor.
		LinuxPlayer = 13
	}

	public enum NetworkReachability
	{
		NotReachable = 0,
		ReachableViaLocalAreaNetwork = 2
	}

	public enum KeyCode
	{
		Escape = 27,
		Menu = 319
	}

	public sealed class Application
	{
		internal static string s_LoadedLevelName = string.Empty;
		internal static string s_PersistentDataPath;
		internal static bool s_QuitRequested;

		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

		public static string persistentDataPath
		{
			get
			{
				string path = s_PersistentDataPath ?? Path.Combine(Path.GetTempPath(), "UnityEngineStandIn", "persistentDataPath");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		public static string loadedLevelName { get { return s_LoadedLevelName; } }

		public static bool isPlaying { get { return true; } }

		public static int targetFrameRate { get; set; }

		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

		// The level is loaded at the end of the frame: objects not kept by DontDestroyOnLoad are
		// destroyed, then the host builds the level (Host.LevelLoader).
		public static void LoadLevel(string name)
		{
			PlayerLoop.QueueLevel(name, false);
		}

		public static void LoadLevelAdditive(string name)
		{
			PlayerLoop.QueueLevel(name, true);
		}

		public static void OpenURL(string url)
		{
			Debug.Log("Application.OpenURL: " + url);
		}

		public static void Quit()
		{
			s_QuitRequested = true;
		}
	}

	public class Time
	{
		internal static float s_DeltaTime;
		internal static float s_Time;
		static float s_FixedDeltaTime = 0.02f;

		public static float deltaTime { get { return s_DeltaTime; } }

		public static float time { get { return s_Time; } }

		public static float fixedDeltaTime
		{
			get { return s_FixedDeltaTime; }
			set { s_FixedDeltaTime = value; }
		}

		internal static void Reset()
		{
			s_DeltaTime = 0f;
			s_Time = 0f;
			s_FixedDeltaTime = 0.02f;
		}
	}

	// A portrait phone screen, 720 x 1280.
	public sealed class Screen
	{
		public static int width { get { return 720; } }

		public static int height { get { return 1280; } }

		public static int sleepTimeout { get; set; }
	}

	public sealed class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public sealed class Input
	{
		// No keyboard: no key goes down.
		public static bool GetKeyDown(KeyCode key)
		{
			return false;
		}
	}

	public sealed class SystemInfo
	{
		public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
	}

	public sealed class Debug
	{
		public static void Log(object message)
		{
			Write(message, false);
		}

		public static void LogError(object message)
		{
			Write(message, true);
		}

		public static void LogError(object message, Object context)
		{
			Write(message, true);
		}

		// The exception and its stack down to the engine's call, as Unity prints it.
		internal static void Exception(System.Exception e)
		{
			StringBuilder sb = new StringBuilder(e.GetType().FullName + ": " + e.Message);
			foreach (string line in (e.StackTrace ?? string.Empty).Split('\n'))
			{
				string frame = line.TrimEnd('\r');
				if (frame.Contains(" System.Reflection.") || frame.Contains("InvokeStub_") || frame.Contains(" UnityEngine.PlayerLoop."))
					break;
				sb.Append('\n').Append(frame);
			}
			Write(sb.ToString(), true);
		}

		static void Write(object message, bool error)
		{
			string text = message == null ? "Null" : message.ToString();
			if (error)
				Console.Error.WriteLine(text);
			else
				Console.WriteLine(text);
			Action<string, bool> logged = Host.Logged;
			if (logged != null)
				logged(text, error);
		}
	}
}
