using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Turns off every object in objects once, seconds after this starts. Nothing here turns them back
/// on.
/// </summary>
public class DesactiveTimer : MonoBehaviour {
	
	public GameObject[] objects;
	public float seconds;
	
	// Use this for initialization
	void Start () {
		StartCoroutine(Desactive());
	}
	
	IEnumerator Desactive(){
		
		// public GameObject (Na interface escolhe os objetos).
		// public float (Em segundos do inicio da cena do objeto ser desaitvado).
		
       yield return new WaitForSeconds(seconds); 

       foreach (GameObject gO in objects) {
          gO.SetActive(false);
       }
		
		
		
	}
	
}
