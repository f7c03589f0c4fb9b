/*
 * Checks AnalyticsManager against the stub engine by reading what Debug.Log writes to the console.
 * Each test starts with no static instance and freshly captured output, and wake builds a manager
 * the way the engine does, sending Awake and then Start.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class AnalyticsTests {
	StringWriter output = new StringWriter();

	public AnalyticsTests() {
		// The instance is static, so it would otherwise carry over from an earlier test.
		AnalyticsManager.instance = null;
		Console.SetOut(output);
	}

	AnalyticsManager wake(GameObject prefab) {
		GameObject obj = new GameObject();
		AnalyticsManager manager = obj.AddComponent<AnalyticsManager>();
		manager.gav4Prefab = prefab;
		obj.SendMessage("Awake");
		obj.SendMessage("Start");
		return manager;
	}

	[Fact]
	public void OneTrackerServesEveryScene() {
		GameObject prefab = new GameObject();
		prefab.AddComponent<GoogleAnalyticsV4>();
		AnalyticsManager first = wake(prefab);
		SceneManager.LoadScene("Level1");
		wake(prefab);
		new GameObject().AddComponent<SceneStartup>().gameObject.SendMessage("Start");
		AnalyticsManager.StopSession();
		string log = output.ToString();
		Assert.Same(first, AnalyticsManager.instance);
		Assert.Contains("Analytics: Destroy gameObject.", log);
		// Split yields one more piece than there are matches, so 2 means exactly one session
		// start.
		Assert.Equal(2, log.Split("GA hit: session start").Length);
		Assert.Contains("GA hit: screen view \"Level1\"", log);
		Assert.EndsWith("GA hit: session stop" + Environment.NewLine, log);
	}

	[Fact]
	public void WithoutManagerOrPrefabCallsOnlyLog() {
		AnalyticsManager.StartSession();
		AnalyticsManager.LogScreen("Menu");
		// A manager without a prefab must log that and still send no hit.
		wake(null);
		AnalyticsManager.LogScreen("Menu");
		string log = output.ToString();
		Assert.Contains("GA is null cant start.", log);
		Assert.Contains("GA is null cant LogScreen.", log);
		Assert.Contains("Analytics: GA prefab is null.", log);
		Assert.DoesNotContain("GA hit", log);
	}
}
