/*
 * Keeps the chosen start point, end point and option in static fields, which survive a scene load,
 * then loads a scene by build index and logs all three.
 */
using UnityEngine;

public class ChangeScene : MonoBehaviour 
{
	
	/// <summary>
	/// Each field starts at -1, which no index check in Patrol matches.
	/// </summary>
	public static int startPoint = -1;
	public static int endPoint = -1;
	public static int option = -1;

	public void ChangeToScene(int sceneToChangeTo) 
	{
		Application.LoadLevel(sceneToChangeTo);
		Debug.Log ("Start: " + startPoint);
		Debug.Log ("End: " + endPoint);
		Debug.Log ("Option: " + option);
	}

	public void setStartPoint(int point) {
		startPoint = point;
	}

	public void setEndPoint(int point) {
		endPoint = point;
	}

	public void setOption(int opt) {
		option = opt;
	}


}
