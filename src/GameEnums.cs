/// <summary>
/// The PlayerPrefs keys that the game saves under.
/// </summary>
public static class GameEnums
{
		public const string BestScore = "BestScore";
}

/// <summary>
/// Where the game stands when it asks for an ad.
/// </summary>
public enum GameState
{
		LEVEL_FAIL
}
