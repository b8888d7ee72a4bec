// AUTO-GENERATED FILE.  DO NOT MODIFY.

public static class GPGSIds {
	/// <summary>
	/// Store's ACHV button unlocks the five achievement IDs in this class when the highest sniper
	/// level reaches 5, 10, 20, 30 or 50.
	/// </summary>
	public const string achievement_advanced_hunter = "YOUR_ACHIEVEMENT_ADVANCED_HUNTER_ID";
	public const string quest_reward_30000_coins_killed_100_enemies = "YOUR_QUEST_KILLED_100_ENEMIES_ID";
	public const string achievement_senior_hunter = "YOUR_ACHIEVEMENT_SENIOR_HUNTER_ID";
	public const string achievement_assassin_hunter = "YOUR_ACHIEVEMENT_ASSASSIN_HUNTER_ID";
	/// <summary>
	/// Store.MapBtnResponse picks a leaderboard ID by Rank button number: 1 ice brick, 2 desert, 3
	/// city, 4 kabul.
	/// </summary>
	public const string leaderboard_city_level_rank = "YOUR_LEADERBOARD_CITY_LEVEL_RANK_ID";
	public const string leaderboard_desert_level_rank = "YOUR_LEADERBOARD_DESERT_LEVEL_RANK_ID";
	public const string leaderboard_kabul_level_rank = "YOUR_LEADERBOARD_KABUL_LEVEL_RANK_ID";
	public const string event_kill_enemies_count = "YOUR_EVENT_KILL_ENEMIES_COUNT_ID";
	public const string achievement_elite_hunter = "YOUR_ACHIEVEMENT_ELITE_HUNTER_ID";
	public const string achievement_primary_hunter = "YOUR_ACHIEVEMENT_PRIMARY_HUNTER_ID";
	public const string leaderboard_ice_brick_level_rank = "YOUR_LEADERBOARD_ICE_BRICK_LEVEL_RANK_ID";
}
