/// <summary>
/// Seven car states, 0 to 6 in declaration order; the default value is Idle.
/// </summary>
public enum PlayerCarStatus
{
	Idle,
	OpenDoor,
	inCar,
	RollDoor,
	Sit,
	OutCar,
	CloseDoor
}
