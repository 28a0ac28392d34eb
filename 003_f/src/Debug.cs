/// <summary>
/// Acts as a logging facade: Log, LogWarning and DrawLine have empty bodies and do nothing, and
/// only the two LogError overloads forward to UnityEngine.Debug.LogError, so only errors reach
/// Unity's console.
/// </summary>
public class Debug
{
	public static void Log(string strDebug)
	{
	}

	public static void Log(string strDebug, UnityEngine.Object context)
	{
	}

	public static void LogWarning(string strDebug)
	{
	}

	public static void LogWarning(string strDebug, UnityEngine.Object context)
	{
	}

	public static void LogError(string strDebug)
	{
		UnityEngine.Debug.LogError(strDebug);
	}

	public static void LogError(string strDebug, UnityEngine.Object context)
	{
		UnityEngine.Debug.LogError(strDebug, context);
	}

	public static void DrawLine(UnityEngine.Vector3 start, UnityEngine.Vector3 end, UnityEngine.Color color)
	{
	}
}
