/*
 * Spawns copies of oSCube one at a time at x = 12.21 in a random one of three lanes, under the
 * object named objectName. LateUpdate starts a new Spawning coroutine only after the previous one
 * has finished waiting.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpawnObject : MonoBehaviour {
	
   public GameObject oSCube;
   public string objectName;
   public bool randomWait;
   public float randomTimeWait;
   public float seconds;
   private	float moreTime;
   private bool spawning;
   public int sorte;
   public float linha;
   public float zLinha;
   public bool startWait;
   public float startTime;
   public float startRandomTime;
   
   void LateUpdate () {
      if(!spawning){
         StartCoroutine(Spawning());
      }
	}
   IEnumerator Spawning () {
      spawning = true;
      if (randomWait){
         moreTime = Random.Range (0,randomTimeWait);
      }
      
      // The optional start delay of startTime plus a random part runs once; startRandomTime is
      // overwritten by its own random draw.
      if(startWait){
         startRandomTime = Random.Range(0,startRandomTime);
         yield return new WaitForSeconds(startTime+startRandomTime); 
         startWait = false;
      }

      // The integer range gives 0, 1 or 2. The z values 2, 1 and 0 match the zLinha that
      // CharacterControl sets for lanes A, B and C.
      sorte = Random.Range (0,3);
	if (sorte == 0){
        linha = 2.1f;
        zLinha = 2;
    }
		if (sorte == 1){
        linha = -0.49f;
        zLinha = 1;
    }
      if (sorte == 2){
        linha = -2.95f;
        zLinha = 0;
    }
    GameObject newObj;
    newObj = Instantiate (oSCube); 
    newObj.transform.position = new Vector3(12.21f, linha,zLinha);
	newObj.transform.parent = GameObject.Find(objectName).transform; 
   // The gap shrinks by 0.4 s per point of difficulty, counting at most 3 points. With seconds 2
   // and no random extra, difficulty 1 waits 1.6 s and difficulty 3 or more waits 0.8 s.
   float diff = GameObject.Find("Character").GetComponent<CharacterHorizontal>().difficulty;
   if (diff > 3){
   diff = 3;
   }
    yield return new WaitForSeconds(seconds+moreTime - (0.4f*diff)); 
	spawning=false;
        }
	}
