// The built-in scenes of the player's build, made as their scene files would make them (the scene
// files are engine content and are not in the tree): the root components with the values the scene
// gives them, and wherever the scene wires a widget, a blank one of the field's type. Scenes that
// come from asset bundles (global UI, managers, game) are not made here.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	public const string Persistent = "v2Scene000_Persistent";
	public const string Update = "v2Scene010_Update";

	// The shipped data the scenes hold (003_f/data, copied next to the program).
	public static readonly string DataFolder = Path.Combine(AppContext.BaseDirectory, "data");

	// Host.LevelLoader: makes a built-in scene's root objects, all filled before they wake up;
	// false for a scene that is not built in.
	public static bool Load(string name, bool additive)
	{
		if (name == Persistent)
		{
			GameObject root = Root("Persistent");
			PAPersistent persistent = root.AddComponent<PAPersistent>();
			persistent.m_TextAsset_BundleConfig = Host.LoadTextAsset(Path.Combine(DataFolder, "BundleConfig.txt"));
			persistent.m_SingleVersionForTest = false;
			root.AddComponent<PAGCM>();
			root.AddComponent<PADontDestroy>();
			root.SetActive(true);
			return true;
		}
		if (name == Update)
		{
			PASceneUpdate update = Root("PASceneUpdate").AddComponent<PASceneUpdate>();
			PABanner banner = Root("PABanner").AddComponent<PABanner>();
			LMHMessageBox box = Root("LMHMessageBox").AddComponent<LMHMessageBox>();
			update.m_TextAsset_String = Host.LoadTextAsset(Path.Combine(DataFolder, "UpdateString.txt"));
			MonoBehaviour[] scene = { update, banner, box };
			foreach (MonoBehaviour mb in scene)
				Wire(mb, scene);
			// The message box's prefab: each button holds its label, the message label scrolls in
			// its panel and takes clicks; the banner's texture takes clicks.
			foreach (GameObject button in new GameObject[] { box.m_GO_ButtonCenter, box.m_GO_ButtonLeft, box.m_GO_ButtonRight })
				Child(button, "Label").AddComponent<UILabel>();
			box.m_UIPanel_MessageLabel.gameObject.AddComponent<UIScrollView>();
			box.m_UILabel_Message.gameObject.AddComponent<BoxCollider>();
			banner.m_UITexture_Banner.gameObject.AddComponent<BoxCollider>();
			foreach (MonoBehaviour mb in scene)
				mb.gameObject.SetActive(true);
			return true;
		}
		return false;
	}

	// What a message box shows: its text, then each of its buttons in brackets.
	public static string Shows(LMHMessageBox box)
	{
		string text = "\"" + box.m_UILabel_Message.text + "\"";
		foreach (GameObject button in new GameObject[] { box.m_GO_ButtonLeft, box.m_GO_ButtonCenter, box.m_GO_ButtonRight })
			if (button.activeSelf)
				text += " [" + button.GetComponentInChildren<UILabel>().text + "]";
		return text;
	}

	// An inactive root: its components wake up when the scene is complete.
	static GameObject Root(string name)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	// Each serialized field of a GameObject or component type that is still unset: the scene's own
	// component of that type, else a blank one on a child named after the field.
	static void Wire(MonoBehaviour target, MonoBehaviour[] scene)
	{
		for (Type t = target.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
		{
			foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if ((!field.IsPublic && !field.IsDefined(typeof(SerializeField))) || field.IsNotSerialized || field.GetValue(target) != null)
					continue;
				if (field.FieldType == typeof(GameObject))
					field.SetValue(target, Child(target.gameObject, field.Name));
				else if (typeof(Component).IsAssignableFrom(field.FieldType))
					field.SetValue(target, (object)Array.Find(scene, mb => field.FieldType.IsInstanceOfType(mb)) ?? Child(target.gameObject, field.Name).AddComponent(field.FieldType));
			}
		}
	}
}
