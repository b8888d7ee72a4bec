/// <summary>
/// Purchasable item identifiers, from map unlocks through coin packs, guns and gifts.
/// </summary>
public enum PAYITEM
{
    map1,
    map2,
    map3,
    map4,
    onemap,
    allmaps,
    coins1w,
    coins25w,
    coins4w,
    coins68w,
    coins105w,
    sfgun,
    akgold,
    m4yin,
    m249gold,
    akhero,
    m4hero,
    gift,
    newpgift,
    gift1fen
}
