// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): an ad service, not rebuilt. No ad is
// ever ready here; only a test's own call, setting testResult, makes one ready and chooses the
// result that Show hands to the callback.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		public static ShowResult? testResult;

		public static bool IsReady (string placementId) { return testResult != null; }

		public static void Show (string placementId, ShowOptions options) {
			options.resultCallback (testResult ?? ShowResult.Failed);
		}

		public static void Initialize (string gameId) {
			Debug.Log ("Advertisement.Initialize: no ad service here");
		}
	}
}
