// Stand-in for the Steam client and its C# bindings (Steamworks), and for SteamManager, which starts it:
// signed in as the user who runs the program (STEAM_USER names another), with the app id of STEAM_APPID
// (480 when unset). Stats and leaderboard scores are kept for the run; callbacks and call
// results come on a later frame; each call is printed. It is not Steam.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Steamworks
{
	/// <summary>
	/// SteamAPI holds the queues. Post and Call schedule answers through Engine.Later, and
	/// RunCallbacks, called from SteamManager's Update, delivers them to the handlers and the call
	/// results.
	/// </summary>
	public struct AppId_t { public uint m_AppId; }

	public struct CGameID
	{
		public ulong m_GameID;
		public CGameID(AppId_t nAppID) { m_GameID = nAppID.m_AppId; }
		public static explicit operator ulong(CGameID that) { return that.m_GameID; }
	}

	public struct SteamAPICall_t { public ulong m_SteamAPICall; }

	public struct SteamLeaderboard_t { public ulong m_SteamLeaderboard; }

	public struct UserAchievementStored_t
	{
		public ulong m_nGameID;
		public string m_rgchAchievementName;
		public uint m_nCurProgress, m_nMaxProgress;
	}

	public struct LeaderboardFindResult_t
	{
		public SteamLeaderboard_t m_hSteamLeaderboard;
		public byte m_bLeaderboardFound;
	}

	public struct LeaderboardScoreUploaded_t
	{
		public byte m_bSuccess, m_bScoreChanged;
		public int m_nScore;
	}

	public enum ELeaderboardUploadScoreMethod { k_ELeaderboardUploadScoreMethodNone, k_ELeaderboardUploadScoreMethodKeepBest, k_ELeaderboardUploadScoreMethodForceUpdate }

	// Dispatches until its script is destroyed, when nothing holds it any more.
	public class Callback<T>
	{
		public delegate void DispatchDelegate(T param);
		public static Callback<T> Create(DispatchDelegate func)
		{
			SteamAPI.handlers.Add(p => { if (p is T t && !(func.Target is UnityEngine.Object o && o.destroyed)) func(t); });
			return new Callback<T>();
		}
	}

	public class CallResult<T>
	{
		public delegate void APIDispatchDelegate(T param, bool bIOFailure);
		APIDispatchDelegate func;
		public static CallResult<T> Create(APIDispatchDelegate func) { return new CallResult<T> { func = func }; }
		public void Set(SteamAPICall_t hAPICall) { SteamAPI.results[hAPICall.m_SteamAPICall] = r => func((T)r, false); }
	}

	public static class SteamAPI
	{
		internal static string user = Environment.GetEnvironmentVariable("STEAM_USER") ?? Environment.UserName;
		internal static uint app = uint.Parse(Environment.GetEnvironmentVariable("STEAM_APPID") ?? "480");
		internal static List<Action<object>> handlers = new List<Action<object>>();
		internal static Dictionary<ulong, Action<object>> results = new Dictionary<ulong, Action<object>>();
		static List<object> posted = new List<object>();
		static List<(ulong, object)> answers = new List<(ulong, object)>();
		static ulong calls;

		/// <summary>
		/// Init always succeeds here; Steam returns false when the client is not running.
		/// </summary>
		public static bool Init()
		{
			Engine.Say("steam: signed in as " + user + ", app " + app);
			return true;
		}

		public static void Shutdown() { Engine.Say("steam: shut down"); }

		// A callback that follows on a later frame.
		internal static void Post(object callback) { Engine.Later(() => posted.Add(callback)); }

		// A call whose result follows on a later frame.
		internal static SteamAPICall_t Call(object result)
		{
			ulong id = ++calls;
			Engine.Later(() => answers.Add((id, result)));
			return new SteamAPICall_t { m_SteamAPICall = id };
		}

		public static void RunCallbacks()
		{
			foreach (object p in posted.ToArray()) foreach (Action<object> h in handlers.ToArray()) h(p);
			posted.Clear();
			foreach (var (id, r) in answers.ToArray()) if (results.TryGetValue(id, out Action<object> a)) { results.Remove(id); a(r); }
			answers.Clear();
		}
	}

	public static class SteamFriends
	{
		public static string GetPersonaName()
		{
			Engine.Say("steam: persona name " + SteamAPI.user);
			return SteamAPI.user;
		}
	}

	public static class SteamUtils
	{
		public static AppId_t GetAppID()
		{
			Engine.Say("steam: app id " + SteamAPI.app);
			return new AppId_t { m_AppId = SteamAPI.app };
		}
	}

	public static class SteamUserStats
	{
		static Dictionary<string, int> stats = new Dictionary<string, int>();
		static Dictionary<string, int?> boards = new Dictionary<string, int?>();

		public static bool SetAchievement(string pchName)
		{
			Engine.Say("steam: achievement " + pchName + " set");
			// Steam sends UserAchievementStored_t after StoreStats; here it follows SetAchievement
			// itself, for any name.
			SteamAPI.Post(new UserAchievementStored_t { m_nGameID = SteamAPI.app, m_rgchAchievementName = pchName });
			return true;
		}

		public static bool GetStat(string pchName, out int pData)
		{
			// An unknown stat reads as 0 and still returns true, where Steam returns false.
			stats.TryGetValue(pchName, out pData);
			Engine.Say("steam: stat " + pchName + " read, " + pData);
			return true;
		}

		public static bool SetStat(string pchName, int nData)
		{
			stats[pchName] = nData;
			Engine.Say("steam: stat " + pchName + " set to " + nData);
			return true;
		}

		public static bool StoreStats()
		{
			Engine.Say("steam: stats stored");
			return true;
		}

		static string Board(SteamLeaderboard_t board) { return boards.Keys.ElementAt((int)board.m_SteamLeaderboard - 1); }

		public static SteamAPICall_t FindLeaderboard(string pchLeaderboardName)
		{
			Engine.Say("steam: find leaderboard " + pchLeaderboardName);
			// Any name gets a board and is reported found, as with Steam's FindOrCreateLeaderboard
			// rather than FindLeaderboard.
			if (!boards.ContainsKey(pchLeaderboardName)) boards[pchLeaderboardName] = null;
			ulong handle = (ulong)boards.Keys.ToList().IndexOf(pchLeaderboardName) + 1;
			return SteamAPI.Call(new LeaderboardFindResult_t { m_hSteamLeaderboard = new SteamLeaderboard_t { m_SteamLeaderboard = handle }, m_bLeaderboardFound = 1 });
		}

		public static SteamAPICall_t UploadLeaderboardScore(SteamLeaderboard_t hSteamLeaderboard, ELeaderboardUploadScoreMethod eLeaderboardUploadScoreMethod, int nScore, int[] pScoreDetails, int cScoreDetailsCount)
		{
			string name = Board(hSteamLeaderboard);
			int? best = boards[name];
			// A higher score counts as better on every board, and the None method acts as
			// KeepBest, where Steam follows each board's sort order.
			bool changed = best == null || eLeaderboardUploadScoreMethod == ELeaderboardUploadScoreMethod.k_ELeaderboardUploadScoreMethodForceUpdate || nScore > best;
			if (changed) boards[name] = nScore;
			Engine.Say("steam: score " + nScore + " uploaded to " + name + ", best " + boards[name]);
			return SteamAPI.Call(new LeaderboardScoreUploaded_t { m_bSuccess = 1, m_bScoreChanged = (byte)(changed ? 1 : 0), m_nScore = nScore });
		}
	}
}

// Starts the Steam client on Awake and runs its callbacks each frame, kept across scenes.
public class SteamManager : MonoBehaviour
{
	static SteamManager s_instance;
	bool m_bInitialized;

	public static bool Initialized { get { return s_instance != null && s_instance.m_bInitialized; } }

	void Awake()
	{
		if (s_instance != null) { Destroy(gameObject); return; }
		s_instance = this;
		DontDestroyOnLoad(gameObject);
		m_bInitialized = Steamworks.SteamAPI.Init();
	}

	void Update()
	{
		if (m_bInitialized) Steamworks.SteamAPI.RunCallbacks();
	}

	void OnDestroy()
	{
		if (s_instance != this) return;
		s_instance = null;
		Steamworks.SteamAPI.Shutdown();
	}
}
