// Stand-in for the Unity Ads service (UnityEngine.Advertisements): no ad plays. Show reports Finished
// once initialized in test mode, and Failed otherwise.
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
		static bool initialized, testing;

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
			testing = testMode;
		}

		public static bool IsReady()
		{
			return initialized;
		}

		public static void Show(string placementId, ShowOptions options)
		{
			options.resultCallback(initialized && testing ? ShowResult.Finished : ShowResult.Failed);
		}
	}
}
