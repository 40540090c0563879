/// <summary>
/// A static switch, true by default, that the tests flip to check Cheats.Instance.
/// </summary>
public class GameController
{
    public static bool cheats = true;
}
