// Does the engine's part: builds the two scenes, presses the menu's buttons, sends Start and Update.
using UnityEngine;

string[] places = { "sse_entrance", "sdsb_entrance", "pdc_entrance", "library", "m5_entrance" };
Application.quitting += () => Debug.Log("Told to quit");

GameObject menu = new GameObject("menu");
menu.AddComponent<UnityEngine.UI.RawImage>();
// The assignment expression yields the same MovieTexture, so movie is the texture given to
// MoviePlayBack.
MovieTexture movie = menu.AddComponent<MoviePlayBack>().movTexture = new MovieTexture();
ChangeScene choices = menu.AddComponent<ChangeScene>();
Exit exit = menu.AddComponent<Exit>();
menu.SendMessage("Start");
Debug.Log("Movie plays: " + movie.isPlaying + ", loops: " + movie.loop);
// The three arguments must be integers: a missing one throws IndexOutOfRangeException, and a
// non-numeric one throws FormatException.
choices.setStartPoint(int.Parse(args[0]));
choices.setEndPoint(int.Parse(args[1]));
choices.setOption(int.Parse(args[2]));
choices.ChangeToScene(1);

for (int i = 0; i < places.Length; i++)
	new GameObject(places[i]).transform.position = new Vector3(10 * i + 10, 0, 20 - 5 * i);
GameObject walker = new GameObject("walker");
walker.AddComponent<NavMeshAgent>();
walker.AddComponent<Patrol>();
walker.SendMessage("Start");
string at = null;
for (int frame = 1; frame <= 400; frame++) {
	walker.SendMessage("Update");
	Vector3 position = walker.transform.position;
	// Struct equality compares the floats exactly, so a place matches only once the agent has
	// snapped onto it, not while the walker passes near it.
	string here = System.Array.Find(places, p => GameObject.Find(p).transform.position.Equals(position));
	if (here != null && here != at) Debug.Log("Walker at " + here + " " + position);
	at = here;
	if (frame % 20 == 0) Debug.Log("Frame " + frame + ": " + position);
}
exit.exitApp();
