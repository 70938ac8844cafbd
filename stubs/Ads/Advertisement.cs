// Stand-in for the Unity Ads rewarded-video service used by UnityAdsButton. It has no video of its own: a video
// exists only after a test's call to SetVideo, which also says how the player ends it. It never rewards by itself.
using System;

public enum ShowResult { Failed, Skipped, Finished }

public class ShowOptions {
	public Action<ShowResult> resultCallback;
}

public static class Advertisement {
	static ShowResult? video;

	// Test hook: the next Show plays one video that ends with result.
	public static void SetVideo (ShowResult result) {
		video = result;
	}

	public static bool IsReady () {
		return video.HasValue;
	}

	public static void Show (ShowOptions options) {
		if (!video.HasValue) {
			return;
		}
		ShowResult result = video.Value;
		video = null;
		if (options != null && options.resultCallback != null) {
			options.resultCallback (result);
		}
	}
}
