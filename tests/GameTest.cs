using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from the example's Menu, freshly loaded, with PlayerPrefs cleared.
public abstract class GameTest {
	readonly Dictionary<string, GameObject> figures = new Dictionary<string, GameObject>();

	protected GameTest() {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		Program.Boot();
	}

	// What the action printed.
	protected static string Heard(System.Action play) {
		var printed = new StringWriter();
		var console = System.Console.Out;
		System.Console.SetOut(printed);
		try {
			play();
		} finally {
			System.Console.SetOut(console);
		}
		return printed.ToString();
	}

	// One step of the example's input.
	protected static string Step(string line) => Heard(() => Program.Step(line));

	protected static GameObject Find(string name) => GameObject.Find(name);

	protected static T Get<T>(string name) where T : Component => Find(name).GetComponent<T>();

	protected static int Count(string name) => Engine.Active().Count(g => g.name == name);

	// Clicks Play; the Game scene is built and no frame has run. Unless figures are wanted, the
	// spawners, WomanBaby and the obstacle go, and Meet places figures by hand.
	protected CharacterHorizontal StartGame(bool calm = true) {
		Program.Click("Play");
		foreach (string tag in new[] { "z1", "z2", "zWB" }) {
			figures[tag] = Get<SpawnObject>("Spawner " + tag).oSCube;
			if (calm) Object.Destroy(Find("Spawner " + tag));
		}
		if (calm) {
			Object.Destroy(Find("WomanBaby"));
			Object.Destroy(Find("Obstacle"));
		}
		return Get<CharacterHorizontal>("Character");
	}

	// A figure, as SpawnObject makes it, placed on the hero.
	protected GameObject Meet(string tag) {
		var figure = Object.Instantiate(figures[tag]);
		figure.transform.position = Find("Character").transform.position;
		figure.transform.parent = Find("Main").transform;
		return figure;
	}

	protected static string FreeAddress() {
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return "http://localhost:" + port + "/";
	}
}
