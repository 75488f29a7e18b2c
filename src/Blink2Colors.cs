/*
 * Alternates the material color of the renderer between color1 and color2, holding each for time
 * seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Blink2Colors : MonoBehaviour
{
   public Color color2;
   public Color color1;
   public float time = 0.4f;    //delay changing state, seconds
   private int index;
   /// <summary>
   /// go stays false while a two-color cycle is running, so LateUpdate starts the next coroutine
   /// only after the current one ends.
   /// </summary>
   bool go = true;
   void LateUpdate()
   {
      if(go){
         StartCoroutine(Colors());
      }
   }

  IEnumerator Colors(){
         go = false;
         GetComponent<Renderer>().material.color = color1; 
         yield return new WaitForSeconds(time);
         GetComponent<Renderer>().material.color = color2;
         yield return new WaitForSeconds(time);
         go = true;
   }
}
