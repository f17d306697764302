// Does the host's part of Unity: the player reaches each target in turn.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program {
	// Loads the level and lays out its scene.
	public static followhorse Layout(string level, int vehicle, params string[] targets) {
		// In the stub this empties the list of behaviours that get frames, so it must come before
		// followhorse is added or that component never runs.
		SceneManager.LoadScene(level);
		// Taken as one-based: a test passing 2 expects only Bikes[1] to be active.
		PlayerPrefs.SetInt("Vehicle", vehicle);
		GameObject camera = new GameObject("Camera");
		camera.AddComponent<AudioSource>();
		followhorse follow = camera.AddComponent<followhorse>();
		follow.breff = new GameObject("Brief").AddComponent<TextMesh>();
		follow.Bikes = new Transform[4];
		for (int i = 0; i < follow.Bikes.Length; i++) {
			follow.Bikes[i] = new GameObject("Bike" + (i + 1)).transform;
			follow.Bikes[i].gameObject.SetActive(false);
		}
		follow.targetsArray = targets.Select(name => new GameObject(name)).ToArray();
		// An empty target list makes this index throw.
		follow.target = follow.targetsArray[0].transform;
		return follow;
	}

	static void Main(string[] args) {
		followhorse follow = Layout(args[0], int.Parse(args[1]), args.Skip(2).ToArray());
		for (int i = 2; i < args.Length; i++) {
			// One pass per target name: three seconds of frames, then dest set to 1.
			MonoBehaviour.Play(3);
			PlayerPrefs.SetInt("dest", 1);
		}
		Console.WriteLine(follow.breff.text);
		// Lists the names of the bikes left switched on.
		Console.WriteLine("Bike: " + string.Join(" ", follow.Bikes.Where(bike => bike.gameObject.activeSelf).Select(bike => bike.name)));
		Console.WriteLine("TargetsRemaining: " + PlayerPrefs.GetInt("TargetsRemaining"));
		Console.WriteLine("Target: " + follow.target.name);
	}
}
