// Stand-in for Google's analytics plugin for Unity: each hit is written to the log instead of sent.
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour {
	public void StartSession() {
		Debug.Log("GA hit: session start");
	}

	public void StopSession() {
		Debug.Log("GA hit: session stop");
	}

	public void LogScreen(AppViewHitBuilder builder) {
		Debug.Log("GA hit: screen view \"" + builder.screenName + "\"");
	}
}

public class AppViewHitBuilder {
	internal string screenName;

	public AppViewHitBuilder SetScreenName(string screenName) {
		this.screenName = screenName;
		return this;
	}
}
