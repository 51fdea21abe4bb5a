/// <summary>
/// YES 0, NO 1, then RATED is set to 2, so REMIND is 3 and DECLINED is 4.
/// </summary>
public enum WP8DialogResult
{
	YES = 0,
	NO,
	RATED = 2,
	REMIND,
	DECLINED
}
