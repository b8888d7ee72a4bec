using UnityEngine;

/// <summary>
/// Game-wide state and data. Start makes the managers and the player from what PlayerPrefs holds;
/// it runs once when the game starts.
/// </summary>
public static class GameR
{
    public static GameState gameState;

    public static PropManagerR propManager;
    public static WeaponManagerR weaponManager;
    public static ModeManagerR modeManager;
    public static MapManagerR mapManager;

    /// <summary>
    /// The running round's manager, set when it starts.
    /// </summary>
    public static GameManagerR gameManager;

    public static AsyncOperation async;

    public static float sensitivityValue;
    public static float smoothSpeed;

    public static GameSoundResR gameSoundRes
    {
        get { return GameSoundResR.gameSoundRes; }
    }

    public static void Start()
    {
        propManager = new PropManagerR();
        weaponManager = new WeaponManagerR();
        modeManager = new ModeManagerR();
        mapManager = new MapManagerR();
        PlayerRManager.player = new PlayerR();
        sensitivityValue = PlayerPrefs.GetFloat("sensitivityValue", 1f);
        smoothSpeed = PlayerPrefs.GetFloat("smoothSpeed", 1f);
    }

    public static void SetGameState(GameState state)
    {
        gameState = state;
    }

    public static void SetSensitivityValue(float value)
    {
        sensitivityValue = value;
        PlayerPrefs.SetFloat("sensitivityValue", value);
    }

    public static void SetSmoothSpeed(float value)
    {
        smoothSpeed = value;
        PlayerPrefs.SetFloat("smoothSpeed", value);
    }
}
