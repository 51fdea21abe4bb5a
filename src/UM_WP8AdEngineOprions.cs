/// <summary>
/// Has one member, GoogleMobileAd, which is 0 and so also the default value.
/// </summary>
public enum UM_WP8AdEngineOprions
{
	GoogleMobileAd
}
