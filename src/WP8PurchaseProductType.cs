/// <summary>
/// Consumable is 0 and the default value; Durable is 1.
/// </summary>
public enum WP8PurchaseProductType
{
	Consumable,
	Durable
}
