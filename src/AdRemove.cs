/*
 * Removes the banner of the AdManager on "_Options" when the scene starts.
 */
using UnityEngine;

public class AdRemove : MonoBehaviour {
	void Start () {

		GameObject.Find("_Options").GetComponent<AdManager>().HideBanner();
	}

}
