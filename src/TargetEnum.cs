/// <summary>
/// Five values, Height 0 to Pivot 4; an unassigned field defaults to Height.
/// </summary>
public enum TargetEnum
{
	Height,
	Distance,
	PanX,
	PanY,
	Pivot
}
