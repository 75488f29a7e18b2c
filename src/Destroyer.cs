/*
 * Destroys any object whose 2D collider enters, stays in or leaves this trigger, so whatever
 * reaches it is removed on first contact.
 */
using UnityEngine;
public class Destroyer : MonoBehaviour {
   
    void start () {
    }
    
    void OnTriggerEnter2D(Collider2D other ) {
        Destroy(other.gameObject);
    }
   void OnTriggerStay2D(Collider2D other ) {
        Destroy(other.gameObject);
   }
   void OnTriggerExit2D(Collider2D other ) {
        Destroy(other.gameObject);
   }
   
   
}
