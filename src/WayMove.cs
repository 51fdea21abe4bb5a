/// <summary>
/// Center is 1, Right 2 and Left 3, so the default value 0 names no member.
/// </summary>
public enum WayMove
{
	Center = 1,
	Right,
	Left
}
