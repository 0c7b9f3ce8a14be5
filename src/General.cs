/// <summary>
/// The shared flags that LevelManager raises when the level's goal is reached or its limit passed.
/// </summary>
public static class General {
	public static bool levelComplete;
	public static bool gameOver;
}
