/*
 * Drives the UCUpdater version check and patch flow from a singleton that persists across scenes.
 * CheckUpdateVersion sets the patch paths, builds the version-check request from PAPersistent
 * settings, then configures and starts an Updater. Update polls the updater's state each frame
 * through ProcessState. A finish or version-check state marks the check finished, after which the
 * next Update releases the updater and stops polling until CheckUpdateVersion runs again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UCUpdater;
using UCUpdater.Lip;

public class LMUpdateCheck : MonoBehaviour
{
	public LMUpdateCheck()
	{

	}

	private static LMUpdateCheck m_instance = null;

	/// <summary>
	/// Created on first access, on a new GameObject kept across scene loads; later accesses return
	/// the same component.
	/// </summary>
	public static LMUpdateCheck instance
	{
		get
		{
			if( m_instance == null )
			{
				GameObject go = new GameObject("LMUpdater");
				m_instance = go.AddComponent<LMUpdateCheck>();
				GameObject.DontDestroyOnLoad(m_instance);
			}
			return m_instance;
		}
	}
	
	private Updater mUpdater;
	
	/// <summary>
	/// Set once the updater has been released; Update then does nothing.
	/// </summary>
	private bool m_bPause			= false;
	
	private bool m_bFinished		= false;
	
	public void CheckUpdateVersion()
	{
		m_bPause			= false;
		m_bFinished			= false;
		
	    UCUpdater.UCPath.CommonPath	= Application.persistentDataPath + "/Patch/";

		// FileInfoPath
		UCUpdater.UCPath.FileInfoPath	 = UCUpdater.UCPath.CommonPath + "/FileInfo/";
		
		// The version flag is 2 when version checking is enabled and 0 otherwise.
		string lpRequestString			= string.Format(@"http://{0}:{1}/CheckVer.aspx?CompanyID={2:d}&GameID={3:d}&CurrentVersion={4:d}&VerFlag={5:d}&VerSequence={6:d}", 
											PAPersistent.Instance.UPDATE_SERVER_ADDR,
											PAPersistent.Instance.UPDATE_SERVER_PORT,
											PAPersistent.Instance.UPDATE_COMPANY_ID,	// Company_ID
								          	PAPersistent.Instance.UPDATE_GAME_ID,		// Game_ID
								            PAPersistent.Instance.ClientVersion,	// Client_Version
											(PAPersistent.Instance.UPDATE_VERSION_CHECK_ENABLE)?2:0,	// Version_Flag : 0 / 1 / 2,
											PAPersistent.Instance.UPDATE_VERSION_CHECK_SEQUENCE,// Version_Sequence
				                          	PAPersistent.Instance.UPDATE_UpdateLogSrvAddr	// Log Server Address
										);
		
		UpdaterInfo lpInfo				= Updater.CreateUpdaterInfo(lpRequestString);		
				
		
		Updater.Config lpConfig			= new Updater.Config();
		
		lpConfig.UpdateServerConnectTimeoutMs	 = 10000;
		
		
		lpConfig.UpdaterInfo					= lpInfo;
		
		lpConfig.ExternLogFunc					= (string msg) => {
												  Debug.Log( msg );
		};
		
		lpConfig.ExternErrorLogFunc				= (string msg) => {
												  Debug.LogError( msg );
		};
		
		lpConfig.AllowGetCurrentTotalDownloadedBytes = true;

		// Download 재시도 횟수를 3회로 세팅
		lpConfig.DownloadRetryCount				 = 3;
		
		lpConfig.DownloadStateCb				 = null;
		
		// Passes the pre-patch check defined below to the updater.
		lpConfig.CheckBeforePatchCallback		 = new CheckBeforePatchCallback();
		
		mUpdater								= new Updater();
		
	    if (!mUpdater.Init(lpConfig))
	    {
			Debug.LogError("CheckUpdateVersion() Error");
	    }
	    else
	    {
			
			bool bStartResult					= mUpdater.Start();
			
	    }      
	}
		
	private void OnApplicationQuit()
	{
		if( mUpdater != null )
		{
			// Releases the updater if the application quits before the check finishes.
			mUpdater.Release ();
			mUpdater				= null;
		}
	}
	
	private void Update()
	{
		if( m_bPause == true )
			return;

		if( m_bFinished )
		{
			// Runs on the frame after FinishCheck, so the updater is released outside
			// ProcessState.
			if( mUpdater != null )
			{
				mUpdater.Release ();
				mUpdater				= null;
			}
			
			m_bPause				= true;
		}
		
		// After release mUpdater is null, so no state is processed on the frame that stops
		// polling.
		if( mUpdater != null )
		{
			  ProcessState( mUpdater.StateCode );
		}
		
	}
	
	
	public void FinishCheck()
	{
		m_bFinished							= true;
	}
		
	private void ProcessState( UC_STATE_CODE _code )
	{		
		switch( _code )
		{
		case UC_STATE_CODE.S_UPDATE				:
	    	break;

		case UC_STATE_CODE.S_UPDATE_ERROR		:
			break;

		case UC_STATE_CODE.S_AUTHORIZE			:
	    	break;

		case UC_STATE_CODE.S_PATCH				:
	    	break;

		case UC_STATE_CODE.S_FINISH				:
			FinishCheck();
	    	break;
	    
		case UC_STATE_CODE.S_VERSION_CHECK		:
			// The check counts as finished before the versions are compared, so the updater is
			// released on the next frame either way.
			FinishCheck();
			Debug.LogError( "mUpdater.CheckUpdateVersion() S_VERSION_CHECK :: LocalVersion = " + mUpdater.ClientLocalVersion + " : ReleaseVersion = " + mUpdater.ClientReleaseVersion );
					int nLocalVersionCode = PAPersistent.GetVersionCode(mUpdater.ClientLocalVersion);
					int nReleaseVersionCode = PAPersistent.GetVersionCode(mUpdater.ClientReleaseVersion);
			
			// Only a release version lower than or equal to the local one is treated as acceptable;
			// a higher release reports failure to the UI.
			if( nReleaseVersionCode <= nLocalVersionCode )
			{
					Debug.Log("Updater.S_VERSION_CHECK 강제 업데이트 실행"); 
					Debug.Log("mUpdater.CheckUpdateVersion() Res: ");
			}
			else
			{
				// Example: if GetVersionCode gives 7 for the release version and 5 for the local
				// one, 7 > 5 and the UI is told the check failed.
				PAGlobalUI.Instance.CheckUpdateVersionFailed();
			}
			

	    	break;

		// Any other state is only logged, and polling continues.
		default:
			Debug.Log("Updater.Error"); 
	    	break;
		}
	}
	
	
	/// <summary>
	/// Pre-patch hook: logs the patch size, reports failure to the UI when the size is positive,
	/// and returns false for every size.
	/// </summary>
	class CheckBeforePatchCallback : Updater.IBeforePatch
	{
		bool Updater.IBeforePatch.CheckBeforePatch( long patchSize, Queue<UCUpdater.FileInfo> patchFiles )
		{
			Debug.Log( "CheckBeforePatchTask: Size is " + patchSize );
			
			if( patchSize > 0 )
			{
				PAGlobalUI.Instance.CheckUpdateVersionFailed();
			}
			return false;
		}
	}

}
