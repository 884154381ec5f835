/// <summary>
/// Three language choices, Chinese, English and ChineseFt, numbered zero to two.
/// </summary>
public enum Language
{
	Chinese,
	English,
	ChineseFt
}
