// Stand-in for the UCUpdater patch library (namespaces UCUpdater and UCUpdater.Lip): UCPath,
// Updater (Config, IBeforePatch, IDownloadState), UpdaterInfo, FileInfo, UC_STATE_CODE and
// DebugLog.LogFunc. Its update server is a local folder named by Host.UpdateFolder (default: the
// environment variable UPDATE_FOLDER), laid out as
//   version.txt   "key = value" lines: version = <release client version>, url = <store address>
//   files/...     the patch: files/<path> is installed at <persistentDataPath>/<path>
// A run (Init, then Start, on a background thread) reads the folder's version and compares it with
// the client's (kUCClientVersion or CurrentVersion in the info string; kUCVersionCheckEnable or
// VerFlag 0 turns the comparison off). A different version ends the run; the same version goes on
// to the patch: the files that are missing or differ in the data path are offered to
// IBeforePatch.CheckBeforePatch with their total size; when it agrees they are copied through
// UCPath.CommonPath (IDownloadState reports each chunk) into the data path. States:
//   patch request ("/kUC..." lines):  UC_STATE_UNKNOWN, then UC_STATE_CURRENT, [UC_STATE_PATCH,]
//     UC_STATE_COMPLETE (also when the patch is declined); or UC_STATE_CRITICAL (other version);
//     or UC_STATE_ERROR (no folder or no version)
//   CheckVer request (URL query):     S_UPDATE, then S_AUTHORIZE, [S_PATCH,] S_FINISH; or
//     S_VERSION_CHECK (other version); or S_UPDATE_ERROR
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using UnityEngine;

namespace UCUpdater.Lip
{
	public static class DebugLog
	{
		public delegate void LogFunc(string msg);
	}
}

namespace UCUpdater
{
	using UCUpdater.Lip;

	public enum UC_STATE_CODE
	{
		UC_STATE_UNKNOWN = 0,
		UC_STATE_CURRENT = 1,
		UC_STATE_PATCH = 2,
		UC_STATE_COMPLETE = 3,
		UC_STATE_ERROR = 4,
		UC_STATE_CRITICAL = 5,
		S_UPDATE = 6,
		S_UPDATE_ERROR = 7,
		S_AUTHORIZE = 8,
		S_PATCH = 9,
		S_FINISH = 10,
		S_VERSION_CHECK = 11
	}

	public static class UCPath
	{
		// The updater's working folder: a patch is staged here before it is installed.
		public static string CommonPath { get; set; }

		// Kept as set; the stand-in writes no file-info record.
		public static string FileInfoPath { get; set; }
	}

	// One file of a patch.
	public class FileInfo
	{
		internal string m_RelativePath;
		internal long m_Size;
	}

	// What the client told the updater: its version, whether to check it, and which kind of request.
	public class UpdaterInfo
	{
		internal string m_ClientVersion = string.Empty;
		internal bool m_VersionCheck = true;
		internal bool m_CheckRequest;
	}

	public class Updater
	{
		public class Config
		{
			public int UpdateServerConnectTimeoutMs;
			public UpdaterInfo UpdaterInfo;
			public DebugLog.LogFunc ExternLogFunc;
			public DebugLog.LogFunc ExternErrorLogFunc;
			public bool AllowGetCurrentTotalDownloadedBytes;
			public int DownloadRetryCount;
			public IDownloadState DownloadStateCb;
			public IBeforePatch CheckBeforePatchCallback;
		}

		public interface IBeforePatch
		{
			bool CheckBeforePatch(long patchSize, Queue<FileInfo> patchFiles);
		}

		public interface IDownloadState
		{
			void StartDownload();
			void Downloading(long downloadBytes);
			void StartDeCompress();
			void EndDownloadProcess();
		}

		const int ErrNoUpdateFolder = 1;
		const int ErrNoVersion = 2;
		const int ErrCopyFailed = 3;

		Config m_Config;
		string m_UpdateFolder;
		string m_DataPath;
		string m_StagingPath;
		Thread m_Thread;
		volatile bool m_Released;
		volatile UC_STATE_CODE m_State = UC_STATE_CODE.UC_STATE_UNKNOWN;
		volatile float m_Progress;
		volatile int m_ErrCode;
		volatile string m_LocalVersion = string.Empty;
		volatile string m_ReleaseVersion = string.Empty;
		volatile string m_DownloadURL = string.Empty;

		// Reads "/kUCKey=value" lines or an URL query ("...?Key=value&..."): a CheckVer request
		// carries CurrentVersion and VerFlag, a patch request kUCClientVersion and kUCVersionCheckEnable.
		public static UpdaterInfo CreateUpdaterInfo(string info)
		{
			UpdaterInfo result = new UpdaterInfo();
			if (info == null)
				return result;
			foreach (string part in info.Split(new char[] { '\r', '\n', '?', '&' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int eq = part.IndexOf('=');
				if (eq < 0)
					continue;
				string key = part.Substring(0, eq).Trim();
				string value = part.Substring(eq + 1).Trim();
				if (key == "/kUCClientVersion")
				{
					result.m_ClientVersion = value;
				}
				else if (key == "CurrentVersion")
				{
					result.m_ClientVersion = value;
					result.m_CheckRequest = true;
				}
				else if (key == "/kUCVersionCheckEnable" || key == "VerFlag")
				{
					result.m_VersionCheck = value != "0";
				}
			}
			return result;
		}

		public bool Init(Config config)
		{
			if (config == null || config.UpdaterInfo == null)
				return false;
			m_Config = config;
			m_UpdateFolder = Host.UpdateFolder;
			m_DataPath = Application.persistentDataPath;
			m_StagingPath = Path.Combine(UCPath.CommonPath ?? Path.Combine(m_DataPath, "UpdateCheck"), "Download");
			m_LocalVersion = config.UpdaterInfo.m_ClientVersion;
			m_State = config.UpdaterInfo.m_CheckRequest ? UC_STATE_CODE.S_UPDATE : UC_STATE_CODE.UC_STATE_UNKNOWN;
			return true;
		}

		public bool Start()
		{
			if (m_Config == null || m_Thread != null)
				return false;
			m_Thread = new Thread(Run);
			m_Thread.IsBackground = true;
			m_Thread.Name = "UCUpdater";
			m_Thread.Start();
			return true;
		}

		public void Release()
		{
			m_Released = true;
		}

		public UC_STATE_CODE StateCode { get { return m_State; } }

		public float Progress { get { return m_Progress; } }

		public string ClientLocalVersion { get { return m_LocalVersion; } }

		public string ClientReleaseVersion { get { return m_ReleaseVersion; } }

		public string ClientDownloadURL { get { return m_DownloadURL; } }

		public int ErrCode { get { return m_ErrCode; } }

		// No network is used, so no network exception happens.
		public int NetworkExceptionCode { get { return 0; } }

		void Log(string msg)
		{
			if (m_Config.ExternLogFunc != null)
				m_Config.ExternLogFunc(msg);
		}

		void Fail(int errCode, string msg)
		{
			m_ErrCode = errCode;
			if (m_Config.ExternErrorLogFunc != null)
				m_Config.ExternErrorLogFunc(msg);
			m_State = m_Config.UpdaterInfo.m_CheckRequest ? UC_STATE_CODE.S_UPDATE_ERROR : UC_STATE_CODE.UC_STATE_ERROR;
		}

		void Run()
		{
			bool check = m_Config.UpdaterInfo.m_CheckRequest;
			try
			{
				if (string.IsNullOrEmpty(m_UpdateFolder) || !Directory.Exists(m_UpdateFolder))
				{
					Fail(ErrNoUpdateFolder, "UCUpdater: no update folder: " + m_UpdateFolder);
					return;
				}
				string versionFile = Path.Combine(m_UpdateFolder, "version.txt");
				Dictionary<string, string> version = File.Exists(versionFile) ? new ByteReader(File.ReadAllBytes(versionFile)).ReadDictionary() : new Dictionary<string, string>();
				string release;
				if (!version.TryGetValue("version", out release) || release.Length == 0)
				{
					Fail(ErrNoVersion, "UCUpdater: no version in " + versionFile);
					return;
				}
				string url;
				m_DownloadURL = version.TryGetValue("url", out url) ? url : string.Empty;
				m_ReleaseVersion = release;
				Log("UCUpdater: client version " + m_LocalVersion + ", release version " + release);

				if (m_Config.UpdaterInfo.m_VersionCheck && release != m_LocalVersion)
				{
					m_State = check ? UC_STATE_CODE.S_VERSION_CHECK : UC_STATE_CODE.UC_STATE_CRITICAL;
					return;
				}
				m_State = check ? UC_STATE_CODE.S_AUTHORIZE : UC_STATE_CODE.UC_STATE_CURRENT;

				Queue<FileInfo> patch = new Queue<FileInfo>();
				long patchSize = 0L;
				string files = Path.Combine(m_UpdateFolder, "files");
				if (Directory.Exists(files))
				{
					List<string> paths = new List<string>(Directory.GetFiles(files, "*", SearchOption.AllDirectories));
					paths.Sort(StringComparer.Ordinal);
					foreach (string path in paths)
					{
						string rel = Path.GetRelativePath(files, path);
						if (IsSame(path, Path.Combine(m_DataPath, rel)))
							continue;
						FileInfo fi = new FileInfo();
						fi.m_RelativePath = rel;
						fi.m_Size = new System.IO.FileInfo(path).Length;
						patch.Enqueue(fi);
						patchSize += fi.m_Size;
					}
				}
				Log("UCUpdater: " + patch.Count + " file(s), " + patchSize + " byte(s) to patch");

				bool agreed = true;
				if (m_Config.CheckBeforePatchCallback != null)
					agreed = m_Config.CheckBeforePatchCallback.CheckBeforePatch(patchSize, new Queue<FileInfo>(patch));
				if (agreed && patch.Count > 0 && !m_Released)
				{
					m_State = check ? UC_STATE_CODE.S_PATCH : UC_STATE_CODE.UC_STATE_PATCH;
					Copy(patch, patchSize);
					if (m_Released)
						return;
				}
				m_Progress = 1f;
				m_State = check ? UC_STATE_CODE.S_FINISH : UC_STATE_CODE.UC_STATE_COMPLETE;
			}
			catch (Exception e)
			{
				Fail(ErrCopyFailed, "UCUpdater: " + e.Message);
			}
		}

		static bool IsSame(string source, string target)
		{
			if (!File.Exists(target))
				return false;
			byte[] a = File.ReadAllBytes(source);
			byte[] b = File.ReadAllBytes(target);
			return ((ReadOnlySpan<byte>)a).SequenceEqual(b);
		}

		// Download: each file into the staging folder, chunk by chunk; then install into the data path.
		void Copy(Queue<FileInfo> patch, long patchSize)
		{
			IDownloadState cb = m_Config.DownloadStateCb;
			if (cb != null)
				cb.StartDownload();
			long done = 0L;
			byte[] buffer = new byte[64 * 1024];
			foreach (FileInfo fi in patch)
			{
				string staged = Path.Combine(m_StagingPath, fi.m_RelativePath);
				Directory.CreateDirectory(Path.GetDirectoryName(staged));
				using (FileStream src = File.OpenRead(Path.Combine(m_UpdateFolder, "files", fi.m_RelativePath)))
				using (FileStream dst = File.Create(staged))
				{
					int n;
					while ((n = src.Read(buffer, 0, buffer.Length)) > 0)
					{
						if (m_Released)
							return;
						dst.Write(buffer, 0, n);
						done += n;
						if (cb != null)
							cb.Downloading(n);
						m_Progress = patchSize > 0 ? (float)done / patchSize : 1f;
					}
				}
			}
			if (cb != null)
				cb.StartDeCompress();
			foreach (FileInfo fi in patch)
			{
				string target = Path.Combine(m_DataPath, fi.m_RelativePath);
				Directory.CreateDirectory(Path.GetDirectoryName(target));
				File.Move(Path.Combine(m_StagingPath, fi.m_RelativePath), target, true);
			}
			Directory.Delete(m_StagingPath, true);
			if (cb != null)
				cb.EndDownloadProcess();
		}
	}
}
