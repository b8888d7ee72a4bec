using UnityEngine;

/// <summary>
/// The component on each button. A click records the button's name in btnname, which the handlers
/// read, then sends the click to the target's handler method.
/// </summary>
public class BtnClick : MonoBehaviour
{
    public static string btnname;

    public GameObject target;
    public string functionName;

    void OnClick()
    {
        btnname = gameObject.name;
        target.SendMessage(functionName);
    }
}
