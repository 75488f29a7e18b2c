/*
 * Moves the character between three lanes, positionA, positionB and positionC, using the arrow
 * keys or the mouseUp and mouseDown flags. Each press moves one lane and sets the matching z of 2,
 * 1 or 0.
 */
using UnityEngine;

public class CharacterControl : MonoBehaviour {
   public float position0;
   public float positionA;
   public float positionB;
   public float positionC;
   public float zLinha;
   public bool cooling;
   public float coolTime;
   public bool otherArms;
   public bool mouseUp;
   public bool mouseDown;

   
  void Start () {

      // Start places the character at the inspector's position0 once, then replaces position0 with
      // positionB so play begins in lane B.
      transform.position = new Vector3 (0,position0,transform.position.z);

      position0 = positionB;

   }
   
   // Update is called once per frame
   void Update () {
      
      // While the arms are out no lane change happens, and the mouse flags stay set, so a tap made
      // during a grab takes effect once the grab ends.
      otherArms = GetComponent<CharacterArms>().activingArms;

      transform.position = new Vector3 (transform.position.x,position0,zLinha);

         if (Input.GetKeyDown(KeyCode.UpArrow) || mouseUp){
           // Because of the else, one press moves only one lane: from C the first branch sets B,
           // and the second branch is skipped this frame.
           if(position0 == positionC && !otherArms){
               position0 = positionB;
               zLinha=1;
               mouseUp = false;
           }else
           if(position0 == positionB && !otherArms){
               position0 = positionA;
               zLinha=2;
               mouseUp = false;
           }
			  
      }
        if (Input.GetKeyDown(KeyCode.DownArrow) || mouseDown){
           if(position0 == positionA && !otherArms){
               position0 = positionB;
               zLinha=1;
               mouseDown = false;
           }else
           if(position0 == positionB && !otherArms){
               position0 = positionC;
               zLinha=0;
               mouseDown = false;
               
           }
			  
      }	
	}
}
