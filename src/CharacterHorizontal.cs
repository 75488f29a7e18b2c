/*
 * Drives the run. The character moves along x at speedR scaled by difficulty, which other scripts
 * also read. Trigger hits with z1 or z2 NPCs either slow it, when the arms are not out, or throw
 * the NPC for score and a turbo burst while grabbing. Passing x = -9.4 ends the run: it saves the
 * record, plays the death music and blood sequence, then shows gameOver.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CharacterHorizontal : MonoBehaviour {

   public GameObject music;
   public GameObject musicDead;
   public GameObject musicGO;
   public GameObject screamSound;
   public GameObject slowSound;
   public GameObject throwSound;
   public GameObject turboSound;
   public GameObject grabSound;
   public GameObject blood;
   public GameObject control;
   public float speedR;
   public float speedTurbo;
   public float speedSlow;
   public float timeTurbo;
   public float timeSlow;
   private bool otherArms;
   public bool turbo;
   public bool slow;
   public bool throwing;
   public bool stopR;
   private float tempSpeed;
   public bool pass;
   public GameObject gameOver;
   public GameObject newRecord;
   public float difficulty;
   public TextMesh recordUI;
   public TextMesh recordUIG;
   public TextMesh atual;
   public TextMesh embaloText;
   public TextMesh difficultyText;
   public bool dead;
   public bool end;
   public int score;
   public int tempScore;
   public float embalo;

   private Animator anim;

   void Start () {
      Destroy(GameObject.Find("_MenuMusic"));

      
      // Both record labels start from the stored best score, Mal_Score_War3.
      recordUI.text = string.Format ("{0:0}", PlayerPrefs.GetInt("Mal_Score_War3"));
      recordUIG.text = string.Format ("{0:0}", PlayerPrefs.GetInt("Mal_Score_War3"));
		
		difficulty = 1f;
      anim = GetComponent<Animator>();
      tempSpeed = speedR;

   }
   
   
   

   // Update is called once per frame
   void Update () {

      anim.SetBool ("Turbo", turbo);
      anim.SetBool ("Slow", slow);
      anim.SetBool ("Grab", GetComponent<CharacterArms>().activingArms);
      anim.SetBool ("Throw", throwing);

      difficultyText.text = string.Format ("{0:0.00}", difficulty);

      embaloText.text = string.Format ("{0:0.00}", embalo);
		
		// While alive, difficulty grows by 0.03 per second, so from 1 it reaches 10 after 300
		// seconds; from then on it is held at 10.
		if (difficulty < 10) {
         if(!dead){
			   difficulty = difficulty + (Time.deltaTime * 0.03f);
         
         }
		}else{
		   difficulty = 10;
		}

      // In turbo the movement ignores difficulty, so turbo speed does not grow as the run gets
      // harder.
      if(!turbo){

         
		   transform.Translate (Vector3.right * speedR *(Time.deltaTime * difficulty));
      }else{

         
         
         transform.Translate (Vector3.right * speedR *(Time.deltaTime));
      }

      if (transform.position.x > 2){
         transform.position = new Vector3 (2f, transform.position.y,transform.position.z);
      }
      
      
      
      // The dead branch below moves the character to x = 100, so this block runs only on the frame
      // it crosses -9.4. A higher score overwrites the best, shows newRecord and sets the save
      // flag to 1 for AddScore.
      if(transform.position.x < -9.4f){
         StartCoroutine(CharDead());
         grabSound.GetComponent<AudioSource>().volume = 0f;
         screamSound.GetComponent<AudioPlay>().Tocar();
         if(score > PlayerPrefs.GetInt("Mal_Score_War3")){
                     PlayerPrefs.SetInt ("Mal_Score_War3", score);
                     newRecord.SetActive(true);
                     PlayerPrefs.SetInt ("Mal_Save_War3", 1);
                     recordUIG.text = string.Format ("{0:0}", PlayerPrefs.GetInt("Mal_Score_War3"));
         }
         recordUI.text = string.Format ("{0:0}", PlayerPrefs.GetInt("Mal_Score_War3"));
         atual.text = string.Format ("{0:0}", score);
         recordUI.color = Color.yellow;
         dead=true;
         }

      if(dead){
         transform.position = new Vector3 (100,100f,transform.position.z);
      }

      // embalo decays by 1 per second and stops once it is at or below 1; it sets how fast
      // timeTurbo climbs back toward 0.
      if(embalo > 1){
         embalo-=Time.deltaTime;
      }   
      
      // speedR is rebuilt every frame from tempSpeed (its Start value) or speedTurbo; the slow
      // branch below can still replace it in the same frame.
      if (turbo){
         speedR = speedTurbo;
      }else{
         speedR = tempSpeed;
      }

      // Turbo lasts while timeTurbo is negative, and timeTurbo climbs by embalo per second. Each
      // throw lowers it by 20, so with embalo held at 2 one throw gives about 10 seconds. When
      // turbo ends, throwing is cleared too.
      if(timeTurbo < 0 && turbo){
          timeTurbo = timeTurbo+embalo*Time.deltaTime;
      }else{
         turbo = false;
         throwing = false;
      }
        
      // A slow hit sets timeSlow to -10 × difficulty, which climbs back at 1 + difficulty per
      // second. At difficulty 2 that is -20 at 3 per second, about 6.7 seconds of speedSlow.
      if(slow && timeSlow < 0){
         speedR = speedSlow;
         timeSlow = timeSlow+(1+difficulty)*Time.deltaTime;
      }else{
          slow = false;
      }
   }
   
   
   
   /// <summary>
   /// The tag decides the outcome. z1 or z2 with the arms in slows the character and resets embalo.
   /// z1, z2 or zWB with the arms out is a throw. Either way the NPC moves under MainFast and is
   /// retagged dropped, so it no longer matches here. Its Animator gets Die or Drop, which
   /// NpcAudioSelect turns into a sound.
   /// </summary>
   void OnTriggerEnter2D(Collider2D other ) {
      if(other.gameObject.tag == "z1" && !GetComponent<CharacterArms>().activingArms ||
        other.gameObject.tag == "z2" && !GetComponent<CharacterArms>().activingArms
        ){
         timeSlow = -10*difficulty;
         slow = true;
         embalo = 1;
         other.transform.parent = GameObject.Find("MainFast").transform;
         other.gameObject.tag = "dropped";
         slowSound.GetComponent<AudioPlay>().Tocar();
         other.gameObject.GetComponent<Animator>().SetBool ("Die", true);
      }else
      if(other.gameObject.tag == "z1" && GetComponent<CharacterArms>().activingArms||
         other.gameObject.tag == "z2" && GetComponent<CharacterArms>().activingArms ||
         other.gameObject.tag == "zWB" && GetComponent<CharacterArms>().activingArms
        ){
        if(turbo){
            grabSound.GetComponent<AudioSource>().Stop();
            turboSound.GetComponent<AudioPlay>().Tocar();
         }else{
            grabSound.GetComponent<AudioSource>().Stop();
            throwSound.GetComponent<AudioPlay>().Tocar();
         }
         throwing = true;
         // A throw adds 1 to score and to embalo and lowers timeTurbo by 20; the grab sound is
         // stopped before the throw or turbo sound plays.
         embalo = embalo + 1f;
         score = score + 1;
         timeTurbo = timeTurbo -20;
         slow = false;
         turbo = true;
         other.transform.parent = GameObject.Find("MainFast").transform;
         other.gameObject.tag = "dropped";
         other.gameObject.GetComponent<Animator>().SetBool ("Drop", true);
         pass = true;
      }
   }
   /// <summary>
   /// Destroys control first, then places seven blood effects one second apart at the death spot,
   /// about six seconds in all, before showing gameOver.
   /// </summary>
   IEnumerator CharDead(){
      StartCoroutine(MusicOver());
      Destroy(control);
      Quaternion rot 	= Quaternion.FromToRotation(Vector3.up, transform.position);
      Vector3 pos			= transform.position;
      Instantiate(blood, pos, rot);
      yield return new WaitForSeconds(1);  
      Instantiate(blood, pos, rot);
      yield return new WaitForSeconds(1);  
      Instantiate(blood, pos, rot);
      yield return new WaitForSeconds(1);  
      Instantiate(blood, pos, rot);
      yield return new WaitForSeconds(1);  
      Instantiate(blood, pos, rot);
      yield return new WaitForSeconds(1);  
      Instantiate(blood, pos, rot);
      yield return new WaitForSeconds(1);  
      Instantiate(blood, pos, rot);
      gameOver.SetActive(true);
   }
   /// <summary>
   /// Switches to the death music at once and starts musicGO after 6 seconds, about when the blood
   /// sequence shows gameOver.
   /// </summary>
   IEnumerator MusicOver(){

      music.GetComponent<AudioSource>().Stop();
      musicDead.GetComponent<AudioSource>().Play();
      yield return new WaitForSeconds(6);
      musicGO.GetComponent<AudioSource>().Play();


   }
   
}
