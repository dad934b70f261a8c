// Stand-in for the rewarded-video ad service (UnityEngine.Advertisements). There is no ad network
// here, so no ad is ever ready; only a test's own call (internal, seen by the tests alone) makes
// one ready and picks how it ends.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		internal static bool ready;
		internal static ShowResult result;

		public static bool IsReady () { return ready; }

		public static void Show (string placementId, ShowOptions options)
		{
			Debug.Log ("Ad " + placementId + " shown");
			options.resultCallback (result);
		}
	}
}
