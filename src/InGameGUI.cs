/// <summary>
/// The in-game HUD's round clock. Menu sets both when a timed round starts; the gameplay scripts
/// count them down.
/// </summary>
public class InGameGUI
{
		public static float timer;
		public static float time_to_complete;
}
