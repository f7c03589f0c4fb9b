// Plays the engine's part: loads each scene named, makes its objects, sends Awake, then Start.
using UnityEngine;
using UnityEngine.SceneManagement;

GameObject prefab = new GameObject();
prefab.AddComponent<GoogleAnalyticsV4>();
foreach (string sceneName in args) {
	SceneManager.LoadScene(sceneName);
	GameObject manager = new GameObject();
	manager.AddComponent<AnalyticsManager>().gav4Prefab = prefab;
	GameObject startup = new GameObject();
	startup.AddComponent<SceneStartup>();
	GameObject[] scene = { manager, startup };
	foreach (GameObject obj in scene) {
		obj.SendMessage("Awake");
	}
	foreach (GameObject obj in scene) {
		obj.SendMessage("Start");
	}
}
AnalyticsManager.StopSession();
