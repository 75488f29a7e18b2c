/*
 * Shows the end screen in steps once its object becomes active, as CharacterHorizontal does with
 * gameOver. The title appears at 0 s, the score at 0.3 s, the slow text at 0.6 s, the record at
 * 0.9 s and both buttons at 1.2 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameOver : MonoBehaviour {
   public GameObject gameOverText;
   public GameObject scoreText;
   public GameObject timeText;
   public GameObject slowText;
   public GameObject recordText;
   public GameObject newRecordText;
   public GameObject Button;
   public GameObject Button2;
   // Use this for initialization
   void Start () {
	   StartCoroutine(EndGame());	
   }
   
   void LateUpdate(){
     
   }

   IEnumerator EndGame(){

       gameOverText.SetActive(true);
       yield return new WaitForSeconds(0.3f);     
       scoreText.SetActive(true);
       yield return new WaitForSeconds(0.3f); 
       slowText.SetActive(true);
       yield return new WaitForSeconds(0.3f); 
       recordText.SetActive(true);
       yield return new WaitForSeconds(0.3f); 
       Button.SetActive(true);
       Button2.SetActive(true);
       

  }
}
