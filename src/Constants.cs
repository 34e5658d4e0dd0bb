/// <summary>
/// Holds the game's name, which starts each screenshot file name, and its bundle id.
/// </summary>
public static class Constants
{
	public const string GAME_NAME = "Kitchen Cleanup";
	public const string GAME_BUNDLE_ID = "com.example.kitchencleanup";
}
