// Stand-in for the native web-view plugin component WebViewObject (global namespace). No page is
// shown: its calls do nothing and the browser never calls back.
using System;
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
	public void Init(Action<string> cb)
	{
	}

	public void SetMargins(int left, int top, int right, int bottom)
	{
	}

	public void LoadURL(string url)
	{
	}

	public void SetVisibility(bool v)
	{
	}

	public void OnUpdate()
	{
	}
}
