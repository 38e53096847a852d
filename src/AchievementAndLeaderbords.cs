/*
 * Two static classes hold compile-time string constants: achievement and leaderboard identifiers,
 * plus one package name per class. Because they are const, their values are compiled into any code
 * that uses them, so changing one means rebuilding that code.
 */
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine; 
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.UI;


public static class Pony179913114037
{
	public const string achievement_achievement_5 = "ACHIEVEMENT_5_ID_PLACEHOLDER";
	public const string achievement_achievement_1 = "ACHIEVEMENT_1_ID_PLACEHOLDER";
	public const string leaderboard_best_records = "LEADERBOARD_BEST_RECORDS_ID_PLACEHOLDER";
	public const string package_name = "com.DordaNix.PensilPony";
	public const string achievement_achievement_2 = "ACHIEVEMENT_2_ID_PLACEHOLDER";
	public const string achievement_achievement_3 = "ACHIEVEMENT_3_ID_PLACEHOLDER";
	public const string achievement_achievement_4 = "ACHIEVEMENT_4_ID_PLACEHOLDER";
}


/// <summary>
/// Separate group with one leaderboard identifier and its own package name, independent of the
/// first class's set.
/// </summary>
public static class Gpgs220868256078
{
	public const string leaderboard_best_players = "LEADERBOARD_BEST_PLAYERS_ID_PLACEHOLDER";
	public const string package_name = "com.LorvaVia.ArkanoidCrystalSpace";
}
