/// <summary>
/// Four states numbered 0 to 3; UNDEFINED is 0 and so is the default.
/// </summary>
public enum UM_ConnectionState
{
	UNDEFINED,
	CONNECTING,
	CONNECTED,
	DISCONNECTED
}
