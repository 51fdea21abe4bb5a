/// <summary>
/// Two options: iAdAppNetwork is 0 and the default, GoogleMobileAd is 1.
/// </summary>
public enum UM_IOSAdEngineOprions
{
	iAdAppNetwork,
	GoogleMobileAd
}
