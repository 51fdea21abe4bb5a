/// <summary>
/// Four states numbered 0 to 3; EmptyOff is 0, so it is the default.
/// </summary>
public enum VehicleStatus
{
	EmptyOff,
	EmptyOn,
	AI,
	Player
}
