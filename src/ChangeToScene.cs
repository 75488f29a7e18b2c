/*
 * Loads the scene whose name is passed in.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class ChangeToScene : MonoBehaviour {
   public void ChangeTo (string scene) {
      
      Application.LoadLevel(scene);
   }

}
