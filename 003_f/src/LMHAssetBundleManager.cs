/*
 * Loads encrypted asset bundles from the persistent data folder through a queue and hands them to
 * callbacks, with reference counting. Callers queue work with RequestLoadAssetBundle or the
 * level-load methods. Update starts one pending request at a time in a coroutine, which reads the
 * file, decrypts its front block, builds the bundle in memory and moves the request to the
 * completed list. On a later Update, each completed request builds its sprite dictionary and calls
 * every waiting callback, adding one reference per callback. DeleteAssetBundle drops one reference
 * and unloads the bundle at zero. The first request also queues the shared UI atlas and
 * localization bundles ahead of itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using f;


public class LMHAssetBundleManager : MonoBehaviour
{
	/// <summary>
	/// Resource requests go through loadAssetBundle; every other value goes through
	/// loadSceneBundle.
	/// </summary>
	public enum eAssetBundleLoadType
	{
		Resource     	= 0,
		LevelAsync		= 1,
		LevelAdditiveAsync	= 2,
		LevelAdditive   = 3,
	}

	/// <summary>
	/// On failure the bundle argument is null and the file name is empty; nUserKey is passed back
	/// unchanged.
	/// </summary>
	public delegate void OnLoadAssetBundleDelegate(bool bSuccess, LMHAssetBundleData loadedAssetBundle, string strFileName, int nUserKey);

	/// <summary>
	/// RequestLoadAssetBundle keeps at most one entry per file name in each list, gathering every
	/// callback for that file, so one read can serve many callers.
	/// </summary>
	public class cRequestLoadAssetBundle
	{
		public class cDelegateData
		{
			public OnLoadAssetBundleDelegate 	m_delegate 	= null;
			public int						m_nUserKey	= 0;
		};
		
		public string m_strFileName	= string.Empty;
		public eAssetBundleLoadType m_LoadType = eAssetBundleLoadType.Resource;
		public List<cDelegateData> 	m_listDelegates	= new List<cDelegateData>();
	}

	string m_strAssetBundleURL;
	/// <summary>
	/// While this is non-null, Update starts no other load, so loads run strictly one after
	/// another.
	/// </summary>
	cRequestLoadAssetBundle m_currentPendingRequestLoad = null;
	/// <summary>
	/// Set on first use so the shared dependency bundles are queued only once for the manager's
	/// lifetime.
	/// </summary>
	bool m_bAssetBundleLoaded_UIAtalas = false;
	/// <summary>
	/// A key's presence means the load succeeded; Update uses this to tell success from failure for
	/// a completed request.
	/// </summary>
	Dictionary<string, LMHAssetBundleData> m_dictLoadedAssetBundles = new Dictionary<string, LMHAssetBundleData>();
	List<cRequestLoadAssetBundle> m_listRequestLoad_Pending	= new List<cRequestLoadAssetBundle>();
	List<cRequestLoadAssetBundle> m_listRequestLoad_Completed	= new List<cRequestLoadAssetBundle>();
	string m_strFileExtension = "_l.d";

	/// <summary>
	/// Localization sprites merged by name from the localization bundle; the first sprite with a
	/// name wins.
	/// </summary>
	Dictionary<string, Sprite> m_dictLocalizationSprites = new Dictionary<string, Sprite>();
	
	//>. 번들파일의 맨 앞 1024바이트를 암호화했으므로, 복호화를 위한 키
	byte[] m_mainKey = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
	
	//>. 번들파일의 맨 앞 1024바이트를 복호화하기 위해
	public byte[] m_FrontBundleBytes = new byte[1032];
	
	private static LMHAssetBundleManager m_instance = null;
	/// <summary>
	/// Creates a hidden manager object on first access, so callers never need one in the scene.
	/// </summary>
	public static LMHAssetBundleManager Instance 
	{
		get 
		{
			if(m_instance == null)
			{
				GameObject bundleManagerObject = new GameObject("_AssetBundleManager");
				m_instance = bundleManagerObject.AddComponent<LMHAssetBundleManager>();
				// Kept across scene loads so the queues and loaded bundles survive level changes.
				DontDestroyOnLoad(m_instance);
			}
			return m_instance;
		}
	}

	private void Awake()
	{
		m_strAssetBundleURL = Application.persistentDataPath +  "/AssetBundle/";
		m_strFileExtension = "_l.d";
	}

	public void ShowDebugLog()
	{
		Debug.Log(string.Format("ShowDebugLog():{0}", m_dictLoadedAssetBundles.Count));
		
		foreach(KeyValuePair<string, LMHAssetBundleData> data in m_dictLoadedAssetBundles)
		{
			Debug.Log(string.Format("[{0}]{1}", data.Key, data.Value.m_nRefCount));
		}		
	}
	
	/// <summary>
	/// Releases one reference taken by a successful callback; unknown names are ignored. With a
	/// count of 2, one call leaves 1 and the bundle stays; the next call reaches 0, unloads it with
	/// its objects and removes the entry.
	/// </summary>
	public void DeleteAssetBundle(string strFileName)
	{
		if(m_dictLoadedAssetBundles.ContainsKey(strFileName))
		{
			m_dictLoadedAssetBundles[strFileName].m_nRefCount--;
			
			if(m_dictLoadedAssetBundles[strFileName].m_nRefCount <= 0)
			{
				m_dictLoadedAssetBundles[strFileName].Unload();
				m_dictLoadedAssetBundles.Remove(strFileName);
			}
		}
	}
	
	/// <summary>
	/// Adds references without a callback, for callers that spread one loaded bundle over several
	/// owners; unknown names are ignored.
	/// </summary>
	public void AddAssetBundleRefCount(string strFileName, int nAddCount)
	{
		if(m_dictLoadedAssetBundles.ContainsKey(strFileName))
		{
			m_dictLoadedAssetBundles[strFileName].m_nRefCount += nAddCount;
		}
	}
	
	public void RequestLoadAssetBundle(string strFilename,  OnLoadAssetBundleDelegate onLoadAssetBundleDelegate, int nUserKey)
	{
		string strFilenameKey = strFilename;
		
		cRequestLoadAssetBundle requestLoad;

		// Runs before this request is added, so the dependency requests end up earlier in the
		// pending list.
		checkDependencies();
		
		// 완료됐나?
		if(m_dictLoadedAssetBundles.ContainsKey(strFilenameKey))
		{
			// Already loaded: the request goes to the completed list and is answered on the next
			// Update without reading the file again.
			requestLoad = m_listRequestLoad_Completed.Find(obj => strFilenameKey == obj.m_strFileName);
			if(requestLoad == null)
			{
				requestLoad = new cRequestLoadAssetBundle();
				requestLoad.m_strFileName	= strFilenameKey;
				requestLoad.m_LoadType 		= eAssetBundleLoadType.Resource;
				m_listRequestLoad_Completed.Add(requestLoad);	
			}		
		}
		//아직 대기중일때
		else
		{
			// Not loaded yet: an existing pending entry is reused, so two requests made before the
			// load finishes cause one read and two callbacks.
			requestLoad = m_listRequestLoad_Pending.Find(obj => strFilenameKey == obj.m_strFileName);
			if(requestLoad == null)
			{
				requestLoad = new cRequestLoadAssetBundle();
				requestLoad.m_strFileName	= strFilenameKey;
				requestLoad.m_LoadType 		= eAssetBundleLoadType.Resource;
				m_listRequestLoad_Pending.Add(requestLoad);	
			}
		}
		
		// Callbacks are stored in arrival order and are called in that order.
		cRequestLoadAssetBundle.cDelegateData du = new cRequestLoadAssetBundle.cDelegateData();
		du.m_delegate	= onLoadAssetBundleDelegate;
		du.m_nUserKey	= nUserKey;		
		requestLoad.m_listDelegates.Add(du);		
	}
	
	
	
	// Update is called once per frame
	void Update () 
	{
		//>. LoadComplete 목록 처리
		if(m_listRequestLoad_Completed.Count > 0)
		{
			// A callback that asks for a loaded bundle again adds to a new list, answered next frame.
			List<cRequestLoadAssetBundle> listCompleted = m_listRequestLoad_Completed;
			m_listRequestLoad_Completed = new List<cRequestLoadAssetBundle>();
			foreach(cRequestLoadAssetBundle requestCompleted in listCompleted)
			{
				// 로드됐나?
				if(m_dictLoadedAssetBundles.ContainsKey(requestCompleted.m_strFileName))
				{
					m_dictLoadedAssetBundles[requestCompleted.m_strFileName].MakeSpriteObjectsDictionary();
					
					foreach(cRequestLoadAssetBundle.cDelegateData dataFind in requestCompleted.m_listDelegates)
					{
						// The reference is added before the callback runs, so a callback that
						// releases at once still sees a count of at least one.
						m_dictLoadedAssetBundles[requestCompleted.m_strFileName].m_nRefCount++;
						dataFind.m_delegate(true, m_dictLoadedAssetBundles[requestCompleted.m_strFileName], requestCompleted.m_strFileName, dataFind.m_nUserKey);
					}					
				}
				
				//>. 실패
				else
				{
					foreach(cRequestLoadAssetBundle.cDelegateData dataFind in requestCompleted.m_listDelegates)
					{
						// Reaches here only through loadFailed, which completes the request
						// without adding it to the loaded dictionary.
						dataFind.m_delegate(false, null, string.Empty, dataFind.m_nUserKey);
					}
				}
				
				requestCompleted.m_listDelegates.Clear();
			}
		}
		
		//>. 로딩 대기중인지
		if(m_currentPendingRequestLoad != null)
		{
		}
		//>. 대기 목록
		else
		{
			if(m_listRequestLoad_Pending.Count > 0)
			{
				// Takes the oldest pending request. It stays in the pending list until
				// loadComplete, so requests for the same file made during the load join this entry
				// and are served with it.
				m_currentPendingRequestLoad = m_listRequestLoad_Pending[0];
				if(m_currentPendingRequestLoad.m_LoadType == eAssetBundleLoadType.Resource)
				{
					StartCoroutine(loadAssetBundle());
				}
				else
				{
					StartCoroutine(loadSceneBundle());
				}
				
			}
		}
	}
	
	/// <summary>
	/// Used for both success and failure; Update tells them apart by whether the file name is in
	/// the loaded dictionary.
	/// </summary>
	void loadComplete()
	{
		m_listRequestLoad_Pending.Remove(m_currentPendingRequestLoad);
		m_listRequestLoad_Completed.Add(m_currentPendingRequestLoad);
		m_currentPendingRequestLoad = null;
	}
	
	void loadFailed()
	{
		loadComplete();
	}
	
	/// <summary>
	/// Registers the bundle with a count of 0; references come only from callbacks served in
	/// Update. Dictionary.Add throws if the name is already registered.
	/// </summary>
	void loadSucceeded(AssetBundle loadedAssetBundle)
	{
		LMHAssetBundleData newLoadedAssetBundle =  new LMHAssetBundleData();
		
		{
			newLoadedAssetBundle.m_strFilename = m_currentPendingRequestLoad.m_strFileName;
			newLoadedAssetBundle.m_nRefCount = 0;
			newLoadedAssetBundle.m_AssetBundle = loadedAssetBundle;
			m_dictLoadedAssetBundles.Add(m_currentPendingRequestLoad.m_strFileName, newLoadedAssetBundle);
		}
		
		loadComplete();
	}

	byte[] decryptBundle(byte[] fileData)
	{
		byte[] retData = StoreHelper.Decrypt(fileData, m_mainKey);
		return retData;
	}
	
	/// <summary>
	/// Logs the error and shows a quit message box through the global UI if it exists, otherwise
	/// through the update scene.
	/// </summary>
	void logLoadError(string strError)
	{
		Debug.LogError(strError);
		if(PAGlobalUI.Instance != null)
			PAGlobalUI.Instance.ShowQuitMessageBox(strError);
		else if(PASceneUpdate.Instance != null)
			PASceneUpdate.Instance.ShowQuitMessageBox(strError);
	}

	/// <summary>
	/// Without a bundle config only a fixed set of names resolves. Any other name leaves the path
	/// empty, which File.Exists reports as missing, so the request fails as NoFile.
	/// </summary>
	IEnumerator loadAssetBundle()
	{
		string strFullPath = string.Empty;
		
		if(PAPersistent.Instance != null  && PAPersistent.Instance.m_dictBundleConfig != null)
		{
			Debug.Log("PAPersistent.Instance.m_dictBundleConfig : " + m_currentPendingRequestLoad.m_strFileName);
			// The config is looked up with the lower-cased request name, while the loaded
			// dictionary keeps the name as requested.
			strFullPath = m_strAssetBundleURL + PAPersistent.Instance.m_dictBundleConfig[m_currentPendingRequestLoad.m_strFileName.ToLower()] + m_strFileExtension;
		}
		else
		{
			if(m_currentPendingRequestLoad.m_strFileName == "_ui_atlas")
				strFullPath = m_strAssetBundleURL + "e37d8456f880de6a4bfa277ea167a859" + m_strFileExtension;
			else if(m_currentPendingRequestLoad.m_strFileName == "_ui_dynamicatlas")
				strFullPath = m_strAssetBundleURL + "033f2ce8abe4b5ee03da2b2e303fc1d4" + m_strFileExtension;
			else if(m_currentPendingRequestLoad.m_strFileName == "_global_shaders")
				strFullPath = m_strAssetBundleURL + "a201d9b3f2ab215bee9a194dd290ad28" + m_strFileExtension;
			else if(m_currentPendingRequestLoad.m_strFileName == "_ui_flags")
				strFullPath = m_strAssetBundleURL + "83c584b4f8b5fda7049910662afb85d4" + m_strFileExtension;
			else if(m_currentPendingRequestLoad.m_strFileName == "_ui_localization_sprites")
				strFullPath = m_strAssetBundleURL + "1b252224ab64fa69048196f07b84d893" + m_strFileExtension;
			else if(m_currentPendingRequestLoad.m_strFileName == "_ui_numbers")
				strFullPath = m_strAssetBundleURL + "cd5614dd4747dd2baa70dbcd36f64893" + m_strFileExtension;
			else
			{
				Debug.LogError("filename 잘못 들어옴 => " + m_currentPendingRequestLoad.m_strFileName);
			}
		}

		if(File.Exists(strFullPath) == false)
		{
			logLoadError("NoFile : " + Path.GetFileName(strFullPath));
			loadFailed();
			yield break;
		}
		
		FileStream fs = File.Open(strFullPath, FileMode.Open);
		
		if(fs == null)
		{
			logLoadError("CantLoad : " +  Path.GetFileName(strFullPath));
			loadFailed();
			yield break;
		}
		else
		{
			// Larger files hold a 1032-byte encrypted front block that decrypts to 1024 bytes,
			// followed by plain data. A 5000-byte file gives a 4992-byte buffer, with the
			// decrypted front at 0..1023 and the remaining 3968 bytes copied from 1024.
			int fileLength = (int)fs.Length;
	
			//>. 1032바이트 이상의 크기이면
			if(fileLength > 1032)
			{
				byte[] bundleBytes = new byte[fileLength - 1032 + 1024];
				
				//>. 앞 1024바이트 (암호화되어있음)
				int frontBundleBytesCnt = fs.Read(m_FrontBundleBytes, 0, 1032);
			
				//>. 앞 1024바이트를 복호화. => 결과 리턴해줌
				decryptBundle(m_FrontBundleBytes).CopyTo(bundleBytes, 0);
			
				//>. 나머지 부분 읽고
				int readNormalBytes = fs.Read(bundleBytes, 1024, fileLength-1032);
				fs.Close();				
				
				// Creation is asynchronous; the loop yields each frame until the bundle is ready.
				AssetBundleCreateRequest createAssetBundle = AssetBundle.CreateFromMemory(bundleBytes);
	
				while (!createAssetBundle.isDone)
				{
					yield return createAssetBundle;
				}	
				
				
				try
				{
					//>. 정상 로드 안됨
					if(createAssetBundle == null)
					{
						logLoadError("LoadFailed1 : " +  Path.GetFileName(strFullPath));
						createAssetBundle.assetBundle.Unload(true);
						loadFailed();
						yield break;
					}
					
					if(createAssetBundle.assetBundle == null)
					{
						logLoadError("LoadFailed2 : " +  Path.GetFileName(strFullPath));
						createAssetBundle.assetBundle.Unload(true);
						loadFailed();
						yield break;
					}
					
					// LoadAll forces every object to load before success is reported. A bundle
					// without a main asset is treated as the wrong file.
					UnityEngine.Object[] preload = createAssetBundle.assetBundle.LoadAll();	//오브젝트 미리 다 읽기
					
					//>. 로드하려는 에셋번들이 아님..
					if (createAssetBundle.assetBundle.mainAsset == null)
					{
						logLoadError("LoadFailed3 : " +  Path.GetFileName(strFullPath));
						createAssetBundle.assetBundle.Unload(true);
						loadFailed();
						yield break;
					}
					else
					{
						loadSucceeded(createAssetBundle.assetBundle);
					}
				}
				catch(Exception e)
				{
					Debug.LogError("LoadFailed4 : " + e.ToString());
					loadFailed();
				}
				
				bundleBytes = null;
			}
			else
			{
				// Files of 1032 bytes or less are read whole into the front buffer and decrypted
				// as a single block into a 1032-byte array.
				byte[] bundleBytes = new byte[1032];
				
				int readNormalBytes = fs.Read(m_FrontBundleBytes, 0, fileLength);
				
				//>. 앞 1024바이트를 복호화. => 결과 리턴해줌
				decryptBundle(m_FrontBundleBytes).CopyTo(bundleBytes, 0);

				fs.Close();				
				
				AssetBundleCreateRequest createAssetBundle = AssetBundle.CreateFromMemory(bundleBytes);
	
				while (!createAssetBundle.isDone)
				{
					yield return createAssetBundle;
				}	
				
				try
				{
					//>. 정상 로드 안됨
					if(createAssetBundle == null)
					{
						logLoadError("LoadFailed1 : " +  Path.GetFileName(strFullPath));
						createAssetBundle.assetBundle.Unload(true);
						loadFailed();
						yield break;
					}
					
					if(createAssetBundle.assetBundle == null)
					{
						logLoadError("LoadFailed2 : " +  Path.GetFileName(strFullPath));
						createAssetBundle.assetBundle.Unload(true);
						loadFailed();
						yield break;
					}
					
					UnityEngine.Object[] preload = createAssetBundle.assetBundle.LoadAll();	//오브젝트 미리 다 읽기
					
					//>. 로드하려는 에셋번들이 아님..
					if (createAssetBundle.assetBundle.mainAsset == null)
					{
						logLoadError("LoadFailed3 : " +  Path.GetFileName(strFullPath));
						createAssetBundle.assetBundle.Unload(true);
						loadFailed();
						yield break;
					}
					else
					{
						loadSucceeded(createAssetBundle.assetBundle);
					}
				}
				catch(Exception e)
				{
					Debug.LogError("LoadFailed4 : " + e.ToString());
					loadFailed();
				}	
				
				bundleBytes = null;
			}
		}
	}
	
	/// <summary>
	/// Queues the bundles every scene relies on, once, ahead of the first real request.
	/// </summary>
	void checkDependencies()
	{
		// 모든 씬에서 공통적으로 참조하는 파일들이다.

		if(m_bAssetBundleLoaded_UIAtalas == false)
		{
			// The flag is set before the requests, because each nested RequestLoadAssetBundle call
			// runs this method again and must not queue them twice.
			m_bAssetBundleLoaded_UIAtalas = true;
			RequestLoadAssetBundle("_ui_atlas", onUIAtlasLoaded, 0);
			RequestLoadAssetBundle("_ui_dynamicatlas", onUIAtlasLoaded, 0);
			RequestLoadAssetBundle("_ui_localization_sprites", onLocalizationSpriteLoaded, 0);
		}
	}
	
	/// <summary>
	/// Only logs; the atlas bundle keeps the reference taken for this callback, so it stays loaded.
	/// </summary>
	void onUIAtlasLoaded(bool bSuccess, LMHAssetBundleData loadedAssetBundle, string strFileName, int nUserKey)
	{
		Debug.Log("onUIAtlasLoaded: " + strFileName);
	}
	
	/// <summary>
	/// Merges the bundle's sprites into the localization table; a name that is already present
	/// keeps its first sprite and logs an error.
	/// </summary>
	void onLocalizationSpriteLoaded(bool bSuccess, LMHAssetBundleData loadedAssetBundle, string strFileName, int nUserKey)
	{
		if (bSuccess == false)
			return;
		Debug.Log("onLocalizationSpriteLoaded: " + loadedAssetBundle.m_strFilename);
		
		foreach(KeyValuePair<string, Sprite> data in loadedAssetBundle.m_dictSprites)
		{
			if(m_dictLocalizationSprites.ContainsKey(data.Key) == false)
			{
				m_dictLocalizationSprites.Add(data.Key, data.Value);
			}
			else
			{
				Debug.LogError("dictionary duplicated key : " + data.Key + "  already exist");
			}
		}
	}
	
	/// <summary>
	/// Returns null silently while no localization sprites are loaded; after that, a missing name
	/// is logged as an error.
	/// </summary>
	public Sprite FindLocalizationSprite(string strSpriteName)
	{
		if(m_dictLocalizationSprites.Count == 0)
			return null;
			
		if(m_dictLocalizationSprites.ContainsKey(strSpriteName))
		{
			
			return m_dictLocalizationSprites[strSpriteName];
		}
		
		Debug.LogError("can't find localization sprite name : " + strSpriteName);
		return null;
	}
	
	/// <summary>
	/// Persistent and update scenes load directly by name. Other levels are queued as new
	/// LevelAsync entries with no callbacks and no check for duplicates.
	/// </summary>
	public void RequestLoadLevel(string strLevelName)
	{
		if((PAPersistent.GetSceneTypeBySceneName(strLevelName) == PAPersistent.eGameSceneType.v2Scene000_Persistent)
		|| (PAPersistent.GetSceneTypeBySceneName(strLevelName) == PAPersistent.eGameSceneType.v2Scene010_Update))
		{
			Application.LoadLevel(strLevelName);
			return;
		}
		
		checkDependencies();
		cRequestLoadAssetBundle requestLoad = new cRequestLoadAssetBundle();
		requestLoad.m_strFileName	= strLevelName;
		requestLoad.m_LoadType 		= eAssetBundleLoadType.LevelAsync;
		m_listRequestLoad_Pending.Add(requestLoad);	
	}
	
	/// <summary>
	/// Same as RequestLoadLevel, but every bundled scene is queued as LevelAdditive.
	/// </summary>
	public void RequestLoadLevelAdditive(string strLevelName)
	{
		if((PAPersistent.GetSceneTypeBySceneName(strLevelName) == PAPersistent.eGameSceneType.v2Scene000_Persistent)
		|| (PAPersistent.GetSceneTypeBySceneName(strLevelName) == PAPersistent.eGameSceneType.v2Scene010_Update))
		{
			Application.LoadLevelAdditive(strLevelName);
			return;
		}
		
		checkDependencies();
		cRequestLoadAssetBundle requestLoad = new cRequestLoadAssetBundle();
		requestLoad.m_strFileName	= strLevelName;
		// 2D GlobalUI는 씬 스택에 올려진다.
		if(PAPersistent.GetSceneTypeBySceneName(strLevelName) == PAPersistent.eGameSceneType.v2Scene050_GlobalUI)
		{
			requestLoad.m_LoadType 		= eAssetBundleLoadType.LevelAdditive;
		}
		else
		{
			requestLoad.m_LoadType 		= eAssetBundleLoadType.LevelAdditive;
		}
		m_listRequestLoad_Pending.Add(requestLoad);
	}
	
	
	
	/// <summary>
	/// Without a bundle config, every scene resolves to one fixed bundle file. Unlike
	/// loadAssetBundle, there is no separate branch for files of 1032 bytes or less.
	/// </summary>
	IEnumerator loadSceneBundle()
	{
		string strFullPath = string.Empty;
		
		if(PAPersistent.Instance != null  && PAPersistent.Instance.m_dictBundleConfig != null)
		{
			strFullPath = m_strAssetBundleURL + PAPersistent.Instance.m_dictBundleConfig[m_currentPendingRequestLoad.m_strFileName.ToLower()] + m_strFileExtension;
		}
		else
		{
			strFullPath = m_strAssetBundleURL + "f03ce9564e8465c3edbebcd0a1f27d33" + m_strFileExtension;
		}
		
		if(File.Exists(strFullPath) == false)
		{
			logLoadError("NoFile : " +  Path.GetFileName(strFullPath));
			loadFailed();
			yield break;
		}
		else
		{
			FileStream fs = File.Open(strFullPath, FileMode.Open);
		
			if(fs == null)
			{
				logLoadError("CantLoad : " +  Path.GetFileName(strFullPath));
				loadFailed();
				yield break;
			}
			else
			{
				int fileLength = (int)fs.Length;

				{
					byte[] bundleBytes = new byte[fileLength - 1032 + 1024];
					
					//>. 앞 1024바이트 (암호화되어있음)
					int frontBundleBytesCnt = fs.Read(m_FrontBundleBytes, 0, 1032);
				
					//>. 앞 1024바이트를 복호화. => 결과 리턴해줌
					decryptBundle(m_FrontBundleBytes).CopyTo(bundleBytes, 0);
				
					//>. 나머지 부분 읽고
					int readNormalBytes = fs.Read(bundleBytes, 1024, fileLength-1032);
					fs.Close();				
					
					AssetBundleCreateRequest createAssetBundle = AssetBundle.CreateFromMemory(bundleBytes);
		
					while (!createAssetBundle.isDone)
					{
						yield return createAssetBundle;
					}	
				
					// Once the bundle exists, the scene is loaded by its level name. Both additive
					// types use LoadLevelAdditive; any other type replaces the current level.
					if(createAssetBundle.assetBundle == null)
					{
						logLoadError("LoadFailed1 : " +  Path.GetFileName(strFullPath));
						loadFailed();
						yield break;
					}
					else
					{
						if(m_currentPendingRequestLoad.m_LoadType == eAssetBundleLoadType.LevelAdditive)
						{
							Application.LoadLevelAdditive(m_currentPendingRequestLoad.m_strFileName);
						}
						else if(m_currentPendingRequestLoad.m_LoadType == eAssetBundleLoadType.LevelAdditiveAsync)
						{
							Application.LoadLevelAdditive(m_currentPendingRequestLoad.m_strFileName);
						}
						else
						{
							Application.LoadLevel(m_currentPendingRequestLoad.m_strFileName);
						}
	                    
						bundleBytes = null;
						
					
						Debug.Log("currentLevel : " + m_currentPendingRequestLoad.m_strFileName);	
						
						
						// The scene bundle is registered like any other with a count of 0; no
						// references are added because level requests carry no callbacks.
						loadSucceeded(createAssetBundle.assetBundle);	

					}					
				}
			}
		}
	}
}
