using UnityEngine;

/// <summary>
/// The sounds of the menu and of a round, each played once on the audio source.
/// </summary>
public class GameSoundResR : MonoBehaviour
{
    public static GameSoundResR gameSoundRes;

    public AudioSource audioSource;
    public AudioClip equip, buyBullet, win, lost;

    void Start()
    {
        gameSoundRes = this;
    }

    public void PlayEquip()
    {
        audioSource.PlayOneShot(equip);
    }

    public void PlayBuyBullet()
    {
        audioSource.PlayOneShot(buyBullet);
    }

    public void PlayWin()
    {
        audioSource.PlayOneShot(win);
    }

    public void PlayLost()
    {
        audioSource.PlayOneShot(lost);
    }
}
