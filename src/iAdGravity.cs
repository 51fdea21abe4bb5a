/// <summary>
/// TOP is 0 and the default value; BOTTOM is 1.
/// </summary>
public enum iAdGravity
{
	TOP,
	BOTTOM
}
