/// <summary>
/// The achievement flags that LevelManager sets, one for each level goal reached.
/// </summary>
public static class LeaderboardManager {
	/// <summary>
	/// Every flag starts false as a static bool. Host.Reset leaves these flags untouched, so a
	/// raised flag stays raised for the whole process, across scene loads and resets. Main prints
	/// ach31 after the level 11 goal.
	/// </summary>
	public static bool ach1;
	public static bool ach2;
	public static bool ach3;
	public static bool ach4;
	public static bool ach5;
	public static bool ach6;
	public static bool ach7;
	public static bool ach8;
	public static bool ach9;
	public static bool ach10;
	public static bool ach11;
	public static bool ach12;
	public static bool ach13;
	public static bool ach14;
	public static bool ach15;
	public static bool ach16;
	public static bool ach17;
	public static bool ach18;
	public static bool ach19;
	public static bool ach20;
	public static bool ach21;
	public static bool ach22;
	public static bool ach23;
	public static bool ach24;
	public static bool ach25;
	public static bool ach26;
	public static bool ach27;
	public static bool ach28;
	public static bool ach29;
	public static bool ach30;
	public static bool ach31;
	public static bool ach32;
	public static bool ach33;
	public static bool ach34;
	public static bool ach35;
	public static bool ach36;
	public static bool ach37;
	public static bool ach38;
	public static bool ach39;
	public static bool ach40;
}
