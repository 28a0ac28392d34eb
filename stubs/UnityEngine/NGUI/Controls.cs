// Stand-in for NGUI 3.x's controls and input (global namespace): UIProgressBar, UISlider, UIToggle,
// UIInput, UIScrollView, UIRoot and UICamera. They hold their values; nothing is touched or scrolled
// here, so a test that plays the player sends the messages NGUI would (OnClick, OnPress...) itself.
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
	float m_Value = 1f;
	UIWidget m_Foreground;

	public float value
	{
		get { return m_Value; }
		set { m_Value = Mathf.Clamp01(value); }
	}

	public UIWidget foregroundWidget { get { return m_Foreground; } set { m_Foreground = value; } }
}

public class UISlider : UIProgressBar
{
}

public class UIToggle : MonoBehaviour
{
	// The toggle whose change is being reported (NGUI sets it around its onChange calls).
	public static UIToggle current;

	bool m_Value;

	public bool value { get { return m_Value; } set { m_Value = value; } }
}

public class UIInput : MonoBehaviour
{
	string m_Value = string.Empty;

	public string value
	{
		get { return m_Value; }
		set { m_Value = value ?? string.Empty; }
	}

	public bool isSelected { get; set; }
}

public class UIScrollView : MonoBehaviour
{
	public void ResetPosition()
	{
	}

	// Nothing is dragged here, so the content never needs pulling back.
	public bool RestrictWithinBounds(bool instant)
	{
		return false;
	}

	public void UpdateScrollbars(bool recalculateBounds)
	{
	}
}

public class UIRoot : MonoBehaviour
{
	public int manualHeight = 720;
}

public class UICamera : MonoBehaviour
{
	public enum ClickNotification
	{
		None,
		Always,
		BasedOnDelta
	}

	public class MouseOrTouch
	{
		public ClickNotification clickNotification = ClickNotification.Always;
	}

	// The touch NGUI is reporting; the stand-in keeps one so a host-sent OnClick finds it.
	public static MouseOrTouch currentTouch = new MouseOrTouch();

	public static GameObject fallThrough;

	public static Vector2 lastTouchPosition = Vector2.zero;

	// The camera of the first active UICamera.
	public static Camera mainCamera
	{
		get
		{
			UICamera ui = Object.FindObjectOfType<UICamera>();
			return ui != null ? ui.GetComponent<Camera>() : null;
		}
	}

	internal static void Reset()
	{
		currentTouch = new MouseOrTouch();
		fallThrough = null;
		lastTouchPosition = Vector2.zero;
		UIToggle.current = null;
	}
}
