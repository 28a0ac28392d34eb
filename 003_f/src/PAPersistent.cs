/*
 * Persistent singleton that holds the server and bundle configuration and drives scene changes.
 * Start loads the configs, sets up networking and picks the first scene. Callers then request
 * changes through SetNextSceneType. LateUpdate advances Update_SceneLoading one step per frame:
 * close the current scene and fade out, destroy it, then GotoState to load the next level, adding
 * the global UI for game scenes. After that it waits for OnStateLoaded to register the new
 * PAScene, initializes it, fades in and starts it. Escape presses are counted and handled one per
 * frame, and only while no scene change is in progress.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class PAPersistent : MonoBehaviour
{
	public static PAPersistent Instance = null;
	
	public bool m_SingleVersionForTest = false;
	public bool m_ServerModeAll = true;
	
	public Font m_Font;
			
	public string ClientVersion { get; private set; }
	public string SERVER_TYPE { get; private set; }
	
	public bool UseUpdateServer { get; private set; }
	public string UPDATE_SERVER_ADDR { get; private set; }
	public int UPDATE_SERVER_PORT { get; private set; }
	public uint UPDATE_COMPANY_ID { get; private set; }
	public string UPDATE_GAME_ID { get; private set; }
	public bool UPDATE_VERSION_CHECK_ENABLE { get; private set; }
	public int UPDATE_VERSION_CHECK_SEQUENCE { get; private set; }
	public string UPDATE_UpdateLogSrvAddr { get; private set; }
	
	public string CAPTCHA_URL { get; private set; }
	
	public string BANNER_URL { get; private set; }
	public string NOTICE_URL { get; private set; }
	
	/// <summary>
	/// The key is a server type. Only key 0 is added in the shown code, and the getters fall back
	/// to key 0 for unknown types.
	/// </summary>
	private Dictionary<int, stServerAddress> m_dictGameServerAddress = new Dictionary<int, stServerAddress>();
	public struct stServerAddress
	{
		public string m_strAddr;
		public int m_nPort;
		
		public stServerAddress(string strAddr, int nPort)
		{
			m_strAddr = strAddr;
			m_nPort = nPort;
		}
	}
	
	/// <summary>
	/// The getters and the global UI checks compare these values by order. Every value from
	/// v2Scene100_Game onward counts as a game scene that needs the global UI.
	/// </summary>
	public enum eGameSceneType
	{
		None,
		v2Scene000_Persistent,
		v2Scene010_Update,
		v2Scene050_GlobalUI,
		v2Scene060_Managers,
		v2Scene100_Game
	}
	public eGameSceneType CurrentSceneType { get; private set; }
	/// <summary>
	/// None means no scene change is pending. The None loading state polls this every frame.
	/// </summary>
	eGameSceneType NextSceneType { get; set; }
	public eGameSceneType PrevSceneType { get; private set; }
	
	public enum eLoadingState
	{
		None,
		WaitSceneClosing,
		SceneClosed,		
		WaitSceneLoading,
		WaitSceneInitializing,
		WaitSceneOpening,
		LoadComplete
	}
	eLoadingState m_LoadingState;
	
	public bool GradeShowFinished { get; set; }
	
	PAScene m_CurrentScene = null;
	
	/// <summary>
	/// LateUpdate increments this count, and the idle loading state consumes one press per frame.
	/// </summary>
	int m_nBackbuttonPressedCount = 0;
	
	
	void Awake()
	{
		// Other classes reach this object through Instance. A second instance would overwrite it.
		Instance = this;
		
		Application.targetFrameRate = 60;
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		GradeShowFinished = false;
	}
	void Start()
	{
		InitializeBundleConfig();
		
		InitializeServerConfig();
		
		InitializeNetwork();		
		
		// Starting in the persistent scene leads to the update scene. Starting in the global UI
		// scene jumps to the game scene.
		if (GetSceneTypeBySceneName(Application.loadedLevelName) == eGameSceneType.v2Scene000_Persistent)
		{			
			GotoState(eGameSceneType.v2Scene010_Update);	
		}
		else if (GetSceneTypeBySceneName(Application.loadedLevelName) == eGameSceneType.v2Scene050_GlobalUI)
		{
			GotoState(eGameSceneType.v2Scene100_Game);
		}
		else
		{
			// When the game launches directly in some other scene, that scene is already loaded.
			// It is kept as current, with an unknown name treated as the game scene, and only the
			// global UI is loaded before waiting for the scene to register.
			CurrentSceneType = GetSceneTypeBySceneName(Application.loadedLevelName);
			if (CurrentSceneType == eGameSceneType.None)
			{
				CurrentSceneType = eGameSceneType.v2Scene100_Game;
			}
			
			m_LoadingState = eLoadingState.WaitSceneLoading;						
			LoadGlobalUI();
		}
		
		NextSceneType = eGameSceneType.None;
		PrevSceneType = eGameSceneType.None;
	}
	public static string GetSceneNameBySceneType(eGameSceneType sceneType)
	{
		switch (sceneType)
		{
		case eGameSceneType.v2Scene000_Persistent:
			return "v2Scene000_Persistent";
		case eGameSceneType.v2Scene010_Update:
			return "v2Scene010_Update";
		}
		return sceneType.ToString();
	}
	public static eGameSceneType GetSceneTypeBySceneName(string strSceneName)
	{
		// These two names match by prefix, so any suffix after them still maps to the base type.
		// Other names must parse as an enum member name, and failures return None.
		if (strSceneName.StartsWith("v2Scene000_Persistent"))
		{
			return eGameSceneType.v2Scene000_Persistent;
		}
		else if (strSceneName.StartsWith("v2Scene010_Update"))
		{
			return eGameSceneType.v2Scene010_Update;
		}
		
		try
		{
			return (eGameSceneType)Enum.Parse(typeof(eGameSceneType), strSceneName);			
		}
		catch (ArgumentException)
		{
			return eGameSceneType.None;
		}
	}
	
	void InitializeBundleConfig()
	{
		m_dictBundleConfig = new Dictionary<string, string>();
		
		ByteReader reader;
		reader = new ByteReader(m_TextAsset_BundleConfig);
		Dictionary<string, string> dictBundle = reader.ReadDictionary();
		foreach (KeyValuePair<string, string> kp in dictBundle)
		{
			// Only the first comma-separated field of each value is kept. Keys are lowercased, so
			// two keys that differ only by case make Add throw.
			string[] fileInfo = kp.Value.Split(new char[] {','});
			m_dictBundleConfig.Add(kp.Key.ToLower(), fileInfo[0]);
		}
		dictBundle.Clear();
	}
	
	void InitializeServerConfig()
	{
		ClientVersion = PAVersion.version;
		
		// This must run before anything reads the server getters, because it fills key 0 of the
		// address dictionary.
		InitializeServerConfig_Chn();
		UseUpdateServer = true;
	}
	void InitializeServerConfig_Chn()
	{
		// A non-numeric GAME_SERVER_PORT makes int.Parse throw during Start.
		SERVER_TYPE = "CN";
		
		// GAME_SERVER_ADDR / GAME_SERVER_PORT point the game server elsewhere (e.g. the stand-in on 127.0.0.1).
		m_dictGameServerAddress.Add(0, new stServerAddress(Environment.GetEnvironmentVariable("GAME_SERVER_ADDR") ?? "203.0.113.10", int.Parse(Environment.GetEnvironmentVariable("GAME_SERVER_PORT") ?? "3041")));

		UPDATE_SERVER_ADDR = "203.0.113.10";  
		UPDATE_SERVER_PORT = 27500;           
		UPDATE_COMPANY_ID = 0;                
		UPDATE_GAME_ID = "GAME_ID_PLACEHOLDER";          
		UPDATE_VERSION_CHECK_ENABLE = true;    
		UPDATE_VERSION_CHECK_SEQUENCE = 4;     
		UPDATE_UpdateLogSrvAddr = "updatelog.example"; 
		
		CAPTCHA_URL = string.Empty;
		BANNER_URL = string.Empty;
		// The notice URL is empty here, so PANotice requests an empty URL unless the value is
		// changed.
		NOTICE_URL = string.Empty;
	}
	void InitializeNetwork()
	{
		LMNetworkManager.instance.SetNetworkReceiver(new PANetwork());
		
		PAGCM.Instance.StartGCM();
	}	
	
	public string GetGameServerAddr(int nServerType)
	{
		if (m_dictGameServerAddress.ContainsKey(nServerType))
		{
			return m_dictGameServerAddress[nServerType].m_strAddr;
		}
		// This throws KeyNotFoundException if key 0 was never added.
		return m_dictGameServerAddress[0].m_strAddr;
	}
	public int GetGameServerPort(int nServerType)
	{
		if (m_dictGameServerAddress.ContainsKey(nServerType))
		{
			return m_dictGameServerAddress[nServerType].m_nPort;
		}
		return m_dictGameServerAddress[0].m_nPort;
	}
	
	public static int GetVersionCode(string strVersion)
	{
		int nResult = 0;
		
		string[] strSplit = strVersion.Split(new char[] {'.'});
		int[] nSplitInt = new int[4];
		if (strSplit.Length == 3 || strSplit.Length == 4)
		{
			if (System.Int32.TryParse(strSplit[0], out nSplitInt[0]))
			{
				if (System.Int32.TryParse(strSplit[1], out nSplitInt[1]))
				{
					if (System.Int32.TryParse(strSplit[2], out nSplitInt[2]))
					{
						if (strSplit.Length == 3 || System.Int32.TryParse(strSplit[3], out nSplitInt[3]))
						{
							nResult = nSplitInt[0] * 1000000 + nSplitInt[1] * 10000 + nSplitInt[2] * 100 + nSplitInt[3];
						}
					}
				}
			}
		}
		return nResult;
	}	
	
	public void SetNextSceneType( eGameSceneType nextSceneType )
	{
		// The request only records the target. Update_SceneLoading picks it up once the loading
		// state is back to None.
		GC.Collect();
		
		NextSceneType = nextSceneType;
	}
	
	void LateUpdate()
	{
		// On a frame when Escape goes down, scene loading, the network tick, server time and the
		// scheduler all skip that frame.
		if (Input.GetKeyDown(KeyCode.Escape) == true)
		{
			m_nBackbuttonPressedCount++;
			return;
		}		
		
		Update_SceneLoading();
		PANetwork.Instance.OnMyTick();
		PAGameDataManager.instance.CalcCurrentServerTime();
		LMHEventScheduler.GetInstance().Scheduling();
	}
	
	public void QuitApplication()
	{
		Application.Quit();
	}
	
	void OnBackButtonPressed()
	{
		if (PAGlobalUI.Instance != null)
		{
			// Back presses are dropped while the network indicator is showing or a scene change is
			// pending.
			if (PAGlobalUI.Instance.IsShowingNetworkIndicator())
			{
				return;
			}
		}
		
		if (NextSceneType == eGameSceneType.None)
		{
			if (PAGlobalUI.Instance != null)
			{				
				PAGlobalUI.Instance.OnBackButtonPressed();
			}
			else
			{
				// Without the global UI, back shows the quit dialog in the update scene and quits
				// immediately elsewhere.
				if (CurrentSceneType == eGameSceneType.v2Scene010_Update)
				{
					PASceneUpdate.Instance.ShowMessageBox_Quit();
				}
				else
				{					
					QuitApplication();				
				}
			}
		}
	}
	
	void Update_SceneLoading()
	{
		switch (m_LoadingState)
		{
		case eLoadingState.None:
			if (NextSceneType != eGameSceneType.None)
			{
				// When no scene is registered, this goes straight to waiting, which passes through
				// without closing or fading anything.
				if (m_CurrentScene != null)
				{
					m_CurrentScene.PACloseScene();
					if (PAGlobalUI.Instance != null)
					{
						PAGlobalUI.Instance.CloseAllMessageBox();
						PAGlobalUI.Instance.FadeOut(null, true);
					}
				}
				m_LoadingState = eLoadingState.WaitSceneClosing;
			}
			else
			{
				if (m_nBackbuttonPressedCount > 0)
				{
					m_nBackbuttonPressedCount--;
					OnBackButtonPressed();
				}
			}
			break;
		case eLoadingState.WaitSceneClosing:
			if (PAGlobalUI.Instance != null)
			{
				// Waits for the fade-out to finish before it checks whether the scene has closed.
				if (PAGlobalUI.Instance.IsInFadeMode() == true)
				{
					break;
				}
			}
			
			if (m_CurrentScene != null)
			{
				if (m_CurrentScene.IsSceneClosed())
				{
					m_CurrentScene.PADestroyAllResources();
					DestroyImmediate(m_CurrentScene);				
					m_CurrentScene = null;
				}
				else
				{					
					break;
				}
			}
			m_LoadingState = eLoadingState.SceneClosed;
			break;
			
		case eLoadingState.SceneClosed:
			// GotoState sets WaitSceneLoading, so the pending request must be cleared here to
			// avoid triggering again.
			GotoState(NextSceneType);
			NextSceneType = eGameSceneType.None;
			break;
		case eLoadingState.WaitSceneLoading:
			if (CheckGlobalUILoaded())
			{
				// The state stays here until the newly loaded scene calls OnStateLoaded to set
				// m_CurrentScene.
				if (m_CurrentScene != null)
				{
					m_CurrentScene.PAInitializeScene();
					m_LoadingState = eLoadingState.WaitSceneInitializing;
				}
			}
			break;
		case eLoadingState.WaitSceneInitializing:
			if (m_CurrentScene != null)
			{
				if (m_CurrentScene.IsInitialized())
				{
					m_LoadingState = eLoadingState.WaitSceneOpening;
					if (PAGlobalUI.Instance != null)
					{
						PAGlobalUI.Instance.FadeIn(null);
					}
					if (PAGlobalUI.Instance != null)
					{
						PAGlobalUI.Instance.OnStartNewScene();
					}
				}
				else if (NextSceneType != eGameSceneType.None)
				{
					m_CurrentScene.PACloseSceneForce();
					m_CurrentScene = null;
					GotoState(NextSceneType);
					NextSceneType = eGameSceneType.None;
				}
			}
			break;
		case eLoadingState.WaitSceneOpening:
			if (PAGlobalUI.Instance != null)
			{
				if (PAGlobalUI.Instance.IsInFadeMode() == true)
				{
					break;
				}
			}
			
			m_LoadingState = eLoadingState.LoadComplete;
			break;
		case eLoadingState.LoadComplete:
			Debug.Log(m_CurrentScene.ToString() + " opening complete. next=" + NextSceneType.ToString());
			
			if (m_CurrentScene != null)
			{
				// Returning to None re-enables handling of new requests and of queued back
				// presses.
				m_CurrentScene.PAStartScene();
				m_LoadingState = eLoadingState.None;
			}
			break;
		}
	}
	public void OnStateLoaded(PAScene state)
	{
		m_CurrentScene = state;
	}
	
	void GotoState(eGameSceneType nextSceneType)
	{
		PrevSceneType = CurrentSceneType;
		CurrentSceneType = nextSceneType;
		
		// Set before loading, so the next frame waits for the scene to register.
		m_LoadingState = eLoadingState.WaitSceneLoading;
		
		GC.Collect();
		
		LoadGlobalUI();
		PALoadLevel(CurrentSceneType);
	}
	
	public void SetNextSceneTypeToPrevScene()
	{
		
	}
	
	
	void LoadGlobalUI()
	{
		// The global UI is loaded additively only for game scenes and only if no PAGlobalUI
		// instance exists yet.
		if (CurrentSceneType >= eGameSceneType.v2Scene100_Game)
		{
			if (PAGlobalUI.Instance == null)
			{
				PALoadLevelAdditive(eGameSceneType.v2Scene050_GlobalUI);
			}
		}
	}
	bool CheckGlobalUILoaded()
	{
		// Scenes before the game scene never need the global UI, so they count as ready at once.
		if (CurrentSceneType < eGameSceneType.v2Scene100_Game)
		{
			return true;
		}
		if (PAGlobalUI.Instance != null)
		{
			return true;
		}
		return false;
	}
	
	public static void PALoadLevel(PAPersistent.eGameSceneType sceneType)
	{
		LMHAssetBundleManager.Instance.RequestLoadLevel(PAPersistent.GetSceneNameBySceneType(sceneType));
	}
	public static void PALoadLevelAdditive(PAPersistent.eGameSceneType sceneType)
	{
		LMHAssetBundleManager.Instance.RequestLoadLevelAdditive(PAPersistent.GetSceneNameBySceneType(sceneType));
	}
	public static void PALoadLevelAdditive_byString(string strSceneFilename)
	{
		LMHAssetBundleManager.Instance.RequestLoadLevelAdditive(strSceneFilename);
	}
	
	public Material m_Material_Additive;
	public Material m_Material_AdditiveCutoffAlpha;
	public Material m_Material_Multiply;
	public Material m_Material_Outline;
	public Material m_Material_Screen;
	public Material m_Material_Premultiplied;
	
	public TextAsset m_TextAsset_BundleConfig;
	public Dictionary<string, string> m_dictBundleConfig;
}
