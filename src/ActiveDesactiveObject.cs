using UnityEngine;

public class ActiveDesactiveObject : MonoBehaviour {
	
	// Criar um public GameObject, e para cada objeto selecionado 1 item sera criado. É possivel no inspector ir adicionando mais item.
	
	//Chama os objetos criados.
	public GameObject[] objects;
	
	//Chama uma função para ser colocada no Start ou no Update. (Nesse caso foi criado no Start).
	void Start () {
      // Shows the objects when an unsubmitted record is flagged. LateUpdate hides them once the
      // flag returns to 0.
      if(PlayerPrefs.GetInt("Mal_Save_War3") == 1){
         foreach (GameObject gO in objects) {
          gO.SetActive(true);
         }
      }
		
	}
	void LateUpdate(){
      if(PlayerPrefs.GetInt("Mal_Save_War3") == 0){
         foreach (GameObject gO in objects) {
          gO.SetActive(false);
         }
      }
	}
}
