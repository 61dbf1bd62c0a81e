// Stand-in for the video-ad plug-in (UnityEngine.Advertisements), an ad service that can't run
// here: it is ready once initialized, and every ad shown plays to its end.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public bool pause;
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		static bool initialized;

		public static bool isSupported { get { return true; } }
		public static bool allowPrecache;

		public static void Initialize (string appId, bool testMode) { initialized = true; }

		public static bool isReady () { return initialized; }

		public static void Show (string zoneId, ShowOptions options) { options.resultCallback (ShowResult.Finished); }
	}
}
