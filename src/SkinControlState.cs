/*
 * Lists the visual states a skinned control draws, including Focus, Disabled and TextChang.
 */
namespace SkinControl
{
	public enum SkinControlState
	{
		Normal,
		Highlight,
		Down,
		Focus,
		Disabled,
		TextChang
	}
}
