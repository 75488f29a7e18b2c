/*
 * Turns on one randomly chosen background; integer Random.Range excludes bg.Length, so the index
 * stays inside the array.
 */
using UnityEngine;

public class BGRandom : MonoBehaviour {
	
	public	GameObject[]	bg;
	public	GameObject			selected;
	private int						index;
	
	// Use this for initialization
	void Start () {
		
		index 								= 	Random.Range (0,bg.Length);
		selected 							= 	bg[index];
		selected.SetActive (true);
		
	}
	
	
 
}
