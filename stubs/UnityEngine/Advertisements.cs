// Stand-in for the ad service (no ads here): it plays nothing, prints each ad it is asked to show and
// reports it as finished, or as whatever a test sets in result.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static ShowResult result = ShowResult.Finished;
		public static string gameId;

		public static void Initialize (string gameId)
		{
			Advertisement.gameId = gameId;
		}

		public static void Show (string placementId, ShowOptions showOptions = null)
		{
			Engine.Log ("ad shown: " + placementId + " (" + result + ")");
			showOptions?.resultCallback (result);
		}
	}
}
