/*
 * Holds the string identifiers for two game packages plus the ad, analytics and Chartboost
 * settings, all as public fields of a class that is never instantiated.
 */
using UnityEngine;

public class AdsIds: System.Object
{
	public const string game1 = "com.shoot.strike.fire.war.wt";
	public const string game2 = "com.sniper.shooter.killer.wl";
	/// <summary>
	/// These are static but not const, so any code can reassign them at runtime.
	/// </summary>
	public static string admobBannerId = "ADMOB_BANNER_UNIT_ID";
	public static string admobFullId = "ADMOB_INTERSTITIAL_UNIT_ID";
	public static string unityId = "UNITY_ADS_GAME_ID";
	public static string googleAnalysisId = "GOOGLE_ANALYTICS_TRACKING_ID";
	public static string chartboostAppId = "CHARTBOOST_APP_ID";
	public static string chartboostAppSign = "CHARTBOOST_APP_SIGNATURE";
}
