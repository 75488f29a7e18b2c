using UnityEngine;

public class Parallax : MonoBehaviour {
   public float speed;
   public float mover;
   private float tempDiff = 1f;
   
   void LateUpdate () {
      mover += Time.deltaTime*speed*(tempDiff*0.9f);
		
		// Follows difficulty up to 4, then holds 4. The offset moves speed × difficulty × 0.9 a
		// second, so speed 0.1 at difficulty 2 moves 0.18 per second.
		if (tempDiff < 4){
			tempDiff = GameObject.Find("Character").GetComponent<CharacterHorizontal>().difficulty;
		}else{
			tempDiff =4f;
		}
      GetComponent<Renderer>().material.mainTextureOffset = new Vector2(mover, 0f);
   }
}
