/*
 * Each LateUpdate writes the character's score with group separators; for example 1234 shows as
 * 1,234.
 */
using UnityEngine;
public class ScoreUI : MonoBehaviour {

   public TextMesh scoreText;
   public CharacterHorizontal scoreOther;
   
   void LateUpdate () {

      scoreText.text = string.Format ("{0:#,##0}", scoreOther.score);
   }
}
