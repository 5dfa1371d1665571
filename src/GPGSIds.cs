/// <summary>
/// Holds the leaderboard identifier that menumanager reports scores to.
/// </summary>
public static class GPGSIds {

	public const string leaderboard_grass_arena = "YOUR_LEADERBOARD_ID";
}
