// Stand-in for UnityEngine.MonoBehaviour and UnityEngine.Coroutine (Unity 4.x): the base of every
// script component; its messages (Awake, Start, Update...) are called by the frame loop
// (PlayerLoop.cs), its coroutines advance once per frame and Invoke calls a method by name later.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool m_Awoken;
		[NonSerialized] internal bool m_Started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return PlayerLoop.StartCoroutine(this, routine);
		}

		public void Invoke(string methodName, float time)
		{
			PlayerLoop.AddInvoke(this, methodName, time, -1f);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			PlayerLoop.AddInvoke(this, methodName, time, repeatRate);
		}

		public void CancelInvoke()
		{
			PlayerLoop.CancelInvoke(this, null);
		}

		public void CancelInvoke(string methodName)
		{
			PlayerLoop.CancelInvoke(this, methodName);
		}
	}

	// A running coroutine: a stack of iterators (a yielded IEnumerator runs nested) and what its top
	// waits for (null = the next frame, a WWW or AsyncOperation until done, another Coroutine until
	// it ends).
	public sealed class Coroutine
	{
		internal readonly MonoBehaviour m_Owner;
		internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
		internal object m_WaitFor;
		internal bool m_Done;
		internal int m_LastFrame = -1;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			m_Owner = owner;
			m_Stack.Push(routine);
		}
	}
}
