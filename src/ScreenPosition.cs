/// <summary>
/// Nine positions in a 3×3 grid, row by row from upper left (0) to lower right (8).
/// </summary>
public enum ScreenPosition
{
	UpperLeft,
	UpperMiddle,
	UpperRight,
	Left,
	Middle,
	Right,
	LowerLeft,
	LowerMiddle,
	LowerRight
}
