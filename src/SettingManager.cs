/*
 * Declares a control-mode enum and a static class of string constants used as identifiers for
 * three leaderboards and forty achievements. Nothing here holds state or runs logic; callers pass
 * these values wherever an identifier is required.
 */
using UnityEngine;

/// <summary>
/// ControlMode starts at 1, so touch is 2, and a default or zero-initialized ControlMode equals
/// neither named member; code that compares against simple or touch must set the value explicitly.
/// </summary>
public enum ControlMode 
{
	simple = 1,
	touch,
};

/// <summary>
/// Each member is a const, so its string is copied into calling code at compile time; changing a
/// value requires recompiling everything that uses it, not just this class.
/// </summary>
public static class LeaderboardManagers {
	
	/// <summary>
	/// Members are not sorted by name or by the number in the name, so look them up by name rather
	/// than by position.
	/// </summary>
	public const string achievement_160_sp = "ACHIEVEMENT_160_SP_ID";
	public const string achievement_400_km = "ACHIEVEMENT_400_KM_ID";
	public const string achievement_30_cc = "ACHIEVEMENT_30_CC_ID";
	public const string achievement_100_sp = "ACHIEVEMENT_100_SP_ID";
	public const string achievement_80_sp = "ACHIEVEMENT_80_SP_ID";
	public const string achievement_10_km = "ACHIEVEMENT_10_KM_ID";
	/// <summary>
	/// One of the three leaderboard identifiers; the others are leaderboard_one_way and
	/// leaderboard_two_way further down.
	/// </summary>
	public const string leaderboard_time_limit = "LEADERBOARD_TIME_LIMIT_ID";
	public const string achievement_5025km = "ACHIEVEMENT_5025KM_ID";
	public const string achievement_8000_points = "ACHIEVEMENT_8000_POINTS_ID";
	public const string achievement_10000_points = "ACHIEVEMENT_10000_POINTS_ID";
	public const string achievement_1000_points = "ACHIEVEMENT_1000_POINTS_ID";
	public const string achievement_150000_points = "ACHIEVEMENT_150000_POINTS_ID";
	public const string achievement_15_cc = "ACHIEVEMENT_15_CC_ID";
	public const string achievement_100_km = "ACHIEVEMENT_100_KM_ID";
	public const string achievement_20000_points = "ACHIEVEMENT_20000_POINTS_ID";
	public const string achievement_5_km = "ACHIEVEMENT_5_KM_ID";
	public const string achievement_20_cc = "ACHIEVEMENT_20_CC_ID";
	public const string achievement_50_cc = "ACHIEVEMENT_50_CC_ID";
	public const string achievement_120_sp = "ACHIEVEMENT_120_SP_ID";
	public const string achievement_150_sp = "ACHIEVEMENT_150_SP_ID";
	public const string achievement_30_km = "ACHIEVEMENT_30_KM_ID";
	public const string achievement_2010km = "ACHIEVEMENT_2010KM_ID";
	public const string achievement_200_km = "ACHIEVEMENT_200_KM_ID";
	public const string achievement_100000_points = "ACHIEVEMENT_100000_POINTS_ID";
	public const string achievement_15_km = "ACHIEVEMENT_15_KM_ID";
	public const string achievement_5000_points = "ACHIEVEMENT_5000_POINTS_ID";
	public const string achievement_130_sp = "ACHIEVEMENT_130_SP_ID";
	public const string achievement_10_cc = "ACHIEVEMENT_10_CC_ID";
	public const string leaderboard_one_way = "LEADERBOARD_ONE_WAY_ID";
	public const string achievement_140_sp = "ACHIEVEMENT_140_SP_ID";
	public const string achievement_20_km = "ACHIEVEMENT_20_KM_ID";
	public const string achievement_50_km = "ACHIEVEMENT_50_KM_ID";
	public const string leaderboard_two_way = "LEADERBOARD_TWO_WAY_ID";
	public const string achievement_105km = "ACHIEVEMENT_105KM_ID";
	public const string achievement_500_km = "ACHIEVEMENT_500_KM_ID";
	public const string achievement_2000_points = "ACHIEVEMENT_2000_POINTS_ID";
	public const string achievement_200_sp = "ACHIEVEMENT_200_SP_ID";
	public const string achievement_180_sp = "ACHIEVEMENT_180_SP_ID";
	public const string achievement_100_cc = "ACHIEVEMENT_100_CC_ID";
	public const string achievement_50000_points = "ACHIEVEMENT_50000_POINTS_ID";
	public const string achievement_200000_points = "ACHIEVEMENT_200000_POINTS_ID";
	public const string achievement_170_sp = "ACHIEVEMENT_170_SP_ID";
	public const string achievement_5_cc = "ACHIEVEMENT_5_CC_ID";
}
