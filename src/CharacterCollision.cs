using UnityEngine;

/// <summary>
/// Has empty Start and Update, so attaching it changes nothing.
/// </summary>
public class CharacterCollision : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
   }
   
   // Update is called once per frame
   void Update () {
		
   }
}
