/*
 * Names four mouse actions: moving over, pressing, releasing and leaving a control.
 */
namespace SkinControl
{
    public enum MouseOperate
    {
        Move,
        Down,
        Up,
        Leave
    }
}
