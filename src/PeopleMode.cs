/// <summary>
/// Two modes, Child and Man, numbered zero and one.
/// </summary>
public enum PeopleMode
{
	Child,
	Man
}
