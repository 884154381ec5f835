// Stand-in for the AppsFlyer attribution SDK (namespace Appsflyer): the scripts only import the
// namespace; nothing is sent.
namespace Appsflyer
{
	public static class AppsFlyer
	{
	}
}
