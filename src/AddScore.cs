/*
 * Sends a name and the stored best score to Highscores, either from the name field or from a Left
 * Shift + R key chord.
 */
using UnityEngine.UI;
using UnityEngine;

public class AddScore : MonoBehaviour {

	public Text enterName;
	string username;
	int score;
	int seconds;
	void LateUpdate () {

				
		// The chord only resends when no save is pending (flag 0) and a score is stored, and it
		// reuses the last saved name.
		if(Input.GetKey(KeyCode.LeftShift) &&Input.GetKeyDown (KeyCode.R) && PlayerPrefs.GetInt ("Mal_Save_War3") == 0 && PlayerPrefs.GetInt("Mal_Score_War3") != 0){
			Highscores.AddNewHighscore(PlayerPrefs.GetString("Mal_Name_War3"),PlayerPrefs.GetInt("Mal_Score_War3"), seconds);

		}
		
	}

	public void EnterName(){
				
		// CharacterHorizontal sets the flag to 1 on a new record; setting it back to 0 here allows
		// one named submission per record.
		if(enterName.text != string.Empty && PlayerPrefs.GetInt ("Mal_Save_War3") == 1){ //Verifica se o campo do submit do texto nao esta vazio.

			score 	= PlayerPrefs.GetInt("Mal_Score_War3");

			username	= enterName.text;
			PlayerPrefs.SetString("Mal_Name_War3", enterName.text);

			Highscores.AddNewHighscore(username, score, seconds);

			PlayerPrefs.SetInt ("Mal_Save_War3", 0);
		}
	}
}
