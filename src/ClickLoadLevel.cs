using UnityEngine;

public class ClickLoadLevel : MonoBehaviour {
	
	public bool close;
	
	public string levelName;
	
	/// <summary>
	/// LoadLevel is requested first, then Quit runs when close is set.
	/// </summary>
	private void Touched () {
		// When this gameobject is "touched" (clicked) load the specified level!		
		Application.LoadLevel (levelName);
		if (close){
			Application.Quit();
		}
	}
}
