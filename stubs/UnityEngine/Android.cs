// Stand-in for Unity's Android bridge, UnityEngine.AndroidJavaObject and AndroidJavaClass. There is
// no Java side here: calls do nothing and reads give the type's default (for an object-typed static,
// a blank bridge object, whose calls do nothing in turn).
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		internal AndroidJavaObject()
		{
		}

		public void Call(string methodName, params object[] args)
		{
		}

		public T GetStatic<T>(string fieldName)
		{
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)new AndroidJavaObject();
			return default(T);
		}

		public void SetStatic<T>(string fieldName, T val)
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
		}
	}
}
