using UnityEngine;

/// <summary>
/// The player's options, on the _Options object that lasts across scenes.
/// </summary>
public class PlayerOptions : MonoBehaviour {
	public bool ads;					//Um video fica pendente para o proximo Menu.
	public bool activeSounds = true;	//Sons ligados.
}
