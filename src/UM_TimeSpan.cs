/// <summary>
/// Values run in reverse: TODAY 0, WEEK 1, ALL_TIME 2; the default is TODAY.
/// </summary>
public enum UM_TimeSpan
{
	ALL_TIME = 2,
	WEEK = 1,
	TODAY = 0
}
