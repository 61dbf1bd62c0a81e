// Stand-in for the video-ad plug-in (UnityEngine.Advertisements), an ad service that can't run
// here: it is ready once initialized, and every ad shown ends with showResult, which only a test
// sets to other than Finished.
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
		public static ShowResult showResult = ShowResult.Finished;

		public static void Initialize (string appId, bool testMode) { initialized = true; }

		public static bool isReady () { return initialized; }

		public static void Show (string zoneId, ShowOptions options) { options.resultCallback (showResult); }
	}
}
