/// <summary>
/// Go is 1, Wait 2 and Stop 3, so the default value 0 matches no member.
/// </summary>
public enum TrafficMode
{
	Go = 1,
	Wait,
	Stop
}
