/*
 * Swings the object back and forth. gSpeed steps by 1 each frame between maxSpeed and -maxSpeed,
 * and the object turns gSpeed × 6 degrees per second about the back axis, and also about the left
 * axis when sentido is false.
 */
using UnityEngine;

public class Rolate : MonoBehaviour {

   public int gSpeed;
   public int maxSpeed;
   private int minSpeed;
   public Vector3[] tipoVector;
   bool rising = true;
   public bool sentido = true;

   void Start () {
    
   }

   void Update () {

		

        // The step is per frame, not per second, so how long a swing takes depends on the frame
        // rate.
        minSpeed = maxSpeed * -1;
        print(gSpeed);
        if(rising){
           gSpeed++;
           if(gSpeed >= maxSpeed){
              rising = false;
           }
        }
        
        if(!rising){
           gSpeed--;
           if(gSpeed <= minSpeed){
              rising = true;
           }
        }

        if(sentido){
           transform.Rotate (Vector3.back, Time.deltaTime * gSpeed*6);
        }else{
           transform.Rotate (Vector3.back, Time.deltaTime * gSpeed*6);
           transform.Rotate(Vector3.left, Time.deltaTime * gSpeed*6);
        }
        
    }
}
