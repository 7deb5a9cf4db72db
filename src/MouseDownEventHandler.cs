/*
 * Parameterless callback signature for mouse-down notifications; handlers get no sender or
 * arguments.
 */
namespace SkinControl
{
    public delegate void MouseDownEventHandler();
}
