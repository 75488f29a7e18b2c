using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays clips from som on this object's AudioSource. Each call replaces the clip, so a new sound
/// cuts off the one already playing.
/// </summary>
public class Audio : MonoBehaviour {
	
	//Procura o objeto do audio no GameObject "Audio Source".
	
	public AudioClip[] som;  //Array de som (Como uma lista de som).
	public int luck;	// Int (Intervalos).
	public AudioSource audioS; //Cria um campo para usar o Audio Source.
	public int randomStart = 0; //Quantidade do som inicial a ser escolhida de forma random.
	public int randomEnd; //Quantidade do som maximo a ser escolhida de forma random.

	
	
	// Use this for initialization
	void Start () {
        audioS = GetComponent<AudioSource>();
	}
	
	//Comando para chamar o som no GameObject "Som".
	public void tocar(int clip){	//Comando para dar play no som.
		audioS.clip = som[clip];
		audioS.Play();
	}
	
	//Cria um intervalo randomico para os sons.
	public void tocar(){	//Comando para dar play no som.
		// Integer Random.Range never returns randomEnd, so the picks run from randomStart to
		// randomEnd minus 1. Both ends must stay inside som.
		luck = Random.Range(randomStart,randomEnd);
		audioS.clip = som[luck];
		audioS.Play();
	}

	
}
