/// <summary>
/// GLOBAL is 1 and FRIENDS is 0, so an unassigned field reads as FRIENDS.
/// </summary>
public enum UM_CollectionType
{
	GLOBAL = 1,
	FRIENDS = 0
}
