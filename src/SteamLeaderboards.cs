/*
 * Start runs only when Steam is initialized: it asks Steam for the board by name and ties the
 * asynchronous answer to On_Find through a CallResult field, and On_Find keeps the board handle
 * and sets found. Until found is true, UploadScore only logs. After that it submits with KeepBest,
 * and On_Upload logs the outcome.
 */
using UnityEngine;
using Steamworks;

/// <summary>
/// Finds the board named board_name once, then uploads scores to it, keeping the best.
/// </summary>
public class SteamLeaderboards : MonoBehaviour {

	public string board_name = "Global";
	SteamLeaderboard_t board;
	bool found;
	CallResult<LeaderboardFindResult_t> find_result;
	CallResult<LeaderboardScoreUploaded_t> upload_result;

	void Start () {
		if (SteamManager.Initialized) {
			find_result = CallResult<LeaderboardFindResult_t>.Create (On_Find);
			// board_name is read here, so it must be set before Start runs.
			find_result.Set (SteamUserStats.FindLeaderboard (board_name));
		}
	}

	void On_Find(LeaderboardFindResult_t result, bool failure){
		found = !failure && result.m_bLeaderboardFound != 0;
		board = result.m_hSteamLeaderboard;
		Debug.Log ("Leaderboard " + board_name + (found ? " found" : " not found"));
	}

	public void UploadScore(int score){
		if (!found) {
			Debug.Log ("Leaderboard " + board_name + " not found, score " + score + " not uploaded");
			return;
		}
		upload_result = CallResult<LeaderboardScoreUploaded_t>.Create (On_Upload);
		upload_result.Set (SteamUserStats.UploadLeaderboardScore (board, ELeaderboardUploadScoreMethod.k_ELeaderboardUploadScoreMethodKeepBest, score, null, 0));
	}

	void On_Upload(LeaderboardScoreUploaded_t result, bool failure){
		if (failure || result.m_bSuccess == 0) {
			Debug.Log ("Leaderboard " + board_name + ": upload failed");
			return;
		}
		// m_bScoreChanged is nonzero only when this score replaced the stored best.
		Debug.Log ("Leaderboard " + board_name + ": score " + result.m_nScore + (result.m_bScoreChanged != 0 ? " is the new best" : " did not beat the best"));
	}
}
