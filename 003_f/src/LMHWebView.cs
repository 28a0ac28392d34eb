/*
 * Shows a web page over the UI and reports how it closed. On Android and iPhone, it creates a
 * native WebViewObject and sets margins from the screen positions of the background sprite's
 * corners. A message from the page or a press of the back key destroys the view and calls the
 * stored callback: (message, false) for the page and (empty, true) for the back key.
 */
using UnityEngine;

public class LMHWebView : MonoBehaviour 
{
	public UIPanel m_UIPanel_WebView;
	public UISprite m_Sprite_WbeViewBG;
	public LMUIButtonScale m_LMUIButtonScale_WebViewBackButton;

	bool m_bShow;

	WebViewObject m_webViewObject;
	System.Action<string, bool> m_CallBack;

	void Awake()
	{
		// Hides the panel at start unless ShowWebView already ran.
		if (m_bShow == false)
		{
			m_UIPanel_WebView.gameObject.SetActive(false);
		}
	}

	public bool IsShowing()
	{
		return m_bShow;
	}

	/// <summary>
	/// Acts only while the back button is visible, that is, when ShowWebView was called with
	/// bShowBackKey true.
	/// </summary>
	public void OnBackButtonPressed()
	{
		if (m_LMUIButtonScale_WebViewBackButton.gameObject.activeSelf)
		{
			m_LMUIButtonScale_WebViewBackButton.OnClick();
		}
	}

	public void ShowWebView(string strUrl, bool bShowBackKey, System.Action<string, bool> callback)
	{
		m_CallBack = callback;

		m_bShow = true;
		m_UIPanel_WebView.gameObject.SetActive(true);
		m_LMUIButtonScale_WebViewBackButton.gameObject.SetActive(bShowBackKey);

		// Android 또는 iPhone인 경우 크기를 설정한다.
		if (Application.platform == RuntimePlatform.Android  || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			Vector3 LeftBottom = m_Sprite_WbeViewBG.transform.TransformPoint(new Vector3(-m_Sprite_WbeViewBG.width / 2, m_Sprite_WbeViewBG.height / 2, 0));
			Vector3 sLB = UICamera.mainCamera.WorldToScreenPoint(LeftBottom);
			Debug.Log("sLB:"+sLB.ToString());

			Vector3 RightTop = m_Sprite_WbeViewBG.transform.TransformPoint(new Vector3(m_Sprite_WbeViewBG.width / 2, -m_Sprite_WbeViewBG.height / 2, 0));
			Vector3 sRT = UICamera.mainCamera.WorldToScreenPoint(RightTop);
			Debug.Log("sRT:"+sRT.ToString());
			Debug.Log(string.Format("screenSize: w={0}, h={1}", Screen.width, Screen.height));

			// Adding 0.5 before the int cast rounds positive screen coordinates, so 10.6 becomes
			// 11.
			int top = (int)(sLB.x + 0.5f);
			int right = Screen.width - (int)(sRT.x + 0.5f);
			int bottom = Screen.height - (int)(sLB.y + 0.5f);
			int left = (int)(sRT.y + 0.5f);
			Debug.Log(string.Format("padding_LTRB {0}, {1}, {2}, {3}", top, right, bottom, left));

			m_webViewObject = (new GameObject("MyWebView")).AddComponent<WebViewObject>();
			m_webViewObject.Init(ShowWebView_CallFromBrowser);
			m_webViewObject.SetMargins(top, bottom, right, left);
			m_webViewObject.LoadURL(strUrl);
			m_webViewObject.SetVisibility(true);
		}
	}

	void ShowWebView_CallFromBrowser(string strMsg)
	{
		Debug.Log(string.Format("CallFromJS[{0}]", strMsg));
		destroyWebview();
		// The view is destroyed before the callback runs, so IsShowing already returns false
		// inside it.
		m_CallBack(strMsg, false);
	}

	void OnButtonClick(GameObject sender)
	{
		if (sender.name == "BackKey")
		{
			destroyWebview();
			m_CallBack(string.Empty, true);
		}
	}

	private void destroyWebview()
	{
		m_bShow = false;
		m_UIPanel_WebView.gameObject.SetActive(false);

		// On other platforms no WebViewObject was created, so there is nothing to destroy.
		if (Application.platform == RuntimePlatform.Android  || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			UnityEngine.Object.Destroy(m_webViewObject.gameObject);
			m_webViewObject = null;
		}
	}

	void Update()
	{
		// WebViewObject only exists on Android and iPhone while shown, so OnUpdate is forwarded
		// only then.
		if (m_webViewObject != null)
			m_webViewObject.OnUpdate();
	}

}
