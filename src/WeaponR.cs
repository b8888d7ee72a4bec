using UnityEngine;

/// <summary>
/// One weapon's stats and prices; whether it is unlocked and its clips are saved.
/// </summary>
public class WeaponR
{
    public string name;
    public string spriteName;
    public int attackPower;
    public float FRATES;
    public float RELOAD;
    public int clips;
    public int bulletsPerClip;
    public int price;
    public int clipPrice;
    public bool active;

    public WeaponR(GUNS gun, int attackPower, float frates, float reload, int bulletsPerClip, int price, int clipPrice)
    {
        name = gun.ToString();
        spriteName = name;
        this.attackPower = attackPower;
        FRATES = frates;
        RELOAD = reload;
        this.bulletsPerClip = bulletsPerClip;
        this.price = price;
        this.clipPrice = clipPrice;
        // A free weapon is owned from the start.
        active = PlayerPrefs.GetInt(name + "Active", price == 0 ? 1 : 0) == 1;
        clips = PlayerPrefs.GetInt(name + "Clips", 3);
    }

    public void setActive(bool value)
    {
        active = value;
        PlayerPrefs.SetInt(name + "Active", value ? 1 : 0);
    }

    public void setClips(int value)
    {
        clips = value;
        PlayerPrefs.SetInt(name + "Clips", value);
    }

    public int getClipPrice()
    {
        return clipPrice;
    }
}
