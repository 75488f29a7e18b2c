using UnityEngine;

public class MovingLeft : MonoBehaviour {
	public	float speed;	//Velocidade do Game Object.
	// Use this for initialization
	void Start () {

	}
	
	void Update () {
			
			// Speed scales with the hero's difficulty, so scrolling matches the run speed. This
			// needs an object named Character.
			transform.Translate (Vector3.left * speed * Time.deltaTime * GameObject.Find("Character").GetComponent<CharacterHorizontal>().difficulty);//Comando para mover o objeto com script.
	}
}
