/*
 * A serializable holder of an order's id, detail info, extra info and cpContextGuoAPi string.
 */
using System;

[Serializable]
public class CnAndroidPayData
{
	public string detailInfo;

	public string orderId;

	public string extraInfo;

	public string cpContextGuoAPi;
}
