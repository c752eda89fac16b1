/// <summary>
/// TK swipe direction.
/// </summary>
[System.Flags]
public enum TKSwipeDirection
{
	Left = 1 << 0,
	Right = 1 << 1,
	Up = 1 << 2,
	/// <summary>
	/// Down is bit 4, so bit 3 stays unused and Vertical equals 20.
	/// </summary>
	Down = 1 << 4,
	
	Horizontal = Left | Right,
	Vertical = Up | Down,
	All = Horizontal | Vertical
};
