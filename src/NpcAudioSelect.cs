/*
 * Watches the Animator of this NPC for the Die or Drop bool set by CharacterHorizontal. On a match
 * it stops the "Throw" audio source and plays the matching clip through the AudioPlay on "Npcs".
 */
using UnityEngine;

public class NpcAudioSelect : MonoBehaviour {

   public int dieClip;
   public int dropClip;
   public bool random;
   public int dropClip2;
   public bool die;
   public bool drop;
   /// <summary>
   /// once makes each NPC voice a single drop or die sound; later frames ignore the Animator bools.
   /// </summary>
   public bool once;


   void LateUpdate () {
      if(!once && GetComponent<Animator>().GetBool("Die")){ 
        die = true;
    }

      if(!once && GetComponent<Animator>().GetBool("Drop")){
        drop = true;
    }

    if(drop){ 
       GameObject.Find("Throw").GetComponent<AudioSource>().Stop();
       if(random){
            // Random.Range(0,10) gives 0 to 9, so 0 to 7 (80%) plays dropClip and 8 to 9 (20%)
            // plays dropClip2.
            int dropsound = Random.Range(0,10);
            if(dropsound < 8){
                dropsound = dropClip;
            }else{
                dropsound = dropClip2;
            }
            GameObject.Find("Npcs").GetComponent<AudioPlay>().Tocar(dropsound);
         }else{
            GameObject.Find("Npcs").GetComponent<AudioPlay>().Tocar(dropClip);
         }
        
        drop = false;
        once = true;
    }

    if(die){

       GameObject.Find("Throw").GetComponent<AudioSource>().Stop();
       GameObject.Find("Npcs").GetComponent<AudioPlay>().Tocar(dieClip);
        die = false;
        once = true;
    }

	}
}
