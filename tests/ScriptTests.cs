/*
 * Runs the scene scripts against the stub engine, with each test starting from an empty object
 * list because the constructor's LoadLevel(0) clears it in the stub. The helpers lay out five
 * named places, make a walker with a NavMeshAgent and drive it as a host loop would, sending Start
 * once and then Update once per frame. The tests check the menu's stored choices, the patrol
 * route, the movie setup, the three single-target movers and quitting.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScriptTests {
	static readonly string[] places = { "sse_entrance", "sdsb_entrance", "pdc_entrance", "library", "m5_entrance" };

	public ScriptTests() {
		Application.LoadLevel(0);
	}

	static Vector3[] Campus() {
		Vector3[] positions = new Vector3[places.Length];
		for (int i = 0; i < places.Length; i++)
			new GameObject(places[i]).transform.position = positions[i] = new Vector3(10 * i + 10, 0, 20 - 5 * i);
		return positions;
	}

	static GameObject Walker() {
		GameObject walker = new GameObject("walker");
		walker.AddComponent<NavMeshAgent>();
		return walker;
	}

	/// <summary>
	/// watch defaults to the origin, and reached records whether any frame leaves the walker
	/// exactly on it, which works because the stub agent snaps onto its destination.
	/// </summary>
	static bool Run(GameObject walker, int frames, Vector3 watch = default) {
		bool reached = false;
		walker.SendMessage("Start");
		for (int frame = 0; frame < frames; frame++) {
			walker.SendMessage("Update");
			reached |= walker.transform.position.Equals(watch);
		}
		return reached;
	}

	[Fact]
	public void MenuLoadsLevelAndKeepsChoices() {
		ChangeScene menu = new GameObject("menu").AddComponent<ChangeScene>();
		menu.setStartPoint(2);
		menu.setEndPoint(4);
		menu.setOption(1);
		menu.ChangeToScene(1);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal((2, 4, 1), (ChangeScene.startPoint, ChangeScene.endPoint, ChangeScene.option));
	}

	/// <summary>
	/// The case with end -1 and option 0 expects the walker to stay at the start, so the end index
	/// is never read; the case with start 4 and end 0 covers wrapping back to the first place.
	/// </summary>
	[Theory, InlineData(0, 1, 1), InlineData(1, 2, 1), InlineData(2, 3, 1), InlineData(3, 4, 1), InlineData(4, 0, 1), InlineData(2, -1, 0)]
	public void PatrolWalksToStartThenDestinationUnlessOptionZero(int start, int end, int option) {
		(ChangeScene.startPoint, ChangeScene.endPoint, ChangeScene.option) = (start, end, option);
		Vector3[] positions = Campus();
		GameObject walker = Walker();
		walker.AddComponent<Patrol>();
		// At 0.35 units per Update, even a walk from the origin to (50, 0, 0) and then across to
		// (10, 0, 20) takes about 271 frames, well under 500.
		Assert.True(Run(walker, 500, positions[start]));
		Assert.Equal(positions[option == 0 ? start : end], walker.transform.position);
	}

	[Fact]
	public void MoviePlaysAndLoopsOnTheRawImage() {
		GameObject screen = new GameObject("screen");
		RawImage image = screen.AddComponent<RawImage>();
		MovieTexture movie = screen.AddComponent<MoviePlayBack>().movTexture = new MovieTexture();
		screen.SendMessage("Start");
		Assert.Same(movie, image.texture);
		Assert.True(movie.isPlaying && movie.loop);
	}

	[Theory, InlineData(0), InlineData(1), InlineData(2)]
	public void AgentGoesToItsTarget(int script) {
		Transform target = new GameObject("target").transform;
		target.position = new Vector3(3, 0, 4);
		GameObject walker = Walker();
		if (script == 0) walker.AddComponent<dest>().destination = target;
		else if (script == 1) walker.AddComponent<nav>().destination = target;
		else walker.AddComponent<startPos>().start = target;
		Run(walker, 50);
		Assert.Equal(target.position, walker.transform.position);
	}

	[Fact]
	public void ExitQuitsTheApplication() {
		bool quit = false;
		System.Action onQuit = () => quit = true;
		Application.quitting += onQuit;
		new GameObject("menu").AddComponent<Exit>().exitApp();
		// Unsubscribing keeps this handler from staying on the static event and firing in later
		// tests.
		Application.quitting -= onQuit;
		Assert.True(quit);
	}
}
