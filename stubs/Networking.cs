// Stand-in for Unity's networking manager and its match-making service (UnityEngine.Networking): the
// matches of this run, created, listed and joined, with answers on a later frame; the manager loads its
// online scene when a match is created or joined. `remote match NAME SIZE` creates one as another
// player. It is not Unity's service.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Networking.Match;
using UnityEngine.Networking.Types;

namespace UnityEngine.Networking.Types
{
	/// <summary>
	/// Matches live in one static list shared by every NetworkMatch and are numbered from 1 in
	/// creation order. Each request is answered through Engine.Later.
	/// </summary>
	public enum NetworkID : ulong { }
}

namespace UnityEngine.Networking.Match
{
	public class MatchInfo { }

	public class MatchInfoSnapshot
	{
		public NetworkID networkId;
		public string name;
		public int maxSize, currentSize;
	}

	public class NetworkMatch : MonoBehaviour
	{
		public delegate void DataResponseDelegate<T>(bool success, string extendedInfo, T responseData);

		static List<MatchInfoSnapshot> matches = new List<MatchInfoSnapshot>();

		static MatchInfoSnapshot Add(string matchName, uint matchSize)
		{
			var match = new MatchInfoSnapshot { networkId = (NetworkID)(matches.Count + 1), name = matchName, maxSize = (int)matchSize, currentSize = 1 };
			matches.Add(match);
			Engine.Say("matchmaker: match " + matchName + " created for " + matchSize);
			return match;
		}

		public void CreateMatch(string matchName, uint matchSize, bool matchAdvertise, string matchPassword, string publicClientAddress, string privateClientAddress, int eloScoreForMatch, int requestDomain, DataResponseDelegate<MatchInfo> callback)
		{
			Engine.Later(() => { Add(matchName, matchSize); callback(true, "", new MatchInfo()); });
		}

		public void ListMatches(int startPageNumber, int resultPageSize, string matchNameFilter, bool filterOutPrivateMatchesFromResults, int eloScoreTarget, int requestDomain, DataResponseDelegate<List<MatchInfoSnapshot>> callback)
		{
			Engine.Later(() => {
				var page = matches.Where(m => m.name.Contains(matchNameFilter)).Skip(startPageNumber * resultPageSize).Take(resultPageSize).ToList();
				Engine.Say("matchmaker: " + page.Count + " matches listed");
				callback(true, "", page);
			});
		}

		public void JoinMatch(NetworkID netId, string matchPassword, string publicClientAddress, string privateClientAddress, int eloScoreForClient, int requestDomain, DataResponseDelegate<MatchInfo> callback)
		{
			Engine.Later(() => {
				MatchInfoSnapshot match = matches.FirstOrDefault(m => m.networkId == netId);
				if (match == null || match.currentSize >= match.maxSize) {
					Engine.Say("matchmaker: match " + netId + " can't be joined");
					callback(false, "Match is full or gone", null);
					return;
				}
				match.currentSize++;
				Engine.Say("matchmaker: joined match " + match.name + " (" + match.currentSize + "/" + match.maxSize + ")");
				callback(true, "", new MatchInfo());
			});
		}

		// Another player creates a match: remote match NAME SIZE
		public static void Remote(string[] words) { Add(words[2], uint.Parse(words[3])); }
	}
}

namespace UnityEngine.Networking
{
	public class NetworkManager : MonoBehaviour
	{
		public static NetworkManager singleton;
		public string onlineScene;
		public NetworkMatch matchMaker;

		void Awake()
		{
			if (singleton != null && singleton != this) { Destroy(gameObject); return; }
			singleton = this;
			DontDestroyOnLoad(gameObject);
		}

		public void StartMatchMaker() { matchMaker = gameObject.AddComponent<NetworkMatch>(); }

		/// <summary>
		/// Unity's NetworkManager starts a host here, and a client when a match is joined; this
		/// stub only prints the role and loads the online scene, and no connection is made.
		/// </summary>
		public virtual void OnMatchCreate(bool success, string extendedInfo, MatchInfo matchInfo)
		{
			if (success) Begin("host");
		}

		public virtual void OnMatchJoined(bool success, string extendedInfo, MatchInfo matchInfo)
		{
			if (success) Begin("client");
		}

		void Begin(string role)
		{
			Engine.Say("network: " + role + " started");
			SceneManagement.SceneManager.LoadScene(onlineScene);
		}
	}
}
