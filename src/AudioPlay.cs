using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Works like Audio, but can pick from the whole som array and can play once on Start when play is
/// set.
/// </summary>
public class AudioPlay : MonoBehaviour {
	
	//Procura o objeto do audio no GameObject "Audio Source".
	
	public AudioClip[] som;  //Array de som (Como uma lista de som).
	public int luck;	// Int (Intervalos).
	public AudioSource audioS; //Cria um campo para usar o Audio Source.
	public bool interval;
	public int randomStart = 0; //Quantidade do som inicial a ser escolhida de forma random.
	public int randomEnd; //Quantidade do som maximo a ser escolhida de forma random.

	public bool play;
	
	// Use this for initialization
	void Start () {
        audioS = GetComponent<AudioSource>();
		// This runs after audioS is fetched, because Tocar needs it.
		if (play){
			Tocar();
		}
	}
	
	//Comando para chamar o som no GameObject "Som".
	public void Tocar(int clip){	//Comando para dar play no som.
		audioS.clip = som[clip];
		audioS.Play();
	}
	
	//Cria um intervalo randomico para os sons.
	public void Tocar(){	//Comando para dar play no som.
		// With interval off, every clip can be picked: for 4 clips the index is 0 to 3. An empty
		// som array fails on the index below.
		if (interval){
			luck = Random.Range(randomStart,randomEnd);
		}else{
			luck = Random.Range(0,som.Length);
		}
		audioS.clip = som[luck];
		audioS.Play();
	}

	
}
