/// <summary>
/// The type of GameManager's player field; nothing in the game reads it yet.
/// </summary>
public class Player
{
}
