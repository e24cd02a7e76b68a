/*
 * Shows the assigned movie on this object's RawImage and plays it looping.
 */
using UnityEngine;

public class MoviePlayBack : MonoBehaviour {

public MovieTexture movTexture;
	void Start () {
		GetComponent<UnityEngine.UI.RawImage> ().texture = movTexture;
		movTexture.Play ();
		movTexture.loop = true;
		
	}
}
