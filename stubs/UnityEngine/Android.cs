// Stand-in for Unity's Android bridge, UnityEngine.AndroidJavaObject and AndroidJavaClass, and for
// the QQ sign-in behind it. There is no Java side here: the receiver object of
// com.pa.Messenger.JniBridgeCallback answers the two sign-in calls as the Java side does, by
// UnitySendMessage (on the next frame) to the object TencentLoginMessenger: "StartTencentLoginTrigger"
// with OnTokenLoginSuccess and "token" (for the stored account's openId) with OnTokenLoginCheckSuccess,
// each with the signed-in identity as PANetwork_Login.MakeLoginTokenPacket reads it, a JSON array of
// one entry: text (the token in Base64), id (the QQ id), code (the app id, 1) and openId; "token" for
// another openId than the signed-in one gets OnLoginCheckFailed (msg_code 1, data_info, data_desc,
// as TencentLoginMessenger reads them). The identity is the settings QQ_ID
// (default 20001) and QQ_OPENID (default qq-20001). Token rule, shared with the game server stand-in
// (GameServer.Login.cs): the token is the UTF-8 bytes of "qq:" followed by the QQ id.
// Every other call does nothing and reads give the type's default (for an object-typed static, a
// blank bridge object, whose calls do nothing in turn).
using System;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly string m_Name;

		internal AndroidJavaObject(string name)
		{
			m_Name = name;
		}

		public void Call(string methodName, params object[] args)
		{
			if (m_Name != "com.pa.Messenger.JniBridgeCallback.receiver")
				return;
			if (methodName == "StartTencentLoginTrigger")
				SignIn("OnTokenLoginSuccess");
			else if (methodName == "token" && (string)args[0] == OpenId())
				SignIn("OnTokenLoginCheckSuccess");
			else if (methodName == "token")
				PlayerLoop.UnitySendMessage("TencentLoginMessenger", "OnLoginCheckFailed", JsonSerializer.Serialize(new[] { new { msg_code = "1", data_info = (string)args[0], data_desc = "not the signed-in QQ account" } }));
		}

		static string OpenId()
		{
			return Environment.GetEnvironmentVariable("QQ_OPENID") ?? "qq-20001";
		}

		static void SignIn(string callback)
		{
			string qqId = Environment.GetEnvironmentVariable("QQ_ID") ?? "20001";
			string openId = OpenId();
			string token = Convert.ToBase64String(Encoding.UTF8.GetBytes("qq:" + qqId));
			PlayerLoop.UnitySendMessage("TencentLoginMessenger", callback, JsonSerializer.Serialize(new[] { new { text = token, id = qqId, code = "1", openId = openId } }));
		}

		public T GetStatic<T>(string fieldName)
		{
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)new AndroidJavaObject(m_Name + "." + fieldName);
			return default(T);
		}

		public void SetStatic<T>(string fieldName, T val)
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}
