using UnityEngine;

/// <summary>
/// Turns a click on this object into Touched() on its scripts.
/// </summary>
public class ClickToTouch : MonoBehaviour {
	void OnMouseDown () {
		gameObject.SendMessage("Touched");
	}
}
