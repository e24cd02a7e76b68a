/*
 * Quits the application when exitApp runs; the editor ignores Application.Quit.
 */
using UnityEngine;

public class Exit : MonoBehaviour {

	public void exitApp() {
		Application.Quit();
	}


}
