/*
 * Payment hooks whose defaults do nothing, with IsLogin reporting false, until a subclass
 * overrides them.
 */
using UnityEngine;

public class BaseCnAndroidPay
{
	public virtual void InitSdk ()
	{
	}
	
	public virtual void Login ()
	{
	}
	
	public virtual bool IsLogin ()
	{
		return false;
	}
	
	public virtual void Pay (string goodName, int goodMoney, string orderId, string remark)
	{
	}
}
