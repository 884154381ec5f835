/*
 * ExchangeNumToWan returns the number's plain decimal text, so 12000 gives "12000".
 */
using UnityEngine;

public class BackData
{
	public string ExchangeNumToWan(long num)
	{
		return num.ToString();
	}
}
