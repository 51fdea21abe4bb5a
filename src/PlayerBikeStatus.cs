/// <summary>
/// Four bike states numbered 0 to 3; an unassigned field defaults to Idle.
/// </summary>
public enum PlayerBikeStatus
{
	Idle,
	GettingOn,
	Sit,
	GettingOff
}
