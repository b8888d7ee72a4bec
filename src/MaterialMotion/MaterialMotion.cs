/*
 * Enums for shader property kinds and the scroll, scale and flipbook texture animation modes.
 */
namespace MaterialMotion
{
    public enum MotionPropertyType
    {
        Color,
        Vector,
        Float,
        Range,
        TexEnv
    }

    public enum TextureMotionType
    {
        scroll,
        scale,
        flipbook
    }
}
