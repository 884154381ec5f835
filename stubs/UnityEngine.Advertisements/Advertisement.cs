// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements), with no network: it is supported, and
// initializing and loading succeed at once, and a video shown plays to its end.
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
		COMPLETED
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

		/// <summary>
		/// gameId and testMode are ignored and the listener hears of success at once, inside this
		/// call; Unity Ads initializes asynchronously and can report a failure.
		/// </summary>
		public static void Initialize(string gameId, bool testMode, IUnityAdsInitializationListener initializationListener)
		{
			isInitialized = true;
			initializationListener.OnInitializationComplete();
		}

		/// <summary>
		/// Every load succeeds at once, inside this call; the SDK can call OnUnityAdsFailedToLoad
		/// instead.
		/// </summary>
		public static void Load(string placementId, IUnityAdsLoadListener loadListener)
		{
			loadListener.OnUnityAdsAdLoaded(placementId);
		}

		/// <summary>
		/// Plays the video, which ends after videoSeconds of play.
		/// </summary>
		public static void Show(string placementId, IUnityAdsShowListener showListener)
		{
			showListener.OnUnityAdsShowStart(placementId);
			new GameObject("UnityAdsVideo").AddComponent<Video>().Play(placementId, showListener);
		}

		public static float videoSeconds = 5f;

		class Video : MonoBehaviour
		{
			public void Play(string placementId, IUnityAdsShowListener showListener)
			{
				StartCoroutine(PlayToEnd(placementId, showListener));
			}

			System.Collections.IEnumerator PlayToEnd(string placementId, IUnityAdsShowListener showListener)
			{
				yield return new WaitForSeconds(videoSeconds);
				Destroy(gameObject);
				showListener.OnUnityAdsShowComplete(placementId, UnityAdsShowCompletionState.COMPLETED);
			}
		}
	}
}
