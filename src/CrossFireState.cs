/// <summary>
/// Two states: NO_CrossFire is the default value 0, CrossFire is 1.
/// </summary>
public enum CrossFireState
{
	NO_CrossFire,
	CrossFire
}
