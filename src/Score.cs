/*
 * Counts objects tagged dropped that enter this trigger; objects with any other tag are ignored.
 */
using UnityEngine;
public class Score : MonoBehaviour {

   public float score;
   void OnTriggerEnter2D(Collider2D other ) {
       if (other.gameObject.tag == "dropped") {
          score = score +1;
        }else{
        
        }
   }
}
