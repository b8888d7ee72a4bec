using UnityEngine;

/// <summary>
/// One weapon for each of GUNS M16 to deagle, in that order; the index of the equipped one is
/// saved.
/// </summary>
public class WeaponManagerR
{
    private WeaponR[] weapons =
    {
        // gun, attackPower, FRATES, RELOAD, bulletsPerClip, price, clipPrice
        new WeaponR(GUNS.M16, 30, 10f, 2.0f, 30, 0, 20),
        new WeaponR(GUNS.AWP, 90, 1f, 3.5f, 5, 3000, 40),
        new WeaponR(GUNS.AK47, 35, 9f, 2.5f, 30, 1500, 20),
        new WeaponR(GUNS.SL8G, 60, 3f, 3.0f, 10, 2500, 30),
        new WeaponR(GUNS.AS50, 100, 1.5f, 4.0f, 5, 5000, 50),
        new WeaponR(GUNS.M400, 80, 2f, 3.0f, 10, 4000, 40),
        new WeaponR(GUNS.WA2000, 95, 1.5f, 3.5f, 6, 6000, 50),
        new WeaponR(GUNS.deagle, 45, 4f, 1.5f, 7, 1000, 10)
    };

    private int equiped = PlayerPrefs.GetInt("equipedGun", 0);

    public WeaponR GetWeapon(int index)
    {
        return weapons[index];
    }

    public bool CheckCurGunEquiped(int index)
    {
        return equiped == index;
    }

    public void EquipeGun(int index)
    {
        equiped = index;
        PlayerPrefs.SetInt("equipedGun", index);
    }
}
