/*
 * Space, Left Arrow or the back flag starts a grab: the arms object is shown for armsTime seconds
 * and the grab sound plays.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CharacterArms : MonoBehaviour {
   public GameObject arms;
   public GameObject grabSound;
   public bool activingArms;
   public float armsTime;
   public float tireTime;
   public bool back;
    
	// Use this for initialization
	void Start () {
		
   }

   // Update is called once per frame
    private void Update () {

       if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.LeftArrow) || back){
           // activingArms stays true for the whole grab, so input during a grab is ignored.
           // CharacterControl and CharacterHorizontal read this flag to block lane changes and to
           // choose collision outcomes.
           if (!activingArms){
              StartCoroutine(ActiveArms());
              back = false;
           }
        }
	}
   IEnumerator ActiveArms(){
       activingArms = true;
       grabSound.GetComponent<AudioPlay>().Tocar();
       arms.SetActive(true);
       yield return new WaitForSeconds(armsTime);
       arms.SetActive(false);
       activingArms = false;
   }
}
