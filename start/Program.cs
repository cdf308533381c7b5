// The start: does the engine's part. It assembles the scenes and prefabs from code, as the Unity
// editor would hold them, runs the frames, and reads the player's commands from standard input.
using System;
using System.Globalization;
using System.Linq;
using Lean;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;
using UnityEngine.Networking.Match;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program
{
	/// <summary>
	/// Boots, then passes each standard-input line to Command until input ends or Command returns
	/// false. The final Application.Quit runs only when input ends, because the quit command has
	/// already called it before returning false.
	/// </summary>
	static void Main()
	{
		Boot();
		string line;
		while ((line = Console.ReadLine()) != null)
			if (!Command(line)) return;
		Application.Quit();
	}

	public static void Boot()
	{
		// The bullets come first because Player wires them into Fire and its bullet buttons.
		// Engine.loading is still true before the first scene load, so building these objects
		// wakes no script and prints nothing, and Resources.Add then takes each one out of the
		// scene objects as a prefab.
		GameObject[] bullets = { Bullet(1), Bullet(2), Bullet(3), Bullet(4) };
		Resources.Add(Player(bullets));
		SceneManager.Assemble("Lobby", Lobby);
		SceneManager.Assemble("Game", Game);
		// LoadScene outside a frame builds the Lobby at once, and the Frame after it runs Start on
		// the woken, enabled scripts.
		SceneManager.LoadScene("Lobby");
		Engine.Frame();
	}

	// One command a line; false once the game has quit.
	public static bool Command(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// rest is every word after the command, last is the final word, and named is the words in
		// between, so "axis Mouse X 0.5" gives named "Mouse X" and last "0.5". With fewer than
		// three words, Take gets zero or less and named is empty.
		string rest = string.Join(" ", w.Skip(1)), last = w.LastOrDefault(), named = string.Join(" ", w.Skip(1).Take(w.Length - 2));
		try {
			switch (w.FirstOrDefault()) {
			// A blank line splits into no words, so FirstOrDefault gives null and nothing runs,
			// not even a frame.
			case null: break;
			// Holding for one step keeps the key down for exactly one frame, because Hold's
			// remaining wait rounds to zero further frames.
			case "press": Engine.Hold(Key(w[1]), Engine.step); break;
			case "hold": Engine.Hold(Key(w[1]), Number(w[2])); break;
			case "axis": Engine.Axis(named, Number(last)); break;
			case "click": Engine.Click(rest); break;
			case "set": Engine.Set(named, last); break;
			case "send": Engine.Send(w[1], w[2], w.Skip(3).ToArray()); break;
			case "wait": Engine.Wait(Number(w[1])); break;
			case "look": Engine.Look(); break;
			case "remote":
				// The whole word array is passed on, "remote" included; a second word "match"
				// picks the match-maker side and anything else goes to Photon, and one frame
				// follows either way.
				if (w[1] == "match") NetworkMatch.Remote(w); else PhotonNetwork.Remote(w);
				Engine.Frame();
				break;
			case "quit": Application.Quit(); return false;
			default: Engine.Say("unknown command " + w[0]); break;
			}
		} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) {
			// Only these three kinds of exception are caught: "hold Space" has no w[2], and "press
			// Foo" fails in Enum.Parse with an ArgumentException. Any other exception leaves Main
			// and ends the program.
			Engine.Say("can't do \"" + line + "\": " + e.Message);
		}
		return true;
	}

	/// <summary>
	/// Case is ignored, so "press space" finds KeyCode.Space; an unknown name throws
	/// ArgumentException.
	/// </summary>
	static KeyCode Key(string name) { return Enum.Parse<KeyCode>(name, true); }

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Lobby()
	{
		new GameObject("SteamManager").AddComponent<SteamManager>();
		var network = new GameObject("NetworkManager") { tag = "_NetworkManager" };
		network.AddComponent<NetworkManager>().onlineScene = "Game";
		HostGame host = network.AddComponent<HostGame>();
		GameObject player = Object.Instantiate((GameObject)Resources.Load("Player"));
		player.name = "Player";
		// RoomNameInput lies inside that copy, under HUD and then RoomList, so this lookup needs
		// the Instantiate above; its text changes are then wired to HostGame.SetRoomName.
		GameObject.Find("RoomNameInput").GetComponent<InputField>().onValueChanged.AddPersistentListener(host, "SetRoomName");
		new GameObject("IntroCamera").AddComponent<Camera_Off>();
	}

	static void Game()
	{
		new GameObject("PUN").AddComponent<PUN_Connect>();
		new GameObject("IntroCamera").AddComponent<Camera_Off>();
	}

	static GameObject Make(string name, GameObject parent, bool active = true)
	{
		var go = new GameObject(name);
		go.transform.parent = parent?.transform;
		go.SetActive(active);
		return go;
	}

	static T Add<T>(GameObject parent, string name) where T : Component, new() { return Make(name, parent).AddComponent<T>(); }

	static Sprite Art(string name) { return new Sprite { name = name }; }

	/// <summary>
	/// A mono clip of seconds × 44100 samples at 44100 Hz lasts the given seconds: Clip("Track1",
	/// 20) has 882000 samples and a length of 20.
	/// </summary>
	static AudioClip Clip(string name, int seconds) { return AudioClip.Create(name, seconds * 44100, 1, 44100, false); }

	static Text Label(GameObject parent, string name, string text)
	{
		Text label = Add<Text>(parent, name);
		label.text = text;
		return label;
	}

	static Button Press(GameObject parent, string name, Object target, string method)
	{
		Button button = Add<Button>(parent, name);
		button.gameObject.AddComponent<Image>();
		if (target != null) button.onClick.AddPersistentListener(target, method);
		return button;
	}

	static T Choice<T>(GameObject parent, string name, Object target, string method) where T : Behaviour, new()
	{
		// T must have a public field named onValueChanged holding a UnityEventBase; otherwise
		// GetField gives null and the next line throws.
		T control = Add<T>(parent, name);
		((UnityEventBase)typeof(T).GetField("onValueChanged").GetValue(control)).AddPersistentListener(target, method);
		return control;
	}

	// A projectile, named as Fire's bullet object: its hit sound, and child 0 that pays for a hit.
	static GameObject Bullet(int n)
	{
		var bullet = new GameObject("Bullet" + n);
		bullet.AddComponent<PhotonView>();
		Sound_Manager sound = bullet.AddComponent<Sound_Manager>();
		sound.oneffect = true;
		sound.sound_source = bullet.AddComponent<AudioSource>();
		sound.damage = new[] { Clip("Hit1", 1), Clip("Hit2", 1) };
		// Hit is the projectile's only child, so it is child 0. Its Collider has the default
		// radius of 0.5, so trigger contacts reach the for_bullet beside it.
		GameObject hit = Make("Hit", bullet);
		hit.AddComponent<Collider>();
		hit.AddComponent<for_bullet>();
		Resources.Add(bullet);
		return bullet;
	}

	// The player's body, camera and HUD.
	static GameObject Player(GameObject[] bullets)
	{
		var body = new GameObject("Player") { tag = "Player" };
		body.AddComponent<PhotonView>();
		body.AddComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
		body.AddComponent<CharacterController>();
		// With radius 1 here and 0.5 on a bullet's Hit, a contact starts once their centres are
		// 1.5 apart or closer.
		body.AddComponent<Collider>().radius = 1;
		Animator animator = body.AddComponent<Animator>();
		Coins_Manager coins = body.AddComponent<Coins_Manager>();
		PlayerControl control = body.AddComponent<PlayerControl>();
		Fire fire = body.AddComponent<Fire>();
		_Percs percs = body.AddComponent<_Percs>();
		body.AddComponent<PUN_Player>();
		Sound_Manager sound = body.AddComponent<Sound_Manager>();
		// SteamAchievements gets this body's own SteamStats, the same one that for_bullet's
		// Add_Kill finds through the coin manager's object.
		body.AddComponent<SteamAchievements>().stats = body.AddComponent<SteamStats>();

		GameObject camera = Make("Camera", body);
		// Positions here add the parent's position to the local offset. With the body at (0, 0,
		// 0), the camera sits at (0, 2, -4) and Spawn, 6 further along z, at (0, 2, 2), whatever
		// the camera's rotation.
		camera.transform.localPosition = new Vector3(0, 2, -4);
		ThirdPersonOrbitCam orbit = camera.AddComponent<ThirdPersonOrbitCam>();
		GameObject spawn = Make("Spawn", camera);
		spawn.transform.localPosition = new Vector3(0, 0, 6);

		sound.player = true;
		sound.al = camera.AddComponent<AudioListener>();
		sound.music_source = Add<AudioSource>(body, "MusicSource");
		sound.move_source = Add<AudioSource>(body, "MoveSource");
		sound.fire_source = Add<AudioSource>(body, "FireSource");
		sound.click_source = Add<AudioSource>(body, "ClickSource");
		sound.mega_kill_source = Add<AudioSource>(body, "MegaKillSource");
		sound.music = new[] { Clip("Track1", 20), Clip("Track2", 25) };
		sound.kick = new[] { Clip("Kick1", 1), Clip("Kick2", 1) };
		sound.jump = new[] { Clip("Jump1", 1) };
		sound.mega_kill = new[] { Clip("MegaKill1", 2) };
		sound.click = Clip("Click", 1);
		sound.flyFall = Clip("FlyFall", 1);
		sound.runLoopShift = Clip("RunLoopShift", 1);
		sound.flyIdle = Clip("FlyIdle", 1);

		GameObject hud = Make("HUD", body);
		hud.AddComponent<CanvasGroup>();
		Menu menu = hud.AddComponent<Menu>();
		menu.st = hud.AddComponent<SteamLeaderboards>();
		menu.st_s = hud.AddComponent<SteamLeaderboards_Single>();
		// This is set on the prefab before any copy exists, so each instantiated copy carries
		// "Solo" into its own Start, where the board is looked up by name.
		menu.st_s.board_name = "Solo";
		menu.joyStick_mouse = hud.AddComponent<JoyStick_Mouse>();
		menu.cam = orbit;
		menu.fire = fire;
		menu.player = control;
		menu.player_anim = animator;
		menu.sound_manager = sound;
		Make("MenuLobby", hud).AddComponent<Animator>();
		menu.target = Add<Image>(hud, "Target").gameObject;
		menu.hand = new[] { Add<Image>(hud, "Hand").gameObject };
		menu.alpha_in_game = new[] { Add<CanvasGroup>(hud, "Shade").gameObject };

		fire.spawn = spawn;
		fire.camera = camera;
		fire.coin_manager = coins;
		fire.active_bullet = Add<Image>(hud, "ActiveBullet");
		fire.active_quantity = Label(hud, "ActiveQuantity", "99");
		Image[] sprites = new Image[4];
		// Each button gets three listeners in this order. The third button, for example, calls
		// _Choose_Bullet with the prefab Bullet3, _Sprite with its own Image and _Active with 3.
		for (int i = 0; i < 4; i++) {
			Button button = Press(hud, "Bullet" + (i + 1) + "Button", null, null);
			sprites[i] = button.GetComponent<Image>();
			sprites[i].sprite = Art("Bullet" + (i + 1));
			button.onClick.AddPersistentListener(fire, "_Choose_Bullet", bullets[i]);
			button.onClick.AddPersistentListener(fire, "_Sprite", sprites[i]);
			button.onClick.AddPersistentListener(fire, "_Active", i + 1);
		}
		fire.bullet1 = bullets[0];
		fire.bullet2 = bullets[1];
		fire.bullet3 = bullets[2];
		fire.bullet4 = bullets[3];
		fire.bullet1_sprite = sprites[0];
		fire.bullet2_sprite = sprites[1];
		fire.bullet3_sprite = sprites[2];
		fire.bullet4_sprite = sprites[3];

		Add<Image>(hud, "DeathImage").gameObject.AddComponent<death_image>().spites = new[] { Art("Death1"), Art("Death2"), Art("Death3") };
		Text steamName = Label(hud, "SteamName", "Player");
		steamName.gameObject.AddComponent<Steam_Name>().txt = steamName;
		menu.hero_choose = Make("HeroChoose", hud);
		menu.start_game = Make("StartGame", hud);
		menu.exit_game = Make("ExitGame", hud);
		menu.exit_room = Make("ExitRoom", hud);
		menu.resume_game = Press(hud, "ResumeGame", menu, "_Pause_Off").gameObject;

		Text roomName = Label(hud, "RoomName", "");
		roomName.gameObject.AddComponent<Game_Name>().txt = roomName;
		menu.roomName = roomName.gameObject;
		menu.roomList = Make("RoomList", hud);
		Add<InputField>(menu.roomList, "RoomNameInput");
		Press(menu.roomList, "CreateRoom", null, null).gameObject.AddComponent<Options_Find_Network>();
		GameObject join = Make("Join", menu.roomList);
		// JoinGame starts disabled, and the flag is copied into each instance, so the frame loop
		// does not call its Start on its own; Options_Join reaches it through jg.
		join.AddComponent<Options_Join>().jg = join.AddComponent<JoinGame>();
		join.GetComponent<JoinGame>().enabled = false;
		Label(menu.roomList, "Status", "");
		Make("START", menu.roomList);
		menu.chat = Make("Chat", hud);
		menu.chat.AddComponent<ChatIdentifier>().InputField = menu.chat.AddComponent<InputField>();

		menu.leaderboard = Make("Leaderboard", hud);
		menu.games = Make("Games", hud);
		menu.menu = Make("Menu", hud);
		GameObject shop = Make("Shop", hud);
		percs.no_money = shop.AddComponent<_No_Money>();
		percs.no_money.no_money = Make("NoMoney", shop);
		percs.fire_rate_image = Add<Image>(shop, "FireRateImage");
		percs.fire_price_text = Label(shop, "FireRatePrice", "");
		Press(shop, "BuyFireRate", percs, "_Buy_Fire_Rate");
		percs.fly_speed_image = Add<Image>(shop, "FlySpeedImage");
		percs.fly_price_text = Label(shop, "FlySpeedPrice", "");
		Press(shop, "BuyFlySpeed", percs, "_Buy_Fly_Speed");

		// Options starts inactive, so GameObject.Find, and with it the look, click and set
		// commands, cannot reach its controls until it is shown.
		menu.options = Make("Options", hud, false);
		GameObject settings = Make("Settings", hud);
		Options_Localization localization = settings.AddComponent<Options_Localization>();
		Options_Resolution resolution = settings.AddComponent<Options_Resolution>();
		Options_Quality quality = settings.AddComponent<Options_Quality>();
		Options_Sens sens = settings.AddComponent<Options_Sens>();
		// The option order below fixes the indices, so "set Language 2" picks the third entry,
		// Russian, and the change goes to _Change_Lang.
		localization.local_list = Choice<Dropdown>(menu.options, "Language", localization, "_Change_Lang");
		foreach (string language in new[] { "None", "English", "Russian", "Spanish", "German", "French", "Japanese", "Chinese" })
			localization.local_list.options.Add(new Dropdown.OptionData(language));
		localization.localization = Make("Localization", hud);
		localization.localization.AddComponent<LeanLocalization>();
		localization.localizationLoaders = Make("LocalizationLoaders", hud);
		resolution.dropdownMenu = Add<Dropdown>(menu.options, "Resolution");
		// There is one option per Screen.resolutions entry, in the same order, so index 2 shows
		// "1280x720"; no listener is wired to this dropdown here.
		foreach (Resolution r in Screen.resolutions) resolution.dropdownMenu.options.Add(new Dropdown.OptionData(r.ToString()));
		resolution.togle = Choice<Toggle>(menu.options, "FullScreen", resolution, "_Full_Screen");
		quality.dropdownMenu = Choice<Dropdown>(menu.options, "Quality", quality, "_Change_Quality");
		quality.dropdownMenu.options.Add(new Dropdown.OptionData("Low"));
		quality.dropdownMenu.options.Add(new Dropdown.OptionData("High"));
		Add<Text>(menu.options, "QualityLevel").gameObject.AddComponent<Quality>();
		sens.camera = orbit;
		sens.slider = Add<Slider>(menu.options, "Sensitivity");
		Press(menu.options, "SaveSens", sens, "Save");
		sound.mute_toggle = Choice<Toggle>(menu.options, "Mute", sound, "_Mute");
		sound.togle = Choice<Toggle>(menu.options, "Music", sound, "_Tog");

		GameObject tabs = Make("Tabs", hud);
		Button shopTab = Press(tabs, "ShopButton", null, null);
		shopTab.colors = new ColorBlock { normalColor = new Color(1, 1, 1), highlightedColor = new Color(1, 0.8f, 0) };
		Options_SetActive tab = shopTab.gameObject.AddComponent<Options_SetActive>();
		shopTab.onClick.AddPersistentListener(tab, "On_Shop");
		tab.shop = shop;
		tab.shop_button = shopTab.gameObject;
		tab.options = menu.options;
		tab.options_button = Press(tabs, "OptionsButton", tab, "On_Options").gameObject;
		tab.leaderboard = menu.leaderboard;
		tab.leaderboard_button = Press(tabs, "LeaderboardButton", tab, "On_LeaderBoard").gameObject;
		// This button has two listeners: the tab switch runs first, then Menu._Leaderboard_Lobby.
		tab.leaderboard_button.GetComponent<Button>().onClick.AddPersistentListener(menu, "_Leaderboard_Lobby");
		menu.shop_button = shopTab.gameObject;
		return body;
	}
}
