using UnityEngine;

public class Exit : MonoBehaviour {

	/// <summary>
	/// The body is empty, so calling this has no effect.
	/// </summary>
	public void exitApp() {

	}


}
