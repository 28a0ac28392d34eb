// The host example: plays the Unity player's part for the client and no more. It opens the first
// scene of the build, makes each built-in scene the code loads by name (Scenes.cs), and runs the
// engine stand-in's frames at the target frame rate until the code quits. It prints what a player
// would see as it changes (labels, panels, message boxes with their buttons) and the lines the code
// logs. No player is there to press a button: when the code waits on a message box and nothing else
// changes for a while, the host stops and says so.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using UnityEngine;

static class Program
{
	// Game time a shown message box may wait with nothing else changing before the host stops.
	const float WaitSeconds = 3f;
	// Game time after which the host stops in any case.
	const float MaxSeconds = 120f;

	static readonly object s_Lock = new object();
	static Dictionary<string, string> s_Screen = new Dictionary<string, string>();
	static readonly HashSet<string> s_Logged = new HashSet<string>();
	static readonly Dictionary<string, int> s_Repeats = new Dictionary<string, int>();
	static TextWriter s_Out;
	static float s_LastChange;
	static bool s_SceneLoaded;

	static int Main()
	{
		// The stand-in writes each log line to the console itself; this host prints it instead
		// (Host.Logged), in order with the screen.
		s_Out = Console.Out;
		Console.SetOut(TextWriter.Null);
		Console.SetError(TextWriter.Null);

		if (Host.UpdateFolder == null)
			Host.UpdateFolder = Path.Combine(AppContext.BaseDirectory, "update");
		Host.Logged = OnLogged;
		Host.LevelLoader = OnLoadLevel;
		Print("client " + PAVersion.version + "; update folder " + Host.UpdateFolder + "; data path " + Application.persistentDataPath);

		// The player opens the first scene of the build.
		Application.LoadLevel(Scenes.Persistent);
		Stopwatch clock = Stopwatch.StartNew();
		string reason = null;
		while (reason == null)
		{
			Host.RunFrame(1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60));
			// A scene loaded at the end of this frame is first drawn after its Start, next frame.
			string box = s_SceneLoaded ? null : LookAtScreen();
			s_SceneLoaded = false;
			if (Host.QuitRequested)
				reason = "the code called Application.Quit";
			else if (box != null && Time.time - s_LastChange >= WaitSeconds)
				reason = "the code waits on the message box (" + box + ") and nothing else has changed for " + WaitSeconds + " s; no player is here to press a button";
			else if (Time.time >= MaxSeconds)
				reason = "no quit and no waiting message box after " + MaxSeconds + " s";
			int ahead = (int)(Time.time * 1000f - clock.ElapsedMilliseconds);
			if (ahead > 0)
				Thread.Sleep(ahead);
		}
		Print("host stops: " + reason);
		Host.Quit();
		return 0;
	}

	static void OnLoadLevel(string name, bool additive)
	{
		bool made = Scenes.Load(name, additive);
		s_SceneLoaded = true;
		Print((additive ? "scene added: " : "scene loaded: ") + name + (made ? string.Empty : " (not built in; the host makes no asset-bundle scene)"));
	}

	// A log line is printed the first time; the same text again is counted and the count printed
	// before the next line.
	static void OnLogged(string text, bool isError)
	{
		lock (s_Lock)
		{
			if (s_Logged.Add(text))
			{
				Print((isError ? "error: " : "log: ") + text);
			}
			else
			{
				int count;
				s_Repeats.TryGetValue(text, out count);
				s_Repeats[text] = count + 1;
			}
		}
	}

	// Prints what changed on screen (what is gone counts as hidden); returns the text of a shown
	// message box, or null.
	static string LookAtScreen()
	{
		string shown = null;
		Dictionary<string, string> now = new Dictionary<string, string>();
		foreach (LMHMessageBox box in UnityEngine.Object.FindObjectsOfType<LMHMessageBox>())
			now["message box " + box.name] = box.IsShow ? shown = Scenes.Shows(box) : "closed";
		foreach (UIPanel panel in UnityEngine.Object.FindObjectsOfType<UIPanel>())
			if (!InMessageBox(panel.transform))
				now["panel " + PathOf(panel.transform)] = panel.alpha > 0f ? "shown" : "hidden";
		foreach (UILabel label in UnityEngine.Object.FindObjectsOfType<UILabel>())
			if (!InMessageBox(label.transform))
				now["label " + PathOf(label.transform)] = "\"" + label.text + "\"";
		foreach (string what in s_Screen.Keys)
			if (!now.ContainsKey(what))
				now[what] = "hidden";
		foreach (KeyValuePair<string, string> seen in now)
		{
			string was;
			if (!s_Screen.TryGetValue(seen.Key, out was) || was != seen.Value)
				Print(seen.Key + ": " + seen.Value);
		}
		s_Screen = now;
		return shown;
	}

	static bool InMessageBox(Transform t)
	{
		for (; t != null; t = t.parent)
			if (t.GetComponent<LMHMessageBox>() != null)
				return true;
		return false;
	}

	static string PathOf(Transform t)
	{
		return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
	}

	// A log line's first line and, for an exception, the method it was thrown in.
	static string Where(string text)
	{
		string[] lines = text.Split('\n');
		return lines.Length < 2 ? lines[0] : lines[0] + " " + lines[1].Trim().Split(" in ")[0];
	}

	static void Print(string line)
	{
		lock (s_Lock)
		{
			string time = "[" + Time.time.ToString("0.00", CultureInfo.InvariantCulture).PadLeft(6) + " s] ";
			foreach (KeyValuePair<string, int> repeat in s_Repeats)
				s_Out.WriteLine(time + "(logged again " + repeat.Value + " time(s): " + Where(repeat.Key) + ")");
			s_Repeats.Clear();
			s_Out.WriteLine(time + line);
			s_LastChange = Time.time;
		}
	}
}
