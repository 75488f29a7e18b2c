using UnityEngine;

public class CollisionPoint : MonoBehaviour {
	
	public GameObject		blood;	//Chamado de efeitos do GameObject.

	void OnCollisionEnter2D (Collision2D other) {
		
		// Only layer 8 collisions spawn blood. It appears at the first contact point, with its up
		// axis turned along the contact normal.
		if(other.gameObject.layer == 8){ //Chamado da layer.
			ContactPoint2D c = other.contacts[0]; //Pega o primeiro ponto de contato da colisão.
		 	Quaternion rot 	= Quaternion.FromToRotation(Vector3.up, c.normal);	//Angulo entre eixo y world eo ponto de contato.
		 	Vector3 pos			= c.point;																				//Converte o ponto de contato de colisão para Vector.
		 	Instantiate(blood, pos, rot);																				// Instancia o objeto.
		 }
	}
}
