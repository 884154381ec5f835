using System.Collections.Generic;

/// <summary>Which ends hold the rainbow gourd, keyed by end.</summary>
public class QicaihuluInfo
{
	public static QicaihuluInfo Instance = new QicaihuluInfo();

	public Dictionary<int, bool> haveQicaihulu = new Dictionary<int, bool>();
}
