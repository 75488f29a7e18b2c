/*
 * Hides any current banner when the scene starts and, unless desactive is set, shows one banner
 * chosen by position after waiting wait seconds. Both steps go through the AdManager on the object
 * named "_Options".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AdManagerShow : MonoBehaviour {

	public bool desactive;
	public int position;
	public float wait;

	void Start(){
      
      if(!desactive){
         StartCoroutine(ShowAds());
      }
   }
	IEnumerator ShowAds(){

		GameObject.Find("_Options").GetComponent<AdManager>().HideBanner();

      yield return new WaitForSeconds(wait);

		// Any position below 2, including 0 and negative values, falls to the bottom-left banner.
		// Values above 6 show nothing.
		if(position < 2){
			GameObject.Find("_Options").GetComponent<AdManager>().ShowBanner1();
		}
		if(position == 2){
			GameObject.Find("_Options").GetComponent<AdManager>().ShowBanner2();
		}
		if(position == 3){
			GameObject.Find("_Options").GetComponent<AdManager>().ShowBanner3();
		}
		if(position == 4){
			GameObject.Find("_Options").GetComponent<AdManager>().ShowBanner4();
		}
		if(position == 5){
			GameObject.Find("_Options").GetComponent<AdManager>().ShowBanner5();
		}
		if(position == 6){
			GameObject.Find("_Options").GetComponent<AdManager>().ShowBanner6();
		}

   }

}
