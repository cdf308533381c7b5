/// <summary>
/// The solo board: the same work as SteamLeaderboards under its own board_name.
/// </summary>
public class SteamLeaderboards_Single : SteamLeaderboards {
}
