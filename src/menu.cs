using UnityEngine;

public class menu : MonoBehaviour {

	/// <summary>
	/// Loads the scene named level, replacing the current one.
	/// </summary>
	public void StartGame () {
		Application.LoadLevel ("level");
	}
}
