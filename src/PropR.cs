using UnityEngine;

/// <summary>
/// A stock of one prop. damage is what is left of the item in use: it starts at full, and when
/// an item is used up the next one starts at full again.
/// </summary>
public class PropR
{
    public int count;
    public int price;
    private int damage;
    private string key;
    private int fullDamage;

    public PropR(PropsClassify kind, int price, int fullDamage)
    {
        key = kind.ToString();
        this.price = price;
        this.fullDamage = fullDamage;
        count = PlayerPrefs.GetInt(key + "Count", 0);
        damage = PlayerPrefs.GetInt(key + "Damage", fullDamage);
    }

    public int getCount()
    {
        return count;
    }

    /// <summary>
    /// Every caller passes false for bTemp; the count is set and saved.
    /// </summary>
    public void setCount(int value, bool bTemp)
    {
        if (value < count)
        {
            setDamage(fullDamage, bTemp);
        }
        count = value;
        PlayerPrefs.SetInt(key + "Count", value);
    }

    public int getDamage()
    {
        return damage;
    }

    /// <summary>
    /// Every caller passes false for bTemp; the value is set and saved.
    /// </summary>
    public void setDamage(int value, bool bTemp)
    {
        damage = value;
        PlayerPrefs.SetInt(key + "Damage", value);
    }
}
