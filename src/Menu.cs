/*
 * Runs the pause menu, leaderboard panel and cursor in both the lobby and game scenes, choosing
 * each frame by the scene name cached in Start. In the lobby the canvas fades in once any key is
 * pressed. In game, Escape or joystick button 7 opens a pause state that frees the cursor and
 * disables camera, firing and player movement, and _Pause_Off undoes it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour {

	public GameObject games;
	public GameObject menu;
	/// <summary>
	/// True while the pause menu is open; while false, Update locks and hides the cursor again on
	/// every frame in game scenes.
	/// </summary>
	private bool show;
	/// <summary>
	/// Active scene name cached by Start; Update compares it with "Lobby" every frame, so Start
	/// must run first.
	/// </summary>
	private string scene;

	public GameObject target;
	public GameObject shop_button;
	public GameObject[] hand;
	public ThirdPersonOrbitCam cam;
	public Fire fire;
	public PlayerControl player;
	public Animator player_anim;

	//Lobby
	public GameObject menuLobby;
	/// <summary>
	/// Set by any key press in the lobby and never cleared here, so the fade-in keeps running every
	/// frame afterwards.
	/// </summary>
	bool alfa;
	/// <summary>
	/// True while paused in game, which makes Update fade the alpha_in_game canvases in; false
	/// fades them out.
	/// </summary>
	bool alfa_game_bool;
	/// <summary>
	/// Lobby fade rate per second: at 0.3 the canvas goes from 0 to 1 in about 3.3 seconds.
	/// </summary>
	public float alpha_lobby = 0.3f;
	public float alpha_game_time = 0.5f;
	public GameObject[] alpha_in_game;

	public GameObject options;
	public Sound_Manager sound_manager;

	public GameObject hero_choose;
	public GameObject exit_game;
	public GameObject exit_room;
	public GameObject start_game;
	public GameObject resume_game;

	public JoyStick_Mouse joyStick_mouse;

	public GameObject roomName;
	public GameObject roomList;

	public GameObject chat;

	public GameObject leaderboard;
	public SteamLeaderboards st;
	public SteamLeaderboards_Single st_s;
	public int menu_score;

	/// <summary>
	/// Uploads to st now and to st_s one second later through _SoloScore, without changing the
	/// panel's visibility.
	/// </summary>
	public void _Leaderboard_Lobby(){
		st.UploadScore(menu_score);
		StartCoroutine (_SoloScore ());
		}

	/// <summary>
	/// Toggles the leaderboard panel; only opening it starts the two uploads.
	/// </summary>
	public void _Leaderboard(){
		if (!leaderboard.activeSelf) {
			leaderboard.SetActive (true);
			st.UploadScore (menu_score);
			StartCoroutine (_SoloScore ());
		} else if (leaderboard.activeSelf) {
			leaderboard.SetActive (false);
		}
	}	

	IEnumerator _SoloScore (){
		yield return new WaitForSeconds (1f);
		st_s.UploadScore (menu_score);
		}

	void Start () {
		leaderboard.SetActive (false);

		scene = SceneManager.GetActiveScene ().name;
		if (scene == "Lobby") {
			// Lobby UI starts fully transparent and is faded in by Update after the first key
			// press.
			GetComponent<CanvasGroup> ().alpha = 0f;

			// Replaces the inspector reference with the scene object named MenuLobby, whose
			// Animator Update triggers during the fade.
			menuLobby = GameObject.Find ("MenuLobby");
			player_anim.enabled = false;
			exit_room.SetActive (false);
			resume_game.SetActive (false);
			target.SetActive (false);

			 roomName.SetActive (false);
			 roomList.SetActive (true);
		}
		if (scene != "Lobby") {
			// In game, hands start hidden and the fading canvases transparent; pausing brings them
			// back.
			foreach (GameObject g in hand) {
				g.SetActive (false);
			}

			foreach (GameObject g in alpha_in_game) {
				g.GetComponent<CanvasGroup> ().alpha = 0f;
			}
			

			hero_choose.SetActive (false);

			Cursor.lockState = CursorLockMode.Locked;
			Cursor.visible = false;

			exit_game.SetActive (false);

			start_game.SetActive (false);

			roomName.SetActive (true);
			roomList.SetActive (false);

			chat.SetActive (false);
		}
		// The pause menu starts closed in every scene.
		menu.SetActive (false);
	}
	/// <summary>
	/// Closing after 0.3 seconds keeps the leaderboard active during the frame that read Escape, so
	/// the same press fails the pause check in Update and does not also open the menu.
	/// </summary>
	IEnumerator Close_Leaderboard()
	{
		yield return new WaitForSeconds (0.3f);
		leaderboard.SetActive (false);
	}

	void Update () {
		if (scene != "Lobby") {
			if (Input.GetKeyDown (KeyCode.Tab)) {
				_Leaderboard ();
			}
			if (Input.GetKeyDown (KeyCode.Escape)) {
				StartCoroutine (Close_Leaderboard ());
			}
		
		}

		if (scene == "Lobby") {

			if (alfa) {
				// Adds alpha_lobby per second; the Idle trigger is set again on every frame of the
				// fade.
				GetComponent<CanvasGroup> ().alpha += alpha_lobby * Time.deltaTime;
				menuLobby.GetComponent<Animator> ().SetTrigger ("Idle");
			}
			if (Input.anyKey) {
				alfa = true;
			}
		}
	
	if (scene != "Lobby") {
		if (alfa_game_bool) {
				foreach (GameObject g in alpha_in_game) {
					g.GetComponent<CanvasGroup> ().alpha += alpha_game_time * Time.deltaTime;
				}
		}
		if (!alfa_game_bool) {
			
				foreach (GameObject g in alpha_in_game) {
					// Unpaused, the canvases lose alpha_game_time per second, so at 0.5 they go
					// from 1 to 0 in two seconds.
					g.GetComponent<CanvasGroup> ().alpha -= alpha_game_time * Time.deltaTime;
				}
		}
			if (show == false) {
				Cursor.lockState = CursorLockMode.Locked;
				Cursor.visible = false;
			}
			// JoyStick_Mouse runs only while the pause menu is open.
			if (menu.activeSelf == false) {
				joyStick_mouse.enabled = false;
			}
			if (menu.activeSelf == true) {
				joyStick_mouse.enabled = true;
			}

			// && binds tighter than ||, so this reads as Escape or joystick button 7, each with
			// both menu and leaderboard closed; an open leaderboard blocks pausing.
			if (Input.GetKeyDown(KeyCode.Escape) && menu.activeSelf == false && leaderboard.activeSelf == false || Input.GetKeyDown(KeyCode.Joystick1Button7) && menu.activeSelf == false && leaderboard.activeSelf == false)
			{

				Cursor.lockState = CursorLockMode.None;
				foreach (GameObject g in hand) {
					g.SetActive (true);
				}
				
				target.SetActive (false);
				cam.enabled = false;
				fire.enabled = false;
				player.enabled = false;
				// FreezeAll stops the player's rigidbody from moving or rotating while paused.
				player.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
				alfa_game_bool = true;
				Cursor.visible = true;
				menu.SetActive (true);

				show = true;
			}else if (Input.GetKeyDown(KeyCode.Escape) && menu.activeSelf == true || Input.GetKeyDown(KeyCode.Joystick1Button7) && menu.activeSelf == true)
			{
				_Pause_Off ();
			}
		}
	}

	/// <summary>
	/// Ends the pause opened in Update: locks the cursor, hides hands, games, options and chat, and
	/// turns target, camera, firing and player control back on.
	/// </summary>
	public void _Pause_Off()
	{
		Cursor.lockState = CursorLockMode.Locked;
		games.SetActive (false);
		foreach (GameObject g in hand) {
			g.SetActive (false);
		}
		options.SetActive (false);

		target.SetActive (true);
		cam.enabled = true;
		fire.enabled = true;
		player.enabled = true;
		player.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None ;
		// Clearing first and then setting leaves only rotation frozen, so the player can move
		// again while rotation stays locked.
		player.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
		alfa_game_bool = false;
		Cursor.visible = false;
		menu.SetActive (false);
		// Clearing show makes Update keep the cursor locked on later frames.
		show = false;

		chat.SetActive (false);
	}

}
