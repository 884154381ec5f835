// Stand-in for the Windows player's WeChat and Alipay hand-off: it opens nothing, so no order is
// ever paid.
public class RensaNex
{
	public static RensaNex instance = new RensaNex();

	public void JumpToWxPay(string orderId)
	{
	}

	public void JumpToAlipay(string orderId)
	{
	}
}
