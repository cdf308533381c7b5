/*
 * Drives the game end to end through the start's commands, then checks scene objects, printed
 * lines and PlayerPrefs. Every test opens with Begin: the outer call reruns the method in a
 * freshly loaded copy of the assemblies, on a PlayerPrefs file of its own, and returns true. The
 * inner run gets false and goes on. Again then plays a named method as the next start of the game
 * on the same PlayerPrefs, so a saved setting is checked by a later Start. After each run,
 * NoErrors fails the test if the printed output holds "error:".
 */
using System;
using System.Linq;
using Lean;
using Steamworks;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One test a job, each through the start's scenes, frames and commands.
public class GameTests : World
{
	[Fact]
	public void Lobby_menu_fades_in_after_a_key()
	{
		if (Begin()) return;
		Start("wait 1");
		CanvasGroup menu = Get<CanvasGroup>("HUD");
		// The menu stays at alpha 0 until a key is pressed; the fade then takes several seconds,
		// passing about 0.3 after one second.
		Assert.Equal(0, menu.alpha);
		Do("press Tab", "wait 1");
		Assert.InRange(menu.alpha, 0.29f, 0.32f);
		Do("wait 3");
		Assert.Equal(1, menu.alpha);
		Saw("MenuLobby anim Idle");
		Assert.True(Any("RoomList").activeSelf);
		Assert.False(Any("RoomName").activeSelf);
	}

	[Fact]
	public void Tab_bar_shows_one_panel_and_highlights_its_button()
	{
		if (Begin()) return;
		Start();
		Options_SetActive tabs = Get<Options_SetActive>("ShopButton");
		// The expected colors are read from the button's own color block rather than fixed, and
		// the shop tab starts highlighted.
		Color highlight = Get<Button>("ShopButton").colors.highlightedColor, normal = Get<Button>("ShopButton").colors.normalColor;
		Assert.Equal(highlight, Get<Image>("ShopButton").color);
		// Each tab, whichever was shown before, leaves exactly its own panel active and exactly
		// its own button highlighted, with the other two buttons normal.
		foreach (var (button, panel) in new[] { ("OptionsButton", tabs.options), ("LeaderboardButton", tabs.leaderboard), ("ShopButton", tabs.shop) }) {
			Do("click " + button);
			Assert.Equal(new[] { panel }, new[] { tabs.shop, tabs.options, tabs.leaderboard }.Where(p => p.activeSelf));
			Assert.Equal(new[] { button }, new[] { "ShopButton", "OptionsButton", "LeaderboardButton" }.Where(b => Get<Image>(b).color.Equals(highlight)));
			Assert.Equal(2, new[] { "ShopButton", "OptionsButton", "LeaderboardButton" }.Count(b => Get<Image>(b).color.Equals(normal)));
		}
	}

	[Fact]
	public void Language_is_applied_saved_and_restored()
	{
		if (Begin()) return;
		// Language value 3 is Spanish here; the choice turns on both localization objects and is
		// saved under Loc_value before the restart checks it.
		Start("click OptionsButton", "set Language 3");
		Saw("language Spanish");
		Assert.True(Any("Localization").activeSelf && Any("LocalizationLoaders").activeSelf);
		Assert.Equal(3, PlayerPrefs.GetInt("Loc_value"));
		Again(nameof(Language_restored));
	}

	void Language_restored()
	{
		// With no command given, the next start must read Loc_value back into the dropdown and the
		// current language.
		Start();
		Assert.Equal(3, Get<Options_Localization>("Settings").local_list.value);
		Assert.Equal("Spanish", Get<LeanLocalization>("Localization").CurrentLanguage);
		Assert.True(Any("Localization").activeSelf);
	}

	[Fact]
	public void Quality_is_set_and_restored_a_second_after_start()
	{
		if (Begin()) return;
		Start("click OptionsButton", "set Quality 1");
		Assert.Equal(1, QualitySettings.GetQualityLevel());
		Saw("quality 1");
		Again(nameof(Quality_restored));
	}

	void Quality_restored()
	{
		// The value is still 0 at 0.9 seconds and 1 at 1.1, so the saved level is applied about a
		// second after start, not at once.
		Start("wait 0.9");
		Dropdown quality = Get<Options_Quality>("Settings").dropdownMenu;
		Assert.Equal(0, quality.value);
		Do("wait 0.2");
		Assert.Equal(1, quality.value);
		Assert.Equal(1, QualitySettings.GetQualityLevel());
		Do("click OptionsButton");
		Assert.Equal("1", Get<Text>("QualityLevel").text);
	}

	[Fact]
	public void Resolution_and_full_screen_are_listed_applied_and_restored()
	{
		if (Begin()) return;
		Start("click OptionsButton");
		Dropdown list = Get<Options_Resolution>("Settings").dropdownMenu;
		// The list holds every screen resolution as width x height, in Screen.resolutions order,
		// and starts on the last entry.
		Assert.Equal(Screen.resolutions.Select(r => r.width + "x" + r.height), list.options.Select(o => o.text));
		Assert.Equal(Screen.resolutions.Length - 1, list.value);
		// Entry 1 is 1024x768 and is applied in full screen first; the FullScreen click then
		// switches the same size to windowed and saves 0 as the full-screen flag.
		Do("set Resolution 1", "click FullScreen");
		Saw("screen 1024x768 fullscreen");
		Saw("screen 1024x768 windowed");
		Assert.Equal(0, PlayerPrefs.GetInt("Screenmanager Is Fullscreen mode"));
		Again(nameof(Resolution_restored));
	}

	void Resolution_restored()
	{
		Start("wait 0.1");
		Options_Resolution resolution = Get<Options_Resolution>("Settings");
		Assert.Equal(1, resolution.dropdownMenu.value);
		Assert.False(resolution.togle.isOn);
		Assert.Equal((1024, 768, false), (Screen.width, Screen.height, Screen.fullScreen));
	}

	[Fact]
	public void Sensitivity_slider_drives_the_camera_and_is_saved()
	{
		if (Begin()) return;
		Start("wait 0.1");
		ThirdPersonOrbitCam camera = Get<ThirdPersonOrbitCam>("Camera");
		Assert.Equal(0.5f, camera.sens);
		// At sensitivity 0.8, one mouse X input of 1 turns the camera to a yaw of 8 degrees, so
		// the slider takes effect at once.
		Do("click OptionsButton", "set Sensitivity 0.8", "axis Mouse X 1", "axis Mouse X 0");
		Assert.Equal(0.8f, camera.sens);
		Assert.Equal(8, camera.transform.eulerAngles.y, 3);
		// Moving the slider stores nothing: Sens reads 0 until SaveSens is clicked.
		Assert.Equal(0, PlayerPrefs.GetFloat("Sens"));
		Do("click SaveSens");
		Assert.Equal(0.8f, PlayerPrefs.GetFloat("Sens"));
	}

	[Fact]
	public void Sound_toggles_are_saved_and_music_goes_on_track_after_track()
	{
		if (Begin()) return;
		Start("wait 26");
		// Two tracks have started after 26 seconds, so music moves on from one track to the next
		// without a command.
		Assert.Equal(2, Count("MusicSource plays Track"));
		// Both toggles start on, so one click turns each off. The saved values differ in sense:
		// Mute becomes 1 while Music becomes 0.
		Do("click OptionsButton", "click Mute", "click Music");
		Saw("volume 0");
		Saw("MusicSource stops");
		Assert.Equal((1, 0), (PlayerPrefs.GetInt("Mute"), PlayerPrefs.GetInt("Music")));
		Again(nameof(Sound_restored));
	}

	void Sound_restored()
	{
		Start("wait 30");
		Sound_Manager sound = Get<Sound_Manager>("Player");
		Assert.False(sound.mute_toggle.isOn || sound.togle.isOn);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(0, Count("plays Track"));
	}

	[Fact]
	public void Steam_name_is_shown()
	{
		if (Begin()) return;
		Start();
		// The name is expected to come from STEAM_USER, or from the user name when that variable
		// is unset.
		Assert.Equal(Environment.GetEnvironmentVariable("STEAM_USER") ?? Environment.UserName, Get<Text>("SteamName").text);
	}

	[Fact]
	public void A_typed_name_creates_a_match_of_six_and_loads_the_game()
	{
		if (Begin()) return;
		// The 1.1-second wait lets the room list finish loading before the name is typed, as
		// ToGame also does.
		Start("wait 1.1", "set RoomNameInput Arena", "click CreateRoom", "wait 0.1");
		Saw("matchmaker: match Arena created for 6");
		Assert.Equal("Game", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void Room_list_shows_the_matches_and_joins_the_one_clicked()
	{
		if (Begin()) return;
		// Each remote match is listed as name (players/size) with one player already in it, after
		// a Loading... status that empties once rooms are found.
		Start("remote match Arena 4", "remote match Duel 2", "wait 1.1");
		Saw("Status text \"Loading...\"");
		Assert.Equal("", Get<Text>("Status").text);
		Assert.Equal(new[] { "Arena (1/4)", "Duel (1/2)" }, Any("START").transform.children.Select(t => t.GetComponent<Text>().text));
		Do("click Duel", "wait 0.1");
		Saw("matchmaker: joined match Duel (2/2)");
		Assert.Equal("Game", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void A_refused_join_says_so_and_lists_the_rooms_again()
	{
		if (Begin()) return;
		// Solo already holds one player of one, so joining it is refused; the lobby stays and Duel
		// can still be joined.
		Start("remote match Solo 1", "remote match Duel 2", "wait 1.1", "click Solo", "wait 0.1");
		Assert.Equal("Couldn't join room.", Get<Text>("Status").text);
		Assert.Equal("Lobby", SceneManager.GetActiveScene().name);
		Do("click Duel", "wait 0.1");
		Assert.Equal("Game", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void Perks_are_bought_with_coins_and_kept()
	{
		if (Begin()) return;
		// With 300 coins, buying both perks leaves 60, so the two purchases cost 240 together;
		// each next price is 121.
		PlayerPrefs.SetInt("Coins", 300);
		Start("click BuyFireRate", "click BuyFlySpeed");
		Assert.Equal(60, Get<Coins_Manager>("Player").coins);
		Assert.Equal(1.95f, Get<Fire>("Player").fireRate, 3);
		Assert.Equal(2.3f, Get<PlayerControl>("Player").flySpeed, 3);
		Assert.Equal(("121", "121"), (Get<Text>("FireRatePrice").text, Get<Text>("FlySpeedPrice").text));
		Assert.False(Any("NoMoney").activeSelf);
		// The third purchase costs 121 but only 60 coins are left. The NoMoney notice is shown at
		// 0.4 seconds, is gone by 0.6, and the coins stay untouched.
		Do("click BuyFireRate", "wait 0.4");
		Assert.True(Any("NoMoney").activeSelf);
		Do("wait 0.2");
		Assert.False(Any("NoMoney").activeSelf);
		Assert.Equal(60, PlayerPrefs.GetInt("Coins"));
		Again(nameof(Perks_restored));
	}

	void Perks_restored()
	{
		Start("wait 0.1");
		Assert.Equal(1.95f, Get<Fire>("Player").fireRate, 3);
		Assert.Equal(2.3f, Get<PlayerControl>("Player").flySpeed, 3);
		// After the restart, the bought values, price and fire-rate bar of 0.03 come back from
		// PlayerPrefs.
		Assert.Equal(0.03f, Get<Image>("FireRateImage").fillAmount, 3);
		Assert.Equal("121", Get<Text>("FireRatePrice").text);
	}

	[Fact]
	public void Photon_joins_the_room_of_the_steam_name_and_spawns_the_player()
	{
		if (Begin()) return;
		Start();
		ToGame();
		string room = Get<PUN_Connect>("PUN").room_name;
		Assert.Equal(Get<Text>("SteamName").text, room);
		Saw("photon: room " + room + " created for at most 4");
		Assert.True(Me.GetComponent<PhotonView>().isMine);
		Assert.Equal("(0, 5, 0)", Me.transform.position.ToString());
		Do("remote join", "remote join", "remote join", "remote join");
		Saw("photon: player 4 joined room " + room + " (4/4)");
		Saw("photon: room " + room + " is full, player 5 refused");
	}

	[Fact]
	public void Shooting_spends_the_chosen_ammo_and_spawns_where_the_camera_aims()
	{
		if (Begin()) return;
		PlayerPrefs.SetInt("Bullet2_Quantity", 1);
		Start();
		ToGame("press Alpha2", "axis Mouse X 1", "axis Mouse X 0");
		Fire fire = Me.GetComponent<Fire>();
		Assert.Equal(("1", "Bullet2"), (fire.active_quantity.text, fire.active_bullet.sprite.name));
		// The kick plays at once, is sent to the others, and spends the only Bullet2 both on
		// screen and in PlayerPrefs.
		Do("press Mouse0");
		Saw("Player(Clone) anim Kick");
		Saw("photon: RPC Kick_Rpc(Kick) of view 1001 sent to Others");
		Assert.Equal(("0", 0), (fire.active_quantity.text, PlayerPrefs.GetInt("Bullet2_Quantity")));
		// The bullet is missing at 0.9 seconds and present at 1.0. It appears at (0, 7, 2) with
		// the camera's yaw of 5 degrees, which the body also has, and is destroyed within five
		// more seconds.
		Do("wait 0.9");
		Assert.DoesNotContain(Engine.objects, o => o.name == "Bullet2(Clone)");
		Do("wait 0.1");
		GameObject shot = Any("Bullet2(Clone)");
		Assert.Equal(("(0, 7, 2)", 5f), (shot.transform.position.ToString(), shot.transform.eulerAngles.y));
		Assert.Equal(5f, Me.transform.eulerAngles.y);
		Do("wait 5");
		Assert.True(shot.destroyed);
	}

	[Fact]
	public void A_hit_on_another_player_pays_once_and_counts_a_kill_and_a_score()
	{
		if (Begin()) return;
		Start();
		// The remote player stands at (0, 7, 2), where a shot appears, so the first shot hits: 10
		// coins, a kill reported to Steam and a score of 1.
		ToGame("remote join", "remote spawn Player 0 7 2", "press Mouse0", "wait 1.1");
		Assert.Equal(10, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(1, Me.GetComponent<SteamStats>().kills);
		Saw("steam: stat kills set to 1");
		Assert.Equal(1, Me.transform.GetComponentInChildren<Menu>().menu_score);
		// Moving the other player away and back into the same point must not pay again.
		Do("remote move 20 0 0", "wait 0.1", "remote move 0 7 2", "wait 0.1");
		Assert.Equal(10, Me.GetComponent<Coins_Manager>().coins);
	}

	[Fact]
	public void Another_players_kick_and_movement_reach_my_copy_of_them()
	{
		if (Begin()) return;
		Start();
		// The fourth number of remote move sets the yaw. The remote Kick_Rpc plays Fly_Kick on my
		// copy of that player, while my own player keeps its spawn point.
		ToGame("remote join", "remote spawn Player 10 5 0", "remote move 3 5 4 90", "remote rpc Player(Clone) Kick_Rpc Fly_Kick");
		Assert.Equal("(3, 5, 4)", Other.transform.position.ToString());
		Assert.Equal(90, Other.transform.eulerAngles.y);
		Saw("Player(Clone) anim Fly_Kick");
		Assert.Equal("(0, 5, 0)", Me.transform.position.ToString());
	}

	[Fact]
	public void Pause_menu_and_score_board()
	{
		if (Begin()) return;
		Start();
		ToGame("press Escape");
		Menu menu = Me.transform.GetComponentInChildren<Menu>();
		Assert.True(menu.menu.activeSelf);
		Assert.Equal((CursorLockMode.None, true), (Cursor.lockState, Cursor.visible));
		Assert.False(menu.cam.enabled || menu.fire.enabled || menu.player.enabled);
		Assert.Equal(RigidbodyConstraints.FreezeAll, menu.player.GetComponent<Rigidbody>().constraints);
		// A second Escape relocks the cursor and switches the camera, firing and movement back on.
		Do("press Escape");
		Assert.False(menu.menu.activeSelf);
		Assert.Equal((CursorLockMode.Locked, false), (Cursor.lockState, Cursor.visible));
		Assert.True(menu.cam.enabled && menu.fire.enabled && menu.player.enabled);
		Do("press Escape", "click ResumeGame", "wait 0.5");
		Assert.False(menu.menu.activeSelf);
		// Opening the board uploads the score to Global at once and to Solo a second later.
		Do("press Tab");
		Assert.True(menu.leaderboard.activeSelf);
		Saw("steam: score 0 uploaded to Global, best 0");
		Do("wait 1");
		Saw("steam: score 0 uploaded to Solo, best 0");
		Do("press Tab");
		Assert.False(menu.leaderboard.activeSelf);
	}

	[Fact]
	public void Flying_moves_the_body_at_the_bought_speed_and_kicks_in_flight()
	{
		if (Begin()) return;
		// 120 coins buy one fly-speed step, which raises it to 2.3.
		PlayerPrefs.SetInt("Coins", 120);
		Start("click BuyFlySpeed");
		ToGame("press Space", "axis Horizontal 1", "wait 1", "axis Horizontal 0");
		Assert.True(Me.GetComponent<PlayerControl>().fly);
		// The expected x is the bought speed 2.3 times 51 steps of Engine.step.
		Assert.Equal(2.3f * 51 * Engine.step, Me.transform.position.x, 3);
		Do("press Mouse0");
		Saw("photon: RPC Kick_Rpc(Fly_Kick) of view 1001 sent to Others");
		Do("press Space", "axis Horizontal 1");
		Assert.False(Me.GetComponent<PlayerControl>().fly);
		// The same x as before shows that the input given after leaving flight has not moved the
		// body within these commands.
		Assert.Equal(2.3f * 51 * Engine.step, Me.transform.position.x, 3);
	}

	[Fact]
	public void Achievements_for_play_time_and_kills()
	{
		if (Begin()) return;
		Start("wait 1.1");
		Assert.InRange(PlayerPrefs.GetFloat("Time_Game"), 0.9f, 1.1f);
		Do("wait 9");
		Saw("steam: achievement ACH_TIME_IN_GAME_10SEC set");
		Saw("log Achievement 'ACH_TIME_IN_GAME_10SEC' unlocked!");
		Get<SteamStats>("Player").Add_Kill();
		Do("wait 0.1");
		Saw("steam: achievement k_1 set");
		// Quitting saves the play time 1.1 + 9 + 0.1 + 5 = 15.2 seconds.
		Do("wait 5", "quit");
		Assert.InRange(PlayerPrefs.GetFloat("Time_Game"), 15, 15.5f);
	}

	[Fact]
	public void Death_image_and_camera_off()
	{
		if (Begin()) return;
		Start();
		Assert.False(Any("IntroCamera").activeSelf);
		// The message must set a sprite taken from the spites list.
		Do("send DeathImage Death_Image");
		Assert.Contains(Get<Image>("DeathImage").sprite, Get<death_image>("DeathImage").spites);
	}
}

// The rules that the jobs rest on.
public class RuleTests : World
{
	[Fact]
	public void Holding_fire_shoots_once_per_fire_rate()
	{
		if (Begin()) return;
		Start();
		ToGame("hold Mouse0 3");
		// Three seconds of held fire at the unbought rate give exactly two kicks.
		Assert.Equal(2, Count("photon: RPC Kick_Rpc"));
	}

	[Fact]
	public void Empty_paid_ammo_falls_back_to_type_one()
	{
		if (Begin()) return;
		Start();
		ToGame("press Alpha3", "press Mouse0", "wait 1");
		Fire fire = Me.GetComponent<Fire>();
		// Type 3 has no ammo saved, so firing falls back to type 1, which shows 99.
		Assert.Equal((1, "99", "Bullet1"), (fire.ii, fire.active_quantity.text, fire.active_bullet.sprite.name));
	}

	[Fact]
	public void No_firing_in_the_lobby()
	{
		if (Begin()) return;
		Start("press Mouse0", "wait 1.5");
		// The 1.5-second wait is past the bullet's one-second spawn delay, so a late bullet would
		// still be caught here.
		Assert.Equal(0, Count("Kick"));
		Assert.DoesNotContain(Engine.objects, o => o.name == "Bullet1(Clone)");
	}

	[Fact]
	public void Perks_stop_at_their_caps()
	{
		if (Begin()) return;
		PlayerPrefs.SetInt("Coins", 1000);
		PlayerPrefs.SetFloat("FireRate", 0.5f);
		PlayerPrefs.SetFloat("FlySpeed", 10);
		Start("click BuyFireRate", "click BuyFlySpeed");
		// With fire rate and fly speed already at 0.5 and 10, both purchases are refused and all
		// 1000 coins stay.
		Assert.Equal(1000, Get<Coins_Manager>("Player").coins);
		Assert.Equal((0.5f, 10f), (Get<Fire>("Player").fireRate, Get<PlayerControl>("Player").flySpeed));
	}

	[Fact]
	public void A_saved_language_of_zero_switches_localization_off()
	{
		if (Begin()) return;
		PlayerPrefs.SetInt("Loc_value", 2);
		Start("click OptionsButton", "set Language 0");
		// Choosing 0 leaves localization running in this run; both objects are switched off only
		// at the next start.
		Assert.True(Any("Localization").activeSelf);
		Again(nameof(Localization_off));
	}

	void Localization_off()
	{
		Start();
		Assert.False(Any("Localization").activeSelf || Any("LocalizationLoaders").activeSelf);
	}

	[Fact]
	public void Milestones_unlock_at_or_past_their_value()
	{
		if (Begin()) return;
		PlayerPrefs.SetFloat("Time_Game", 650);
		Start("wait 0.1");
		// 650 saved seconds pass the 10SEC, 1MIN, 5MIN and 10MIN marks but not 20MIN, and all four
		// are set at start.
		foreach (string time in new[] { "10SEC", "1MIN", "5MIN", "10MIN" }) Saw("steam: achievement ACH_TIME_IN_GAME_" + time + " set");
		NotSaw("steam: achievement ACH_TIME_IN_GAME_20MIN set");
		SteamStats stats = Get<SteamStats>("Player");
		stats.kills = 4;
		Do("wait 0.1");
		Saw("steam: achievement k_3 set");
		// Four kills give k_3 and one other k_ line, so a value past a milestone still unlocks it;
		// the fifth kill adds k_5.
		Assert.Equal(2, Count("achievement k_"));
		stats.Add_Kill();
		Do("wait 0.1");
		Saw("steam: achievement k_5 set");
		Assert.Equal(3, Count("achievement k_"));
	}

	[Fact]
	public void A_stored_answer_for_another_game_is_ignored()
	{
		if (Begin()) return;
		Start();
		SteamAPI.Post(new UserAchievementStored_t { m_nGameID = 1, m_rgchAchievementName = "OTHER" });
		SteamAPI.Post(new UserAchievementStored_t { m_nGameID = SteamAPI.app, m_rgchAchievementName = "MINE", m_nCurProgress = 3, m_nMaxProgress = 10 });
		Do("wait 0.1");
		Assert.Equal(0, Count("OTHER"));
		// The answer for game id 1 is dropped, while the one for this app is logged with progress
		// 3 of 10.
		Saw("log Achievement 'MINE' progress callback, (3,10)");
	}

	[Fact]
	public void Escape_with_the_board_open_closes_it_without_pausing()
	{
		if (Begin()) return;
		Start();
		ToGame("press Tab", "press Escape");
		Menu menu = Me.transform.GetComponentInChildren<Menu>();
		// Escape while the board is open closes the board within 0.3 seconds, opens no pause menu
		// and leaves the cursor locked.
		Assert.False(menu.menu.activeSelf);
		Do("wait 0.3");
		Assert.False(menu.leaderboard.activeSelf);
		Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
	}

	[Fact]
	public void Room_list_says_when_there_are_no_rooms()
	{
		if (Begin()) return;
		Start("wait 1.1");
		Assert.Equal("No rooms at the moment.", Get<Text>("Status").text);
	}
}
