// Stand-in for the Unity player's scene and frame loop (engine internals, not a Unity API): the
// registry of live GameObjects and MonoBehaviours; Awake / OnEnable / Start / FixedUpdate / Update /
// LateUpdate / OnDisable / OnDestroy / OnApplicationPause / OnApplicationQuit called by name; the
// coroutines, Invoke timers, end-of-frame Destroy and level loads; SendMessage by name, and the Java
// side's UnitySendMessage (to an object by name, delivered at the next frame). An exception
// thrown by one call is printed and the frame goes on, as in Unity. Driven by Host.RunFrame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// RunFrame advances Time and delivers queued Java messages. It runs Start for pending
	/// behaviours, then FixedUpdate and physics once per whole fixed interval, then Update, Invoke
	/// timers, coroutines and LateUpdate. Only after these does it apply queued destroys and level
	/// loads and drop destroyed entries from the registries. Object hands it destroys and lookups,
	/// Transform's parent setter reports activation changes, and Reset empties all of its static
	/// state.
	/// </summary>
	internal static class PlayerLoop
	{
		static readonly List<GameObject> s_GameObjects = new List<GameObject>();
		static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
		static readonly List<MonoBehaviour> s_StartPending = new List<MonoBehaviour>();
		static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
		static readonly List<Object> s_DestroyQueue = new List<Object>();
		static readonly List<KeyValuePair<string, bool>> s_LevelQueue = new List<KeyValuePair<string, bool>>();
		static readonly List<string[]> s_JavaMessages = new List<string[]>();
		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> s_Methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();
		static float s_FixedAccumulator;
		internal static int s_FrameCount;

		sealed class InvokeEntry
		{
			internal MonoBehaviour m_Owner;
			internal string m_Name;
			internal float m_Time;
			internal float m_Repeat;
			internal bool m_Cancelled;
		}

		#region Registry
		internal static void Register(GameObject go)
		{
			s_GameObjects.Add(go);
		}

		internal static void Register(MonoBehaviour mb)
		{
			s_Behaviours.Add(mb);
			s_StartPending.Add(mb);
		}

		internal static IEnumerable<Object> FindObjects(Type type)
		{
			foreach (GameObject go in s_GameObjects.ToArray())
			{
				if (go.m_Destroyed || !go.activeInHierarchy)
					continue;
				if (type.IsInstanceOfType(go))
					yield return go;
				foreach (Component c in go.m_Components.ToArray())
					if (!c.m_Destroyed && type.IsInstanceOfType(c))
						yield return c;
			}
		}

		internal static GameObject FindGameObject(string name)
		{
			if (name.IndexOf('/') >= 0)
			{
				string path = name.TrimStart('/');
				int slash = path.IndexOf('/');
				string rootName = slash < 0 ? path : path.Substring(0, slash);
				foreach (GameObject go in s_GameObjects)
				{
					if (go.m_Destroyed || (object)go.transform.m_Parent != null || go.name != rootName || !go.activeInHierarchy)
						continue;
					if (slash < 0)
						return go;
					Transform t = go.transform.FindChild(path.Substring(slash + 1));
					if ((object)t != null && t.gameObject.activeInHierarchy)
						return t.gameObject;
				}
				return null;
			}
			foreach (GameObject go in s_GameObjects)
				if (!go.m_Destroyed && go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}
		#endregion

		#region Messages
		// The method a message names: the most derived declaration, of any access, above MonoBehaviour.
		internal static MethodInfo FindMethod(Type type, string name)
		{
			Dictionary<string, MethodInfo> byName;
			if (!s_Methods.TryGetValue(type, out byName))
				s_Methods[type] = byName = new Dictionary<string, MethodInfo>();
			MethodInfo found;
			if (byName.TryGetValue(name, out found))
				return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1)
					{
						found = m;
						break;
					}
				}
			}
			byName[name] = found;
			return found;
		}

		internal static bool Call(MonoBehaviour mb, string message, object arg)
		{
			MethodInfo m = FindMethod(mb.GetType(), message);
			if (m == null)
				return false;
			try
			{
				object[] args = m.GetParameters().Length == 0 ? null : new object[] { arg };
				object result = m.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, args, null);
				IEnumerator routine = result as IEnumerator;
				if (routine != null)
					StartCoroutine(mb, routine);
			}
			catch (Exception e)
			{
				Debug.Exception(e);
			}
			return true;
		}

		internal static void SendMessage(GameObject go, string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			if (!go.m_Destroyed && go.activeInHierarchy)
			{
				foreach (Component c in go.m_Components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if ((object)mb != null && !mb.m_Destroyed && Call(mb, methodName, value))
						received = true;
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		// UnitySendMessage from the Java side: queued, and sent at the next frame's start to the object
		// of that name found then.
		internal static void UnitySendMessage(string objectName, string methodName, string message)
		{
			s_JavaMessages.Add(new[] { objectName, methodName, message });
		}

		static void SendJavaMessages()
		{
			string[][] queue = s_JavaMessages.ToArray();
			s_JavaMessages.Clear();
			foreach (string[] m in queue)
			{
				GameObject go = FindGameObject(m[0]);
				if ((object)go == null)
					Debug.Log("SendMessage: object " + m[0] + " not found!");
				else
					SendMessage(go, m[1], m[2], SendMessageOptions.DontRequireReceiver);
			}
		}

		static void CallAll(string message, bool startedOnly, object arg)
		{
			foreach (MonoBehaviour mb in s_Behaviours.ToArray())
			{
				if (mb.m_Destroyed || !mb.m_Awoken || (startedOnly && (!mb.m_Started || !mb.m_Enabled)))
					continue;
				if (FindMethod(mb.GetType(), message) == null || !mb.gameObject.activeInHierarchy)
					continue;
				Call(mb, message, arg);
			}
		}
		#endregion

		#region Activation
		internal static void Awaken(MonoBehaviour mb)
		{
			if (mb.m_Awoken || mb.m_Destroyed)
				return;
			mb.m_Awoken = true;
			Call(mb, "Awake", null);
			if (!mb.m_Destroyed && mb.m_Enabled && mb.gameObject.activeInHierarchy)
				Call(mb, "OnEnable", null);
		}

		// The GameObject (active in the hierarchy now) and its active children wake up / are enabled.
		internal static void Activate(GameObject go)
		{
			foreach (Component c in go.m_Components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if ((object)mb == null || mb.m_Destroyed || !go.activeInHierarchy)
					continue;
				if (!mb.m_Awoken)
					Awaken(mb);
				else if (mb.m_Enabled)
					Call(mb, "OnEnable", null);
			}
			foreach (Transform child in go.transform.m_Children.ToArray())
				if (child.gameObject.m_ActiveSelf)
					Activate(child.gameObject);
		}

		// The GameObject (just left the active hierarchy) and its active children are disabled; their
		// coroutines stop.
		static void Deactivate(GameObject go)
		{
			foreach (Component c in go.m_Components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if ((object)mb == null || mb.m_Destroyed)
					continue;
				StopCoroutines(mb);
				if (mb.m_Awoken && mb.m_Enabled)
					Call(mb, "OnDisable", null);
			}
			foreach (Transform child in go.transform.m_Children.ToArray())
				if (child.gameObject.m_ActiveSelf)
					Deactivate(child.gameObject);
		}

		internal static void ActivationChanged(GameObject go, bool was, bool now)
		{
			if (was == now || go.m_Destroyed)
				return;
			if (now)
				Activate(go);
			else
				Deactivate(go);
		}

		internal static void EnabledChanged(MonoBehaviour mb)
		{
			if (mb.m_Destroyed || !mb.m_Awoken || !mb.gameObject.activeInHierarchy)
				return;
			Call(mb, mb.m_Enabled ? "OnEnable" : "OnDisable", null);
		}

		static void StartPass()
		{
			if (s_StartPending.Count == 0)
				return;
			foreach (MonoBehaviour mb in s_StartPending.ToArray())
			{
				if (mb.m_Destroyed || mb.m_Started)
				{
					s_StartPending.Remove(mb);
					continue;
				}
				if (!mb.m_Awoken || !mb.m_Enabled || !mb.gameObject.activeInHierarchy)
					continue;
				mb.m_Started = true;
				s_StartPending.Remove(mb);
				Call(mb, "Start", null);
			}
		}
		#endregion

		#region Destroy
		internal static void QueueDestroy(Object obj)
		{
			if ((object)obj != null && !obj.m_Destroyed && !s_DestroyQueue.Contains(obj))
				s_DestroyQueue.Add(obj);
		}

		internal static void DestroyNow(Object obj)
		{
			if ((object)obj == null || obj.m_Destroyed)
				return;
			GameObject go = obj as GameObject;
			if ((object)go != null)
			{
				if (go.activeInHierarchy)
					Deactivate(go);
				Transform t = go.transform;
				if ((object)t.m_Parent != null)
				{
					t.m_Parent.m_Children.Remove(t);
					t.m_Parent = null;
				}
				DestroyTree(go);
				return;
			}
			if (obj is Transform)
			{
				Debug.LogError("Destroying the transform component is not allowed.");
				return;
			}
			Component c = obj as Component;
			if ((object)c != null)
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if ((object)mb != null)
				{
					StopCoroutines(mb);
					if (mb.m_Awoken && mb.m_Enabled && mb.gameObject.activeInHierarchy)
						Call(mb, "OnDisable", null);
					if (mb.m_Awoken)
						Call(mb, "OnDestroy", null);
				}
				c.m_Destroyed = true;
				c.gameObject.m_Components.Remove(c);
				return;
			}
			obj.m_Destroyed = true;
		}

		static void DestroyTree(GameObject go)
		{
			foreach (Component c in go.m_Components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if ((object)mb != null)
				{
					StopCoroutines(mb);
					if (mb.m_Awoken && !mb.m_Destroyed)
						Call(mb, "OnDestroy", null);
				}
				c.m_Destroyed = true;
			}
			go.m_Destroyed = true;
			foreach (Transform child in go.transform.m_Children.ToArray())
				DestroyTree(child.gameObject);
		}

		static void ProcessDestroyQueue()
		{
			while (s_DestroyQueue.Count > 0)
			{
				Object[] queue = s_DestroyQueue.ToArray();
				s_DestroyQueue.Clear();
				foreach (Object obj in queue)
					DestroyNow(obj);
			}
		}
		#endregion

		#region Coroutines and Invoke
		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
		{
			if (routine == null)
			{
				Debug.LogError("StartCoroutine: the routine is null.");
				return null;
			}
			if (mb.m_Destroyed || !mb.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine(mb, routine);
			s_Coroutines.Add(c);
			c.m_LastFrame = s_FrameCount;
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			while (true)
			{
				if (c.m_Stack.Count == 0)
				{
					c.m_Done = true;
					return;
				}
				IEnumerator top = c.m_Stack.Peek();
				bool moved;
				try
				{
					moved = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.Exception(e);
					c.m_Done = true;
					return;
				}
				if (!moved)
				{
					c.m_Stack.Pop();
					continue;
				}
				IEnumerator nested = top.Current as IEnumerator;
				if (nested != null)
				{
					c.m_Stack.Push(nested);
					continue;
				}
				Coroutine other = top.Current as Coroutine;
				if (other != null && other.m_Done)
					continue;
				c.m_WaitFor = top.Current;
				return;
			}
		}

		static bool IsReady(object waitFor)
		{
			if (waitFor == null)
				return true;
			WWW www = waitFor as WWW;
			if (www != null)
				return www.isDone;
			AsyncOperation op = waitFor as AsyncOperation;
			if (op != null)
				return op.isDone;
			Coroutine other = waitFor as Coroutine;
			if (other != null)
				return other.m_Done;
			return true;
		}

		static void RunCoroutines()
		{
			foreach (Coroutine c in s_Coroutines.ToArray())
			{
				if (c.m_Done || c.m_LastFrame == s_FrameCount)
					continue;
				if (c.m_Owner.m_Destroyed || !c.m_Owner.gameObject.activeInHierarchy)
				{
					c.m_Done = true;
					continue;
				}
				if (!IsReady(c.m_WaitFor))
					continue;
				c.m_LastFrame = s_FrameCount;
				Step(c);
				ResumeWaiters(c);
			}
			s_Coroutines.RemoveAll(c => c.m_Done);
		}

		// A coroutine waiting on one that just ended goes on in the same frame.
		static void ResumeWaiters(Coroutine ended)
		{
			if (!ended.m_Done)
				return;
			foreach (Coroutine w in s_Coroutines.ToArray())
			{
				if (w.m_Done || !ReferenceEquals(w.m_WaitFor, ended) || w.m_Owner.m_Destroyed || !w.m_Owner.gameObject.activeInHierarchy)
					continue;
				w.m_LastFrame = s_FrameCount;
				Step(w);
				ResumeWaiters(w);
			}
		}

		static void StopCoroutines(MonoBehaviour mb)
		{
			foreach (Coroutine c in s_Coroutines)
				if (ReferenceEquals(c.m_Owner, mb))
					c.m_Done = true;
		}

		internal static void AddInvoke(MonoBehaviour mb, string methodName, float time, float repeat)
		{
			InvokeEntry e = new InvokeEntry();
			e.m_Owner = mb;
			e.m_Name = methodName;
			e.m_Time = Time.time + time;
			e.m_Repeat = repeat;
			s_Invokes.Add(e);
		}

		internal static void CancelInvoke(MonoBehaviour mb, string methodName)
		{
			foreach (InvokeEntry e in s_Invokes)
				if (ReferenceEquals(e.m_Owner, mb) && (methodName == null || e.m_Name == methodName))
					e.m_Cancelled = true;
			s_Invokes.RemoveAll(e => e.m_Cancelled);
		}

		static void RunInvokes()
		{
			foreach (InvokeEntry e in s_Invokes.ToArray())
			{
				if (e.m_Cancelled)
					continue;
				if (e.m_Owner.m_Destroyed)
				{
					e.m_Cancelled = true;
					continue;
				}
				if (Time.time < e.m_Time)
					continue;
				if (e.m_Repeat > 0f)
					e.m_Time += e.m_Repeat;
				else
					e.m_Cancelled = true;
				MethodInfo m = FindMethod(e.m_Owner.GetType(), e.m_Name);
				if (m == null || m.GetParameters().Length != 0)
					Debug.LogError("Trying to Invoke method: " + e.m_Owner.GetType().Name + "." + e.m_Name + " couldn't be called.");
				else
					Call(e.m_Owner, e.m_Name, null);
			}
			s_Invokes.RemoveAll(e => e.m_Cancelled);
		}
		#endregion

		#region Levels
		internal static void QueueLevel(string name, bool additive)
		{
			s_LevelQueue.Add(new KeyValuePair<string, bool>(name, additive));
		}

		static void ProcessLevelQueue()
		{
			while (s_LevelQueue.Count > 0)
			{
				KeyValuePair<string, bool> level = s_LevelQueue[0];
				s_LevelQueue.RemoveAt(0);
				if (!level.Value)
				{
					foreach (GameObject go in s_GameObjects.ToArray())
						if (!go.m_Destroyed && (object)go.transform.m_Parent == null && !go.m_DontDestroyOnLoad)
							DestroyNow(go);
					Application.s_LoadedLevelName = level.Key;
				}
				if (Host.LevelLoader != null)
				{
					try
					{
						Host.LevelLoader(level.Key, level.Value);
					}
					catch (Exception e)
					{
						Debug.Exception(e);
					}
				}
			}
		}
		#endregion

		#region Frame
		internal static void RunFrame(float deltaTime)
		{
			s_FrameCount++;
			Time.s_DeltaTime = deltaTime;
			Time.s_Time += deltaTime;

			SendJavaMessages();
			StartPass();
			s_FixedAccumulator += deltaTime;
			// Unlike Unity, which limits the time one frame may catch up by Time.maximumDeltaTime,
			// this loop runs as many fixed steps as the accumulated time covers. For example, a
			// delta of 1 with a fixedDeltaTime of 0.02 runs 50 FixedUpdate passes in one frame.
			while (Time.fixedDeltaTime > 0f && s_FixedAccumulator >= Time.fixedDeltaTime)
			{
				s_FixedAccumulator -= Time.fixedDeltaTime;
				Time.s_DeltaTime = Time.fixedDeltaTime;
				CallAll("FixedUpdate", true, null);
				Rigidbody2D.Simulate(Time.fixedDeltaTime);
			}
			Time.s_DeltaTime = deltaTime;

			StartPass();
			CallAll("Update", true, null);
			RunInvokes();
			RunCoroutines();
			CallAll("LateUpdate", true, null);

			ProcessDestroyQueue();
			ProcessLevelQueue();

			s_GameObjects.RemoveAll(go => go.m_Destroyed);
			s_Behaviours.RemoveAll(mb => mb.m_Destroyed);
		}

		internal static void SendPause(bool paused)
		{
			CallAll("OnApplicationPause", false, paused);
		}

		internal static void SendQuit()
		{
			CallAll("OnApplicationQuit", false, null);
		}

		internal static void Reset()
		{
			foreach (GameObject go in s_GameObjects)
			{
				foreach (Component c in go.m_Components)
					c.m_Destroyed = true;
				go.m_Destroyed = true;
			}
			s_GameObjects.Clear();
			s_Behaviours.Clear();
			s_StartPending.Clear();
			s_Coroutines.Clear();
			s_Invokes.Clear();
			s_DestroyQueue.Clear();
			s_LevelQueue.Clear();
			s_JavaMessages.Clear();
			s_FixedAccumulator = 0f;
			s_FrameCount = 0;
			Rigidbody2D.Reset();
		}
		#endregion
	}
}
