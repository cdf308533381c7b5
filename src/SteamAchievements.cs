/*
 * Tracks play time and a kill count, and unlocks Steam achievements when either crosses a fixed
 * threshold. OnEnable runs only once SteamManager reports Steam initialized; it then records the
 * app ID, registers the stored-achievement callback, restores play time from the PlayerPrefs key
 * "Time_Game" and schedules a save every 60 seconds. Update adds each frame's time to time_game.
 * While Steam is up, it also walks m_Achievements and compares each still-locked entry's time or
 * kill threshold with time_game or stats.kills. UnlockAchievement sets the entry's flag and sends
 * the enum member name to SteamUserStats.SetAchievement. On quit the play time is saved,
 * PlayerPrefs is flushed and, outside the editor, the process is killed.
 */
using UnityEngine;
using Steamworks;
using UnityEngine.UI;

//-----------------------------------------------------
// Purpose: Unlocks the Steam Achievements ingame.
//-----------------------------------------------------
class SteamAchievements : MonoBehaviour {
	/// <summary>
	/// Built in OnEnable from the running app's ID and compared with each callback's game ID in
	/// OnAchievementStored. When OnEnable returns early because Steam is not initialized, it keeps
	/// its default value and no callback is registered.
	/// </summary>
	private CGameID m_GameID;
	/// <summary>
	/// Holds the registration made in OnEnable that routes each UserAchievementStored_t result from
	/// Steam to OnAchievementStored.
	/// </summary>
	protected Callback<UserAchievementStored_t> m_UserAchievementStored;

	//my vars
	public float time_game;
	/// <summary>
	/// Source of the kill count. Every kill case in Update reads stats.kills, so this must refer to
	/// the object whose count the milestones follow before Update reaches the first kill entry that
	/// is still locked.
	/// </summary>
	public SteamStats stats;

	/// <summary>
	/// Each member's name, taken through ToString in UnlockAchievement, is the API name sent to
	/// Steam. A member must therefore be spelled exactly like the achievement configured for the
	/// app, and renaming one changes which achievement gets set. The numeric values are never used.
	/// The order in which entries are tested comes from m_Achievements, not from this declaration.
	/// </summary>
	private enum Achievement : int {
		ACH_TIME_IN_GAME_10SEC,
		ACH_TIME_IN_GAME_1MIN,
		ACH_TIME_IN_GAME_5MIN,
		ACH_TIME_IN_GAME_10MIN,
		ACH_TIME_IN_GAME_20MIN,
		ACH_TIME_IN_GAME_30MIN,
		ACH_TIME_IN_GAME_60MIN,
		ACH_TIME_IN_GAME_90MIN,
		ACH_TIME_IN_GAME_120MIN,
		ACH_TIME_IN_GAME_130MIN,
		/// <summary>
		/// The number after "k_" is the kill count that its case in Update waits for. For
		/// example, k_3 fires once stats.kills >= 3.
		/// </summary>
		k_1,
		k_3,
		k_5,
		k_10,
		k_15,
		k_20,
		k_25,
		k_30,
		k_35,
		k_40,
		k_45,
		k_50,
		k_55,
		k_60,
		k_65,
		k_70,
		k_75,
		k_80,
		k_85,
		k_90,
		k_95,
		k_100,
		k_105,
		k_110,
		k_115,
		k_120,
		k_125,
		k_130,
		k_135,
		k_140,
		k_145,
		k_150,
		k_155,
		k_160,
		k_165,
		k_170,
		k_175,
		k_180,
		k_185,
		k_190,
		k_195,
		k_200,
		k_205,
		k_210,
		k_215,
		k_220,
		k_225,
		k_230,
		k_235,
		k_240,
		k_245,
		k_250,
		k_255,
		k_260,
		k_265,
		k_270,
		k_275,
		k_280,
		k_285,
		k_290,
		k_295,
		k_300,
		k_305,
		k_310,
		k_315,
		k_320,
		k_325,
		k_330,
		k_335,
		k_340,
		k_345,
		k_350,
		k_355,
		k_360,
		k_365,
		k_370,
		k_375,
		k_380,
		k_385,
		k_390,
		k_395,
		k_400,
		k_405,
		k_410,
		k_415,
		k_420,
		k_425,
		k_430,
		k_435,
		k_440,
		k_445,
		k_450,
		k_455,
		k_460,
		k_465,
		k_470,
		k_475,
		k_480,
		k_485,
		k_490,
		k_495,
		k_500,
		k_505,
		k_510,
		k_515,
		k_520,
		k_525,
		k_530,
		k_535,
		k_540,
		k_545,
		k_550,
		k_555,
		k_560,
		k_565,
		k_570,
		k_575,
		k_580,
		k_585,
		k_590,
		k_595,
		k_600,
		k_605,
		k_610,
		k_615,
		k_620,
		k_625,
		k_630,
		k_635,
		k_640,
		k_645,
		k_650,
		k_655,
		k_660,
		k_665,
		k_670,
		k_675,
		k_680,
		k_685,
		k_690,
		k_695,
		k_700,
		k_705,
		k_710,
		k_715,
		k_720,
		k_725,
		k_730,
		k_735,
		k_740,
		k_745,
		k_750,
		k_755,
		k_760,
		k_765,
		k_770,
		k_775,
		k_780,
		k_785,
		k_790,
		k_795,
		k_800,
		k_805,
		k_810,
		k_815,
		k_820,
		k_825,
		k_830,
		k_835,
		k_840,
		k_845,
		k_850,
		k_855,
		k_860,
		k_865,
		k_870,
		k_875,
		k_880,
		k_885,
		k_890,
		k_895,
		k_900,
		k_905,
		k_910,
		k_915,
		k_920,
		k_925,
		k_930,
		k_935,
		k_940,
		k_945,
		k_950,
		k_955,
		k_960,
		k_965,
		k_970,
		k_975,
		k_980,
		k_985,
		k_990,
		k_995,
		/// <summary>
		/// Kill members step by five from k_5 up to this one. After it, every count from 1001 to
		/// 1113 has its own member, so the numbers in the names can't be computed from a fixed
		/// step.
		/// </summary>
		k_1000,
		k_1001,
		k_1002,
		k_1003,
		k_1004,
		k_1005,
		k_1006,
		k_1007,
		k_1008,
		k_1009,
		k_1010,
		k_1011,
		k_1012,
		k_1013,
		k_1014,
		k_1015,
		k_1016,
		k_1017,
		k_1018,
		k_1019,
		k_1020,
		k_1021,
		k_1022,
		k_1023,
		k_1024,
		k_1025,
		k_1026,
		k_1027,
		k_1028,
		k_1029,
		k_1030,
		k_1031,
		k_1032,
		k_1033,
		k_1034,
		k_1035,
		k_1036,
		k_1037,
		k_1038,
		k_1039,
		k_1040,
		k_1041,
		k_1042,
		k_1043,
		k_1044,
		k_1045,
		k_1046,
		k_1047,
		k_1048,
		k_1049,
		k_1050,
		k_1051,
		k_1052,
		k_1053,
		k_1054,
		k_1055,
		k_1056,
		k_1057,
		k_1058,
		k_1059,
		k_1060,
		k_1061,
		k_1062,
		k_1063,
		k_1064,
		k_1065,
		k_1066,
		k_1067,
		k_1068,
		k_1069,
		k_1070,
		k_1071,
		k_1072,
		k_1073,
		k_1074,
		k_1075,
		k_1076,
		k_1077,
		k_1078,
		k_1079,
		k_1080,
		k_1081,
		k_1082,
		k_1083,
		k_1084,
		k_1085,
		k_1086,
		k_1087,
		k_1088,
		k_1089,
		k_1090,
		k_1091,
		k_1092,
		k_1093,
		k_1094,
		k_1095,
		k_1096,
		k_1097,
		k_1098,
		k_1099,
		k_1100,
		k_1101,
		k_1102,
		k_1103,
		k_1104,
		k_1105,
		k_1106,
		k_1107,
		k_1108,
		k_1109,
		k_1110,
		k_1111,
		k_1112,
		k_1113,
	};

	/// <summary>
	/// Runtime table that Update walks every frame. Each entry starts locked, with string.Empty for
	/// its name and description. An enum member is only ever tested if it has an entry here. The
	/// position in this array sets the order in which entries are tested and unlocked within one
	/// frame. Entries are never removed; an unlocked one stays in place and is skipped by its flag.
	/// </summary>
	private Achievement_t[] m_Achievements = new Achievement_t[] {
		new Achievement_t(Achievement.ACH_TIME_IN_GAME_10SEC, string.Empty,string.Empty),
		new Achievement_t(Achievement.ACH_TIME_IN_GAME_1MIN, string.Empty,string.Empty),
		new Achievement_t(Achievement.ACH_TIME_IN_GAME_5MIN, string.Empty,string.Empty),
		new Achievement_t(Achievement.ACH_TIME_IN_GAME_10MIN, string.Empty,string.Empty),
		new Achievement_t(Achievement.ACH_TIME_IN_GAME_20MIN, string.Empty,string.Empty),
		new Achievement_t(Achievement.ACH_TIME_IN_GAME_30MIN, string.Empty,string.Empty),
		new Achievement_t(Achievement.ACH_TIME_IN_GAME_60MIN, string.Empty,string.Empty),
		new Achievement_t(Achievement.ACH_TIME_IN_GAME_90MIN, string.Empty,string.Empty),
		new Achievement_t(Achievement.ACH_TIME_IN_GAME_120MIN, string.Empty,string.Empty),
		new Achievement_t(Achievement.ACH_TIME_IN_GAME_130MIN, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_3, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_5, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_10, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_15, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_20, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_25, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_30, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_35, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_40, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_45, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_50, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_55, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_60, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_65, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_70, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_75, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_80, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_85, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_90, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_95, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_100, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_105, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_110, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_115, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_120, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_125, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_130, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_135, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_140, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_145, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_150, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_155, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_160, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_165, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_170, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_175, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_180, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_185, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_190, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_195, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_200, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_205, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_210, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_215, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_220, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_225, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_230, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_235, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_240, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_245, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_250, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_255, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_260, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_265, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_270, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_275, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_280, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_285, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_290, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_295, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_300, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_305, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_310, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_315, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_320, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_325, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_330, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_335, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_340, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_345, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_350, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_355, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_360, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_365, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_370, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_375, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_380, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_385, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_390, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_395, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_400, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_405, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_410, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_415, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_420, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_425, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_430, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_435, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_440, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_445, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_450, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_455, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_460, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_465, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_470, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_475, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_480, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_485, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_490, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_495, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_500, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_505, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_510, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_515, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_520, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_525, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_530, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_535, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_540, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_545, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_550, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_555, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_560, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_565, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_570, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_575, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_580, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_585, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_590, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_595, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_600, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_605, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_610, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_615, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_620, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_625, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_630, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_635, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_640, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_645, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_650, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_655, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_660, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_665, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_670, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_675, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_680, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_685, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_690, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_695, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_700, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_705, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_710, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_715, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_720, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_725, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_730, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_735, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_740, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_745, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_750, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_755, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_760, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_765, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_770, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_775, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_780, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_785, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_790, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_795, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_800, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_805, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_810, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_815, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_820, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_825, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_830, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_835, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_840, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_845, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_850, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_855, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_860, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_865, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_870, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_875, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_880, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_885, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_890, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_895, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_900, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_905, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_910, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_915, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_920, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_925, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_930, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_935, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_940, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_945, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_950, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_955, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_960, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_965, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_970, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_975, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_980, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_985, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_990, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_995, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1000, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1001, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1002, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1003, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1004, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1005, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1006, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1007, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1008, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1009, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1010, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1011, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1012, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1013, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1014, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1015, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1016, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1017, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1018, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1019, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1020, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1021, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1022, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1023, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1024, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1025, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1026, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1027, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1028, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1029, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1030, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1031, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1032, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1033, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1034, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1035, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1036, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1037, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1038, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1039, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1040, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1041, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1042, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1043, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1044, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1045, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1046, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1047, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1048, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1049, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1050, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1051, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1052, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1053, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1054, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1055, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1056, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1057, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1058, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1059, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1060, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1061, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1062, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1063, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1064, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1065, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1066, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1067, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1068, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1069, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1070, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1071, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1072, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1073, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1074, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1075, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1076, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1077, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1078, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1079, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1080, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1081, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1082, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1083, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1084, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1085, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1086, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1087, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1088, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1089, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1090, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1091, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1092, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1093, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1094, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1095, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1096, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1097, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1098, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1099, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1100, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1101, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1102, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1103, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1104, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1105, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1106, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1107, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1108, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1109, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1110, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1111, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1112, string.Empty,string.Empty),
		new Achievement_t(Achievement.k_1113, string.Empty,string.Empty),
		




	};
	
	//-----------------------------------------------------
	// Purpose: Just a container with the Achievement name,
	// Description and if its achieved or not.
	//-----------------------------------------------------
	private class Achievement_t {
		/// <summary>
		/// Picks the case in Update's switch and, through its name, the Steam API name that
		/// UnlockAchievement sends.
		/// </summary>
		public Achievement m_eAchievementID;
		/// <summary>
		/// Every entry in m_Achievements passes string.Empty here and for the description.
		/// </summary>
		public string m_strName;
		public string m_strDescription;
		/// <summary>
		/// Set only by UnlockAchievement and checked at the top of Update's loop; once true, the
		/// entry is skipped for as long as this component lives. It is not read back from Steam, so
		/// after a restart it is false again. Any threshold already met, such as a restored play
		/// time above 600 seconds, is then sent to Steam again on the first frame Steam is
		/// initialized.
		/// </summary>
		public bool m_bAchieved;

		/// <summary>
		/// Creates an Achievement. You can use achievement that you've already set up on the Steam Partner site.
		/// </summary>
		/// <param name="achievementID">Achievement ID.</param>
		/// <param name="name">Human readable name.</param>
		/// <param name="desc">Human readable description.</param>
		public Achievement_t(Achievement achievementID, string name, string desc) { 
			m_eAchievementID = achievementID;
			m_strName = name;
			m_strDescription = desc;
			// Every entry starts locked locally, whatever its state on Steam; only the checks in
			// Update set this to true.
			m_bAchieved = false;
		}
	};

	// Very important at init
	void OnEnable() {
		// When Steam is not initialized, this returns before any setup. Play time is then not
		// restored and the periodic save is never scheduled, while Update still adds frame time to
		// whatever time_game currently holds.
		if (!SteamManager.Initialized)
			return;
		
		// SteamUtils.GetAppID gives the ID of the running app. Wrapping it in CGameID produces the
		// 64-bit form that callbacks report in m_nGameID, which OnAchievementStored compares
		// against.
		m_GameID = new CGameID(SteamUtils.GetAppID());

		// Registers OnAchievementStored for UserAchievementStored_t results. The handler runs
		// later, when queued Steam callbacks are dispatched, not during this call.
		m_UserAchievementStored = Callback<UserAchievementStored_t>.Create(OnAchievementStored);
		
		// GetFloat returns 0 when "Time_Game" has never been written, so a first run counts from
		// zero. _Save_Time_Game writes the same key, so the two strings must change together or
		// saved time is lost on the next start.
		time_game = PlayerPrefs.GetFloat ("Time_Game");

		// Runs _Save_Time_Game 1 second from now and then every 60 seconds: at 1 s, 61 s, 121 s
		// and so on. The method is found by its name string, so renaming it stops the saves
		// without any compile error. Time played between the last periodic save and quitting is
		// kept only by the save in OnApplicationQuit.
		InvokeRepeating ("_Save_Time_Game", 1f, 60f);
	}
	
	/// <summary>
	/// Only logs the result of a stored achievement; it changes no state in this class, and results
	/// for other game IDs produce no output.
	/// </summary>
	private void OnAchievementStored(UserAchievementStored_t pCallback) {
		// We may get callbacks for other games' stats arriving, ignore them
		if ((ulong)m_GameID == pCallback.m_nGameID) {
			// Steam reports a maximum progress of 0 for a full unlock. Any other value means the
			// callback reports progress toward an achievement rather than an unlock.
			if (0 == pCallback.m_nMaxProgress) {
				// The name in the callback is Steam's API name; for achievements set by this class
				// it equals the enum member name, such as "k_3".
				Debug.Log("Achievement '" + pCallback.m_rgchAchievementName + "' unlocked!");
			} else {
				// Logs current and maximum progress as a pair; 3 of 10, for example, prints
				// "(3,10)".
				Debug.Log("Achievement '" + pCallback.m_rgchAchievementName + "' progress callback, (" + pCallback.m_nCurProgress + "," + pCallback.m_nMaxProgress + ")");
			}
		}
	}
	
	//-----------------------------------------------------
	// Purpose: Unlock this achievement
	//-----------------------------------------------------
	private void UnlockAchievement(Achievement_t achievement) {
		// The flag is set before the Steam call, so Update skips this entry from the next loop
		// step on, whatever SetAchievement returns. Its bool result is not checked here.
		achievement.m_bAchieved = true;
		
		// mark it down
		SteamUserStats.SetAchievement(achievement.m_eAchievementID.ToString());
	}

	/// <summary>
	/// Called by name from the InvokeRepeating set up in OnEnable, and directly from
	/// OnApplicationQuit. SetFloat only updates PlayerPrefs in memory; within this class the write
	/// to storage is the PlayerPrefs.Save call in OnApplicationQuit.
	/// </summary>
	public void _Save_Time_Game(){
		// Only this line stores play time. OnApplicationQuit calls it a last time before the
		// process ends.
		PlayerPrefs.SetFloat ("Time_Game", time_game);
	}
	
	/// <summary>
	/// Runs every frame: it first advances play time and then, only while Steam is initialized,
	/// tests each still-locked entry against its threshold. Several entries can unlock in one
	/// frame. A restored time_game of 700 seconds unlocks the 10 second, 1, 5 and 10 minute entries
	/// together and leaves the 20 minute entry, at 1200 seconds, locked.
	/// </summary>
	void Update() {


		// Time.deltaTime is the scaled duration of the last frame, so play time stops while
		// Time.timeScale is 0 and grows faster above 1. This step comes before the Steam check, so
		// time keeps counting while Steam is unavailable.
		time_game = time_game + Time.deltaTime;

		// While Steam is down, no entry is tested or flagged. Time thresholds passed in the
		// meantime unlock on the first frame Steam reports as initialized, because time_game still
		// holds the larger value.
		if (!SteamManager.Initialized)
			return;

		// for each achievement, see if it's unlocked or not
		foreach (Achievement_t ach in m_Achievements) {
			// Skips entries already unlocked while this component lives, so SetAchievement is
			// called at most once per entry in that span.
			if (ach.m_bAchieved) continue;

			// Each case compares one quantity with its fixed threshold and then breaks, whether or
			// not it unlocked. An entry whose threshold isn't met stays locked and is tested again
			// next frame. An enum value given no case here would never unlock.
			switch (ach.m_eAchievementID){

			// Ten seconds of play. With time_game at 9.98 and a 0.03 second frame, Update first
			// raises it to 10.01, so this entry unlocks in that same frame.
			case Achievement.ACH_TIME_IN_GAME_10SEC:
				if(time_game >= 10){
					UnlockAchievement(ach);
				}
				break;
			// One minute: 1 × 60 = 60 seconds.
			case Achievement.ACH_TIME_IN_GAME_1MIN:
				if(time_game >= 60){
					UnlockAchievement(ach);
				}
				break;
			// Five minutes: 5 × 60 = 300 seconds.
			case Achievement.ACH_TIME_IN_GAME_5MIN:
				if(time_game >= 300){
					UnlockAchievement(ach);
				}
				break;
			// Ten minutes: 10 × 60 = 600 seconds. A restored value of 599.5 needs about half a
			// second more play before this unlocks.
			case Achievement.ACH_TIME_IN_GAME_10MIN:
				if(time_game >= 600){
					UnlockAchievement(ach);
				}
				break;
			// Twenty minutes: 20 × 60 = 1200 seconds.
			case Achievement.ACH_TIME_IN_GAME_20MIN:
				if(time_game >= 1200){
					UnlockAchievement(ach);
				}
				break;
			// Thirty minutes: 30 × 60 = 1800 seconds.
			case Achievement.ACH_TIME_IN_GAME_30MIN:
				if(time_game >= 1800){
					UnlockAchievement(ach);
				}
				break;
			// Sixty minutes: 60 × 60 = 3600 seconds, one hour.
			case Achievement.ACH_TIME_IN_GAME_60MIN:
				if(time_game >= 3600){
					UnlockAchievement(ach);
				}
				break;
			// Ninety minutes: 90 × 60 = 5400 seconds.
			case Achievement.ACH_TIME_IN_GAME_90MIN:
				if(time_game >= 5400){
					UnlockAchievement(ach);
				}
				break;
			// 120 minutes: 120 × 60 = 7200 seconds, two hours.
			case Achievement.ACH_TIME_IN_GAME_120MIN:
				if(time_game >= 7200){
					UnlockAchievement(ach);
				}
				break;
			// The last time milestone: 130 minutes, 130 × 60 = 7800 seconds. After it, time_game
			// keeps growing but no time case remains to test it against.
			case Achievement.ACH_TIME_IN_GAME_130MIN:
				if(time_game >= 7800){
					UnlockAchievement(ach);

				}
				break;
			// Kill milestones use >=, so a count that moves from 4 to 6 between two frames still
			// unlocks k_5.
			case Achievement.k_1:
				// The first kill. While stats.kills is 0 this entry stays locked and is tested
				// again every frame.
				if(stats.kills >= 1){
					UnlockAchievement(ach);
				}
				break;
			// Like every kill case, this one is only evaluated after the Steam check, so kills
			// made while Steam was not initialized unlock it once Steam is up.
			case Achievement.k_3:
				if(stats.kills >= 3){
					UnlockAchievement(ach);
				}
				break;
			// Thresholds from here rise in steps of five up to 1000. If the count reaches 5 within
			// a single frame, k_1, k_3 and this entry all unlock in that same frame.
			case Achievement.k_5:
				if(stats.kills >= 5){
					UnlockAchievement(ach);
				}
				break;
			// Ten kills. With stats.kills at 12, one pass of the loop unlocks k_1, k_3, k_5 and
			// k_10 and leaves k_15 locked until three more kills.
			case Achievement.k_10:
				if(stats.kills >= 10){
					UnlockAchievement(ach);
				}
				break;
			// Fifteen kills. Because the test is >= rather than ==, a count already at 40 when
			// this entry is first tested still unlocks it.
			case Achievement.k_15:
				if(stats.kills >= 15){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_20:
				if(stats.kills >= 20){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_25:
				if(stats.kills >= 25){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_30:
				if(stats.kills >= 30){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_35:
				if(stats.kills >= 35){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_40:
				if(stats.kills >= 40){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_45:
				if(stats.kills >= 45){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_50:
				if(stats.kills >= 50){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_55:
				if(stats.kills >= 55){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_60:
				if(stats.kills >= 60){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_65:
				if(stats.kills >= 65){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_70:
				if(stats.kills >= 70){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_75:
				if(stats.kills >= 75){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_80:
				if(stats.kills >= 80){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_85:
				if(stats.kills >= 85){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_90:
				if(stats.kills >= 90){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_95:
				if(stats.kills >= 95){
					UnlockAchievement(ach);
				}
				break;
			// One hundred kills. This is the 20th entry of the step-of-five run that begins at
			// k_5, since (100 − 5) / 5 + 1 = 20.
			case Achievement.k_100:
				if(stats.kills >= 100){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_105:
				if(stats.kills >= 105){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_110:
				if(stats.kills >= 110){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_115:
				if(stats.kills >= 115){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_120:
				if(stats.kills >= 120){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_125:
				if(stats.kills >= 125){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_130:
				if(stats.kills >= 130){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_135:
				if(stats.kills >= 135){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_140:
				if(stats.kills >= 140){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_145:
				if(stats.kills >= 145){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_150:
				if(stats.kills >= 150){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_155:
				if(stats.kills >= 155){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_160:
				if(stats.kills >= 160){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_165:
				if(stats.kills >= 165){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_170:
				if(stats.kills >= 170){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_175:
				if(stats.kills >= 175){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_180:
				if(stats.kills >= 180){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_185:
				if(stats.kills >= 185){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_190:
				if(stats.kills >= 190){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_195:
				if(stats.kills >= 195){
					UnlockAchievement(ach);
				}
				break;
			// At 200 kills, 42 kill entries are unlocked: k_1, k_3 and the 40 from k_5 to k_200,
			// since (200 − 5) / 5 + 1 = 40.
			case Achievement.k_200:
				if(stats.kills >= 200){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_205:
				if(stats.kills >= 205){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_210:
				if(stats.kills >= 210){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_215:
				if(stats.kills >= 215){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_220:
				if(stats.kills >= 220){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_225:
				if(stats.kills >= 225){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_230:
				if(stats.kills >= 230){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_235:
				if(stats.kills >= 235){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_240:
				if(stats.kills >= 240){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_245:
				if(stats.kills >= 245){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_250:
				if(stats.kills >= 250){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_255:
				if(stats.kills >= 255){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_260:
				if(stats.kills >= 260){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_265:
				if(stats.kills >= 265){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_270:
				if(stats.kills >= 270){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_275:
				if(stats.kills >= 275){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_280:
				if(stats.kills >= 280){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_285:
				if(stats.kills >= 285){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_290:
				if(stats.kills >= 290){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_295:
				if(stats.kills >= 295){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_300:
				if(stats.kills >= 300){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_305:
				if(stats.kills >= 305){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_310:
				if(stats.kills >= 310){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_315:
				if(stats.kills >= 315){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_320:
				if(stats.kills >= 320){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_325:
				if(stats.kills >= 325){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_330:
				if(stats.kills >= 330){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_335:
				if(stats.kills >= 335){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_340:
				if(stats.kills >= 340){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_345:
				if(stats.kills >= 345){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_350:
				if(stats.kills >= 350){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_355:
				if(stats.kills >= 355){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_360:
				if(stats.kills >= 360){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_365:
				if(stats.kills >= 365){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_370:
				if(stats.kills >= 370){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_375:
				if(stats.kills >= 375){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_380:
				if(stats.kills >= 380){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_385:
				if(stats.kills >= 385){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_390:
				if(stats.kills >= 390){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_395:
				if(stats.kills >= 395){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_400:
				if(stats.kills >= 400){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_405:
				if(stats.kills >= 405){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_410:
				if(stats.kills >= 410){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_415:
				if(stats.kills >= 415){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_420:
				if(stats.kills >= 420){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_425:
				if(stats.kills >= 425){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_430:
				if(stats.kills >= 430){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_435:
				if(stats.kills >= 435){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_440:
				if(stats.kills >= 440){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_445:
				if(stats.kills >= 445){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_450:
				if(stats.kills >= 450){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_455:
				if(stats.kills >= 455){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_460:
				if(stats.kills >= 460){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_465:
				if(stats.kills >= 465){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_470:
				if(stats.kills >= 470){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_475:
				if(stats.kills >= 475){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_480:
				if(stats.kills >= 480){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_485:
				if(stats.kills >= 485){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_490:
				if(stats.kills >= 490){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_495:
				if(stats.kills >= 495){
					UnlockAchievement(ach);
				}
				break;
			// At 500 kills, 102 kill entries are unlocked: k_1, k_3 and the 100 from k_5 to k_500,
			// since (500 − 5) / 5 + 1 = 100.
			case Achievement.k_500:
				if(stats.kills >= 500){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_505:
				if(stats.kills >= 505){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_510:
				if(stats.kills >= 510){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_515:
				if(stats.kills >= 515){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_520:
				if(stats.kills >= 520){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_525:
				if(stats.kills >= 525){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_530:
				if(stats.kills >= 530){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_535:
				if(stats.kills >= 535){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_540:
				if(stats.kills >= 540){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_545:
				if(stats.kills >= 545){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_550:
				if(stats.kills >= 550){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_555:
				if(stats.kills >= 555){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_560:
				if(stats.kills >= 560){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_565:
				if(stats.kills >= 565){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_570:
				if(stats.kills >= 570){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_575:
				if(stats.kills >= 575){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_580:
				if(stats.kills >= 580){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_585:
				if(stats.kills >= 585){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_590:
				if(stats.kills >= 590){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_595:
				if(stats.kills >= 595){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_600:
				if(stats.kills >= 600){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_605:
				if(stats.kills >= 605){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_610:
				if(stats.kills >= 610){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_615:
				if(stats.kills >= 615){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_620:
				if(stats.kills >= 620){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_625:
				if(stats.kills >= 625){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_630:
				if(stats.kills >= 630){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_635:
				if(stats.kills >= 635){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_640:
				if(stats.kills >= 640){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_645:
				if(stats.kills >= 645){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_650:
				if(stats.kills >= 650){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_655:
				if(stats.kills >= 655){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_660:
				if(stats.kills >= 660){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_665:
				if(stats.kills >= 665){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_670:
				if(stats.kills >= 670){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_675:
				if(stats.kills >= 675){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_680:
				if(stats.kills >= 680){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_685:
				if(stats.kills >= 685){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_690:
				if(stats.kills >= 690){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_695:
				if(stats.kills >= 695){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_700:
				if(stats.kills >= 700){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_705:
				if(stats.kills >= 705){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_710:
				if(stats.kills >= 710){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_715:
				if(stats.kills >= 715){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_720:
				if(stats.kills >= 720){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_725:
				if(stats.kills >= 725){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_730:
				if(stats.kills >= 730){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_735:
				if(stats.kills >= 735){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_740:
				if(stats.kills >= 740){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_745:
				if(stats.kills >= 745){
					UnlockAchievement(ach);
				}
				break;
			// Unlocked entries stay in m_Achievements and are skipped only by their flag. At 750
			// kills, the loop therefore still visits every entry each frame but runs a comparison
			// only for the locked ones above 750.
			case Achievement.k_750:
				if(stats.kills >= 750){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_755:
				if(stats.kills >= 755){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_760:
				if(stats.kills >= 760){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_765:
				if(stats.kills >= 765){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_770:
				if(stats.kills >= 770){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_775:
				if(stats.kills >= 775){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_780:
				if(stats.kills >= 780){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_785:
				if(stats.kills >= 785){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_790:
				if(stats.kills >= 790){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_795:
				if(stats.kills >= 795){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_800:
				if(stats.kills >= 800){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_805:
				if(stats.kills >= 805){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_810:
				if(stats.kills >= 810){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_815:
				if(stats.kills >= 815){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_820:
				if(stats.kills >= 820){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_825:
				if(stats.kills >= 825){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_830:
				if(stats.kills >= 830){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_835:
				if(stats.kills >= 835){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_840:
				if(stats.kills >= 840){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_845:
				if(stats.kills >= 845){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_850:
				if(stats.kills >= 850){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_855:
				if(stats.kills >= 855){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_860:
				if(stats.kills >= 860){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_865:
				if(stats.kills >= 865){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_870:
				if(stats.kills >= 870){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_875:
				if(stats.kills >= 875){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_880:
				if(stats.kills >= 880){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_885:
				if(stats.kills >= 885){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_890:
				if(stats.kills >= 890){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_895:
				if(stats.kills >= 895){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_900:
				if(stats.kills >= 900){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_905:
				if(stats.kills >= 905){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_910:
				if(stats.kills >= 910){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_915:
				if(stats.kills >= 915){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_920:
				if(stats.kills >= 920){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_925:
				if(stats.kills >= 925){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_930:
				if(stats.kills >= 930){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_935:
				if(stats.kills >= 935){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_940:
				if(stats.kills >= 940){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_945:
				if(stats.kills >= 945){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_950:
				if(stats.kills >= 950){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_955:
				if(stats.kills >= 955){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_960:
				if(stats.kills >= 960){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_965:
				if(stats.kills >= 965){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_970:
				if(stats.kills >= 970){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_975:
				if(stats.kills >= 975){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_980:
				if(stats.kills >= 980){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_985:
				if(stats.kills >= 985){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_990:
				if(stats.kills >= 990){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_995:
				if(stats.kills >= 995){
					UnlockAchievement(ach);
				}
				break;
			// The last step-of-five threshold. A count of 1000 leaves 202 kill entries unlocked:
			// k_1, k_3 and the 200 from k_5 to k_1000.
			case Achievement.k_1000:
				if(stats.kills >= 1000){
					UnlockAchievement(ach);
				}
				break;
			// From here every single kill count up to 1113 has its own achievement.
			case Achievement.k_1001:
				if(stats.kills >= 1001){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1002:
				if(stats.kills >= 1002){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1003:
				if(stats.kills >= 1003){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1004:
				if(stats.kills >= 1004){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1005:
				if(stats.kills >= 1005){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1006:
				if(stats.kills >= 1006){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1007:
				if(stats.kills >= 1007){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1008:
				if(stats.kills >= 1008){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1009:
				if(stats.kills >= 1009){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1010:
				if(stats.kills >= 1010){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1011:
				if(stats.kills >= 1011){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1012:
				if(stats.kills >= 1012){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1013:
				if(stats.kills >= 1013){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1014:
				if(stats.kills >= 1014){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1015:
				if(stats.kills >= 1015){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1016:
				if(stats.kills >= 1016){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1017:
				if(stats.kills >= 1017){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1018:
				if(stats.kills >= 1018){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1019:
				if(stats.kills >= 1019){
					UnlockAchievement(ach);
				}
				break;
			// Above 1000, each kill moves past one milestone. A count that jumps from 1018 to 1021
			// between two frames unlocks k_1019, k_1020 and k_1021 in the same loop.
			case Achievement.k_1020:
				if(stats.kills >= 1020){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1021:
				if(stats.kills >= 1021){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1022:
				if(stats.kills >= 1022){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1023:
				if(stats.kills >= 1023){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1024:
				if(stats.kills >= 1024){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1025:
				if(stats.kills >= 1025){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1026:
				if(stats.kills >= 1026){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1027:
				if(stats.kills >= 1027){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1028:
				if(stats.kills >= 1028){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1029:
				if(stats.kills >= 1029){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1030:
				if(stats.kills >= 1030){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1031:
				if(stats.kills >= 1031){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1032:
				if(stats.kills >= 1032){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1033:
				if(stats.kills >= 1033){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1034:
				if(stats.kills >= 1034){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1035:
				if(stats.kills >= 1035){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1036:
				if(stats.kills >= 1036){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1037:
				if(stats.kills >= 1037){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1038:
				if(stats.kills >= 1038){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1039:
				if(stats.kills >= 1039){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1040:
				if(stats.kills >= 1040){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1041:
				if(stats.kills >= 1041){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1042:
				if(stats.kills >= 1042){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1043:
				if(stats.kills >= 1043){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1044:
				if(stats.kills >= 1044){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1045:
				if(stats.kills >= 1045){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1046:
				if(stats.kills >= 1046){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1047:
				if(stats.kills >= 1047){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1048:
				if(stats.kills >= 1048){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1049:
				if(stats.kills >= 1049){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1050:
				if(stats.kills >= 1050){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1051:
				if(stats.kills >= 1051){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1052:
				if(stats.kills >= 1052){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1053:
				if(stats.kills >= 1053){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1054:
				if(stats.kills >= 1054){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1055:
				if(stats.kills >= 1055){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1056:
				if(stats.kills >= 1056){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1057:
				if(stats.kills >= 1057){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1058:
				if(stats.kills >= 1058){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1059:
				if(stats.kills >= 1059){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1060:
				if(stats.kills >= 1060){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1061:
				if(stats.kills >= 1061){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1062:
				if(stats.kills >= 1062){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1063:
				if(stats.kills >= 1063){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1064:
				if(stats.kills >= 1064){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1065:
				if(stats.kills >= 1065){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1066:
				if(stats.kills >= 1066){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1067:
				if(stats.kills >= 1067){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1068:
				if(stats.kills >= 1068){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1069:
				if(stats.kills >= 1069){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1070:
				if(stats.kills >= 1070){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1071:
				if(stats.kills >= 1071){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1072:
				if(stats.kills >= 1072){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1073:
				if(stats.kills >= 1073){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1074:
				if(stats.kills >= 1074){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1075:
				if(stats.kills >= 1075){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1076:
				if(stats.kills >= 1076){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1077:
				if(stats.kills >= 1077){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1078:
				if(stats.kills >= 1078){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1079:
				if(stats.kills >= 1079){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1080:
				if(stats.kills >= 1080){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1081:
				if(stats.kills >= 1081){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1082:
				if(stats.kills >= 1082){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1083:
				if(stats.kills >= 1083){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1084:
				if(stats.kills >= 1084){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1085:
				if(stats.kills >= 1085){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1086:
				if(stats.kills >= 1086){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1087:
				if(stats.kills >= 1087){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1088:
				if(stats.kills >= 1088){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1089:
				if(stats.kills >= 1089){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1090:
				if(stats.kills >= 1090){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1091:
				if(stats.kills >= 1091){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1092:
				if(stats.kills >= 1092){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1093:
				if(stats.kills >= 1093){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1094:
				if(stats.kills >= 1094){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1095:
				if(stats.kills >= 1095){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1096:
				if(stats.kills >= 1096){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1097:
				if(stats.kills >= 1097){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1098:
				if(stats.kills >= 1098){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1099:
				if(stats.kills >= 1099){
					UnlockAchievement(ach);
				}
				break;
			// With stats.kills at 1100, every kill entry up to here is unlocked. The remaining
			// thirteen, k_1101 through k_1113, are still tested each frame.
			case Achievement.k_1100:
				if(stats.kills >= 1100){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1101:
				if(stats.kills >= 1101){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1102:
				if(stats.kills >= 1102){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1103:
				if(stats.kills >= 1103){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1104:
				if(stats.kills >= 1104){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1105:
				if(stats.kills >= 1105){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1106:
				if(stats.kills >= 1106){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1107:
				if(stats.kills >= 1107){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1108:
				if(stats.kills >= 1108){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1109:
				if(stats.kills >= 1109){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1110:
				if(stats.kills >= 1110){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1111:
				if(stats.kills >= 1111){
					UnlockAchievement(ach);
				}
				break;
			case Achievement.k_1112:
				if(stats.kills >= 1112){
					UnlockAchievement(ach);
				}
				break;
			// The highest kill milestone.
			case Achievement.k_1113:
				// When this unlocks, all 315 kill entries are flagged: the 202 up to k_1000 plus
				// the 113 from k_1001 to k_1113. The loop then skips them all.
				if(stats.kills >= 1113){
					UnlockAchievement(ach);
				}
				break;
			}
		}
	}

	/// <summary>
	/// Runs when the application is quitting. Play time is saved here where OnEnable scheduled its
	/// periodic save, and preferences are written out before the process ends.
	/// </summary>
	void OnApplicationQuit(){
		// IsInvoking is true only when OnEnable passed the Steam check and scheduled the periodic
		// save, so this final save runs only in that case. Quitting 45 seconds after the last
		// periodic save, for example, keeps those 45 seconds only through this call.
		if (IsInvoking ("_Save_Time_Game"))
			_Save_Time_Game ();
		// Flushes PlayerPrefs, including the play time just stored, to storage. This must come
		// before the Kill below, because a killed process skips Unity's normal shutdown.
		PlayerPrefs.Save ();
		// In the editor the current process is the editor itself, so killing it would close the
		// editor; the kill runs only in a built player.
		if (!Application.isEditor) // Opened as a game
		{
			// Kill ends the process at once, so nothing after this call runs, and later quit or
			// destroy handlers on other objects may not run either.
			System.Diagnostics.Process.GetCurrentProcess().Kill (); // Kill if this game's process is still running after its window closed.
		}
	}
}
