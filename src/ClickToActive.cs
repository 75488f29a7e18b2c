using UnityEngine;

public class ClickToActive : MonoBehaviour {
	//Objeto que ligará e desligará os GameObjects.
	public GameObject toggleObject;

	public bool begSound;
	
	public GameObject begSoundEN;
	public GameObject begSoundBR;

	public bool active;

	/// <summary>
	/// Each touch flips whether toggleObject is active.
	/// </summary>
	private void Touched () {
		
		//Verifica se o "ToggleObject" esta ligado na cena ,caso esteja ele fica deligado. Caso contrario está ligado.
		if (toggleObject.activeSelf) {
			toggleObject.SetActive(false);
		}else{
			toggleObject.SetActive(true);
		}

		if (begSound){
			// The beg sounds play only when sounds are on and active is false. Otherwise both are
			// muted.
			if(GameObject.Find("_Options").GetComponent<PlayerOptions>().activeSounds && !active){
				begSoundEN.GetComponent<AudioSource>().mute = false;
				begSoundBR.GetComponent<AudioSource>().mute = false;
			}else{
				begSoundEN.GetComponent<AudioSource>().mute = true;
				begSoundBR.GetComponent<AudioSource>().mute = true;
			}
		}

		
	}
}
