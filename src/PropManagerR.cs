/// <summary>
/// The props the store sells and a round wears: medical kits, armour and gloves.
/// </summary>
public class PropManagerR
{
    private PropR medical = new PropR(PropsClassify.Medical, 50, 1);
    private PropR armor = new PropR(PropsClassify.Armor, 500, 5);
    private PropR gloves = new PropR(PropsClassify.Gloves, 300, 5);

    public PropR getMedical()
    {
        return medical;
    }

    public PropR getCurSelectedArmor()
    {
        return armor;
    }

    public PropR getCurSelectedGloves()
    {
        return gloves;
    }
}
