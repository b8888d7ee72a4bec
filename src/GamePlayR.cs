using UnityEngine;

/// <summary>
/// The play scene's hold on its sounds.
/// </summary>
public class GamePlayR : MonoBehaviour
{
    public static GameSoundResR gameSoundResPlay;
    public GameSoundResR soundRes;

    void Start()
    {
        gameSoundResPlay = soundRes;
    }
}
