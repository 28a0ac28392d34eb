/*
 * Bridges Unity and an Android Java receiver for token login. GetInstance lazily creates a
 * GameObject carrying this component, and CallFunction invokes receiver methods by name. The
 * public handlers take string results back: tokens are stored and then either passed to the login
 * UI or sent to PANetwork for checking. Failures are parsed from JSON into ErrInfo.
 */
using UnityEngine;
using LitJson;

public class TencentLoginMessenger : MonoBehaviour
{
    private static GameObject m_container;
    private static TencentLoginMessenger m_instance = null;

    AndroidJavaObject m_javaObj;

    string m_strToken = string.Empty;
    public enum ErrorCode
    {
        Begin=0,
        OK=1,
        FAILED=2,
        End
    }
    public ErrorInfo ErrInfo = new ErrorInfo();

    public static TencentLoginMessenger GetInstance()
    {
        if (m_instance == null)
        {      
            m_container = new GameObject();
            m_container.name = "TencentLoginMessenger";
            m_instance = m_container.AddComponent(typeof(TencentLoginMessenger)) as TencentLoginMessenger;
        }

        return m_instance;
    }
    private void SetStrLoginInfo(string str)
    {
        m_strToken = str;
    }

    public string GetStrLoginInfo()
    {
        return m_strToken;
    }

    void Awake()
    {
        // The receiver is read once from a static field of the Java class and reused by every
        // CallFunction.
        AndroidJavaClass jc = new AndroidJavaClass("com.pa.Messenger.JniBridgeCallback");
        m_javaObj = jc.GetStatic<AndroidJavaObject>("receiver");
    }
    void Start()
    {

    }

    void Update()
    {

    }

    public void CallFunction(string funcName)
    {
        m_javaObj.Call(funcName);
    }

    public void CallFunction(string funcName, string str)
    {
        Debug.Log("MSDK string values : " + funcName + " / " + str);
        m_javaObj.Call(funcName, str);
    }

    /// <summary>
    /// If the game scene or its login UI is missing, the token is still stored but nothing else
    /// happens.
    /// </summary>
    public void OnTokenLoginSuccess(string strLoginInfo)
    {
        PAGlobalUI.Instance.HideLoadingIcon();
        
        SetStrLoginInfo(strLoginInfo);

        Debug.Log("Received token : " + GetStrLoginInfo());
        
        if (LMHSceneGame.Instance == null)
            return;

        if (LMHSceneGame.Instance.m_Login == null)
            return;

        LMHSceneGame.Instance.m_Login.OnTokenLoginClick(GetStrLoginInfo());
    }

    public void OnTokenLoginCheckSuccess(string strLoginInfo)
    {
        PAGlobalUI.Instance.HideLoadingIcon();

        SetStrLoginInfo(strLoginInfo);

        Debug.Log("Received token value for Login check : " + GetStrLoginInfo());

        // The stored token goes to PANetwork, and onTokenLoginFinished passes the result code and
        // error number to the login network.
        PANetwork.Instance.DoLoginToken( GetStrLoginInfo(), onTokenLoginFinished );
    }

    void onTokenLoginFinished(int resultCode, string strCapchaKey, string strErrorNo)
    {
        PANetwork.Instance.GetLoginNetwork().processLoginResult(resultCode, strErrorNo);
    }

    public void OnChangeToAccountMode()
    {
        Debug.Log("PALoginWithToken --> LmhSceneGame dataPaList");

        // Switches to account mode only when at least one account is stored; otherwise nothing
        // changes.
        if (PAGameDataManager.instance.GetAccountCount() > 0)
        {
            Debug.LogWarning("LMHSceneGaem.Instance.m_Login is null");
            LMHSceneGame.Instance.ChangeGameMode(LMHSceneGame.eGameMode.Account);
        }
    }

    public void OnLoginCheckFailed( string strFailedInfo )
    {
        Debug.Log("PALoginWithToken --> LmhSceneGame OnLoginCheckFailed !!");
        JsonData jsonData = JsonMapper.ToObject(strFailedInfo);

        string nErrorCode = string.Empty;
        string strCode = string.Empty;
        string strMsg = string.Empty;

        // Each element overwrites the three values, so only the last entry's msg_code, data_info
        // and data_desc are kept.
        for (int i = 0; i < jsonData.Count; ++i)
        {

            nErrorCode = jsonData[i]["msg_code"].ToString();
            strCode = jsonData[i]["data_info"].ToString();
            strMsg = jsonData[i]["data_desc"].ToString();
           
        }
        strMsg += "⇒C" + strCode + "⇒" + strMsg + "☆";

        // The code must be a numeric string for ToInt64; the built message is stored in ErrInfo
        // and passed on with result code 1.
        ErrInfo.Set(System.Convert.ToInt64(nErrorCode), strMsg);
        PANetwork.Instance.GetLoginNetwork().processLoginResult(1, strMsg);
    }

    public void OnQuit()
    {
        PAPersistent.Instance.QuitApplication();
    }
}
