/*
 * Names four slide directions for the slider animation, two vertical and two horizontal.
 */
namespace SkinControl.SkinControl.SkinControls.SkinSlider
{
    public enum AnimationStyle
    {
        UpDown,
        LeftRight,
        DownUp,
        RightLeft
    }
}
