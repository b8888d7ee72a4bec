// Small working replacement for the NGUI widgets that the screens use: labels, sprites, sliders
// and the scale tween. Drawing is left to the host, which prints what is visible.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = "";
    public Color color = Color.white;
}

public class UISprite : MonoBehaviour
{
    public string spriteName;
}

public class UISlider : MonoBehaviour
{
    public float value;
}

public class TweenScale : MonoBehaviour
{
    public Vector3 from;
    public Vector3 to = Vector3.one;

    public void ResetToBeginning()
    {
        transform.localScale = from;
    }

    public void PlayForward()
    {
        transform.localScale = to;
    }
}
