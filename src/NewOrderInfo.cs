/*
 * Serializable order reply with an order id string, a supportPay string and a use3839Pay boolean.
 */
using System;

[Serializable]
public class NewOrderInfo
{
	public string orderId;
	public string supportPay;
	public bool use3839Pay;
}
