/*
 * Lists the mouse-driven states an image button moves through, from normal to released.
 */
namespace SkinControl
{
    public enum ImageButtonState
    {
        /// <summary>
        /// As the first member it has value 0, the enum's default.
        /// </summary>
        ONMOUSENORMAL,
        ONMOUSEOVER,
        ONMOUSEDOWN,
        ONMOUSUERLEAVE,
        ONMOUSEUP
    }
}
