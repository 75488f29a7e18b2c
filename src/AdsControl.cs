/*
 * Ties scenes to the interstitial ad. Entering "Game" sets the ads flag on PlayerOptions and hides
 * the banner; the next "Menu" load shows the video once and clears the flag.
 */
using UnityEngine;

public class AdsControl : MonoBehaviour {

	void Start () {
			
		if(Application.loadedLevelName == "Game"){
			
			GameObject.Find("_Options").GetComponent<PlayerOptions>().ads = true; // ADS ACTIVO
			GameObject.Find("_Options").GetComponent<AdManager>().HideBanner(); //Desativa o Banner caso esteja ligado.
		}
		
		if (Application.loadedLevelName == "Menu") {
			
			if(GameObject.Find("_Options").GetComponent<PlayerOptions>().ads){
				
				ShowAd();
				
				GameObject.Find("_Options").GetComponent<PlayerOptions>().ads=false;
			}
		}
	}
	
	public void ShowAd(){
		
		GameObject.Find("_Options").GetComponent<AdManager>().ShowVideo();
		
	}
}
