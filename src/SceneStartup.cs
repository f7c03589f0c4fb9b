using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SceneStartup : MonoBehaviour {

    // Use this for initialization
    private void Start() {
        // Runs in Start, after every Awake in the loaded scene, so AnalyticsManager.instance is
        // already set.
        LogScene ();
    }

    // Update is called once per frame
    private void Update() {

    }

    public void LogScene(){
        bool shouldLog = true;

        if(shouldLog){
           AnalyticsManager.LogScreen (SceneManager.GetActiveScene().name);
        }

    }


    private void OnDestroy () {


	}
	
}
