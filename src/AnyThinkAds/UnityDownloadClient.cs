/*
 * Implements IATDownloadClient with a setListener that takes no action.
 */
using AnyThinkAds.Api;
using AnyThinkAds.Common;

namespace AnyThinkAds
{
	internal class UnityDownloadClient : IATDownloadClient
	{
		public void setListener(ATDownloadAdListener listener)
		{
		}
	}
}
