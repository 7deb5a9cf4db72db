/*
 * Names a window class style flag for drop shadows, 131072 being 0x20000.
 */
namespace SkinControl
{
    public enum ClassStyle
    {
        CS_DropSHADOW = 131072,
    }
}
