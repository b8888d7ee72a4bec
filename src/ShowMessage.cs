/*
 * Shows the given text on a label by activating it; Start stores the instance in msg for callers.
 */
using UnityEngine;

public class ShowMessage : MonoBehaviour
{
    public static ShowMessage msg;
    public UILabel msgLabel;

    void Start()
    {
        msg = this;
    }

    public void showMsg(string text)
    {
        msgLabel.text = text;
        msgLabel.gameObject.SetActive(true);
    }
}
