/// <summary>
/// Four codes numbered 0 to 3; SUCCSES is 0 and so is the default.
/// </summary>
public enum WP8PurchaseCodes
{
	SUCCSES,
	CANCELED,
	ERROR,
	PURCHASED
}
