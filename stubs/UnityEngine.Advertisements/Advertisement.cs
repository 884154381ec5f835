// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements), with no network: it is supported, and
// initializing it succeeds at once.
namespace UnityEngine.Advertisements
{
	public enum UnityAdsInitializationError
	{
	}

	public enum UnityAdsLoadError
	{
	}

	public enum UnityAdsShowError
	{
	}

	public enum UnityAdsShowCompletionState
	{
	}

	public interface IUnityAdsInitializationListener
	{
		void OnInitializationComplete();

		void OnInitializationFailed(UnityAdsInitializationError error, string message);
	}

	public interface IUnityAdsLoadListener
	{
		void OnUnityAdsAdLoaded(string placementId);

		void OnUnityAdsFailedToLoad(string placementId, UnityAdsLoadError error, string message);
	}

	public interface IUnityAdsShowListener
	{
		void OnUnityAdsShowFailure(string placementId, UnityAdsShowError error, string message);

		void OnUnityAdsShowStart(string placementId);

		void OnUnityAdsShowClick(string placementId);

		void OnUnityAdsShowComplete(string placementId, UnityAdsShowCompletionState showCompletionState);
	}

	public static class Advertisement
	{
		public static bool isSupported
		{
			get { return true; }
		}

		public static bool isInitialized { get; private set; }

		public static void Initialize(string gameId, bool testMode, IUnityAdsInitializationListener initializationListener)
		{
			isInitialized = true;
			initializationListener.OnInitializationComplete();
		}
	}
}
