/*
 * When touched, opens a web page in a new browser window through a JavaScript URL.
 */
using UnityEngine;

public class ClickToWeb : MonoBehaviour {

	private void Touched () {
		
		Application.OpenURL("javascript:void(window.open('https://www.patreon.com/examplestudio'))");
		
	}
	
}
