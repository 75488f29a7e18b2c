using System.Collections;
using UnityEngine;

/// <summary>
/// Uploads entries to the online leaderboard at webURL. It sits on the _Options object.
/// </summary>
public class Highscores : MonoBehaviour {

	public string webURL;
	static Highscores instance;

	void Awake () {
		instance = this;
	}

	public static void AddNewHighscore (string username, int score, int seconds) {
		instance.StartCoroutine(instance.UploadNewHighscore(username, score, seconds));
	}

	IEnumerator UploadNewHighscore (string username, int score, int seconds) {
		WWW www = new WWW(webURL + "add/" + WWW.EscapeURL(username) + "/" + score + "/" + seconds);
		yield return www;

		if (string.IsNullOrEmpty(www.error)) {
			print("Upload Successful");
		} else {
			print("Error uploading: " + www.error);
		}
	}
}
