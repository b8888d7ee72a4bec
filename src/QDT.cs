/*
 * Registers itself as QDT.qdt on Start, and ShowResult shows or hides its result object.
 */
using UnityEngine;

public class QDT : MonoBehaviour
{
    public static QDT qdt;
    public GameObject resultObj;

    void Start()
    {
        qdt = this;
    }

    public void ShowResult(bool bShow, bool bWin)
    {
        resultObj.SetActive(bShow);
    }
}
