/*
 * Four drawing states of a system button, with Normal at value 0.
 */
namespace SkinControl
{
    public enum SystemButtonState
    {
        Normal,
        HighLight,
        Down,
        DownLeave
    }
}
