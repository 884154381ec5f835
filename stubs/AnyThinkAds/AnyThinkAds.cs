// Stand-in for the TopOn (AnyThink) ads SDK: the types the scripts implement or keep, with no network.
namespace AnyThinkAds.Api
{
	public interface ATDownloadAdListener
	{
	}
}

namespace AnyThinkAds.Common
{
	using AnyThinkAds.Api;

	public interface IATDownloadClient
	{
		void setListener(ATDownloadAdListener listener);
	}
}
