/*
 * Once the object named WomanBaby is tagged dropped, spins this object by speed degrees about z
 * each frame, and rolate keeps it spinning after that.
 */
using UnityEngine;

public class Rotate : MonoBehaviour {

   public float speed;
   public bool rolate;

   void Start () {

	}
   
   // Update is called once per frame
   void Update () {
	
      if(GameObject.Find ("WomanBaby").tag == "dropped"){
         rolate = true;
      }
      if (rolate){
         RotateLeft();
      }
	}

   void RotateLeft () {
      transform.Rotate (Vector3.forward * speed);
   }
}
