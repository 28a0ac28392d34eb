// The stand-in's host API (not a Unity API): what the host example (Player/) and the tests use to
// play the part of the Unity player. Run frames, answer level loads, pause and quit the
// application, set the data folder, the update folder and the random seed, read what the code asked
// for (quit, opened URLs, log lines), and clear the scene between tests.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Host
	{
		static string s_UpdateFolder;

		// Called at the end of the frame in which Application.LoadLevel (additive = false) or
		// LoadLevelAdditive (additive = true) was called, with the level's name, after a non-additive
		// load destroyed the objects not kept by DontDestroyOnLoad: the host makes the level's objects.
		public static Action<string, bool> LevelLoader;

		// Every Debug line the stand-in prints (UnityEngine.Debug, caught exceptions): text, isError.
		public static Action<string, bool> Logged;

		// Application.persistentDataPath; null means a folder under the system temp folder.
		public static string PersistentDataPath
		{
			get { return Application.persistentDataPath; }
			set { Application.s_PersistentDataPath = value; }
		}

		// The folder that stands in for the update server (see UCUpdater.cs for its layout);
		// defaults to the environment variable UPDATE_FOLDER.
		public static string UpdateFolder
		{
			get { return s_UpdateFolder ?? Environment.GetEnvironmentVariable("UPDATE_FOLDER"); }
			set { s_UpdateFolder = value; }
		}

		// Set by Application.Quit().
		public static bool QuitRequested { get { return Application.s_QuitRequested; } }

		public static int FrameCount { get { return PlayerLoop.s_FrameCount; } }

		public static void SetRandomSeed(int seed)
		{
			Random.SetSeed(seed);
		}

		// A TextAsset holding a file's bytes, named after the file (without its extension).
		public static TextAsset LoadTextAsset(string path)
		{
			return new TextAsset(Path.GetFileNameWithoutExtension(path), File.ReadAllBytes(path));
		}

		// One frame: Start for new scripts, FixedUpdate steps, Update, Invoke timers, coroutines,
		// LateUpdate, then the end-of-frame Destroy and level loads.
		public static void RunFrame(float deltaTime = 1f / 60f)
		{
			PlayerLoop.RunFrame(deltaTime);
		}

		// Runs frames until the condition holds (checked before each frame); false if it still does
		// not after maxFrames frames.
		public static bool RunUntil(Func<bool> condition, int maxFrames, float deltaTime = 1f / 60f)
		{
			for (int i = 0; i < maxFrames; i++)
			{
				if (condition())
					return true;
				PlayerLoop.RunFrame(deltaTime);
			}
			return condition();
		}

		// OnApplicationPause(paused) to every script.
		public static void Pause(bool paused)
		{
			PlayerLoop.SendPause(paused);
		}

		// OnApplicationQuit() to every script, as the player does before it exits.
		public static void Quit()
		{
			PlayerLoop.SendQuit();
		}

		// Forgets every object (they then equal null, without any callback), pending level loads,
		// timers and coroutines, and resets time, the quit flag, opened URLs, NGUI's statics and the
		// host settings above (LevelLoader, Logged, PersistentDataPath, UpdateFolder) to defaults.
		public static void Reset()
		{
			PlayerLoop.Reset();
			Time.Reset();
			UICamera.Reset();
			Application.s_LoadedLevelName = string.Empty;
			Application.s_QuitRequested = false;
			Application.s_PersistentDataPath = null;
			s_UpdateFolder = null;
			LevelLoader = null;
			Logged = null;
		}
	}
}
