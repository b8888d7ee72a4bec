/// <summary>
/// Game states; NONE, value 0, is the default.
/// </summary>
public enum GameStateLc
{
    NONE,
    MENU,
    EXIT,
    PAUSE,
    GAMEPLAY,
    GAMEOVER,
    MORE
}
