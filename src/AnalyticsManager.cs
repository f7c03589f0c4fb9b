/*
 * Keeps one analytics manager alive across scene loads and forwards session start, session stop
 * and screen-view logging to a GoogleAnalyticsV4 component instantiated from a prefab. Awake
 * registers the first manager and destroys any later copy; Start then opens a session. Each
 * forwarding method creates the component on demand if it is missing. Static wrappers route calls
 * through the shared instance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class AnalyticsManager :MonoBehaviour {
	public static AnalyticsManager instance = null;

	public GameObject gav4Prefab;
	GoogleAnalyticsV4 googleAnalytics;


	void Awake () {
        log ("awake");

	    // The first manager survives scene loads, and a copy placed in a later scene is destroyed,
	    // so only one analytics component gets instantiated.
	    if (instance == null) {
            DontDestroyOnLoad(gameObject);
			instance = this;    
			getGAv4 ();
	    }
		else if (instance != this) {
			log ("Destroy gameObject.");
			Destroy (gameObject);
		}
	}



	void Start() {
        startSession ();
	}
		
	void getGAv4(){
		log ("get GA from prefab");
		if (gav4Prefab == null) {
			log ("GA prefab is null.");
			return;
		}


		GameObject obj = GameObject.Instantiate(gav4Prefab);
		googleAnalytics = obj.GetComponent<GoogleAnalyticsV4> ();
	}

	public void startSession(){
		log ("start session");

		// This lookup is retried on every call, so an unset prefab produces a log line per call
		// instead of an exception.
		if (googleAnalytics == null) {
			getGAv4();
		}


		if (googleAnalytics != null) {
			googleAnalytics.StartSession();

		}
		else {
			log("GA is null");
		}

	}

	public void stopSession(){        
		log("stop session");

		if (googleAnalytics == null) {
			getGAv4();
		}


		if (googleAnalytics != null) {
			googleAnalytics.StopSession();

		}
		else {
			log("GA is null");
		}

	}

	public void logScreen(string screen){
		log("log screen \"" + screen + "\"");

		if (googleAnalytics == null) {
			getGAv4();
		}


		if (googleAnalytics != null) {
			AppViewHitBuilder builder = new AppViewHitBuilder ().SetScreenName (screen);
			googleAnalytics.LogScreen(builder);

		}
		else {
			log("GA is null.");
		}

	}


	void log(string msg){
		Debug.Log("Analytics: " + msg);
	}

	//static method for easy usage.
	public static void StartSession(){
		// If no manager has run Awake yet, the call is logged and dropped.
		if (instance != null) {
			instance.startSession ();
		}
		else {
			Debug.Log("GA is null cant start.");
		}
	}

	public static void StopSession(){
		if (instance != null) {
			instance.stopSession ();
		}
		else {
			Debug.Log("GA is null cant start.");
		}
	}


	public static void LogScreen(string screen){
		if (instance != null) {
			instance.logScreen (screen);
		}
		else {
			Debug.Log("GA is null cant LogScreen.");
		}
	}

}
