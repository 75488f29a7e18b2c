/*
 * Moves an object up and down between minHeight and maxHeight. gravity chooses whether the
 * vertical speed falls or rises, and reaching a bound flips gravity.
 */
using UnityEngine;

public class MovingObstacle : MonoBehaviour {

   public bool gravity;
   public bool orientation;
   public float speed;
   public float inertiaSpeed;
   public float acceleration;
   public float initialSpeed;
   public bool randomize;
   public float maxHeight;
   public float minHeight;
   public float maxHeightLimit=4;
   public float minHeightLimit=-4;
	
	// Use this for initialization
	void Start () {
		gravity = true;
		
		initialSpeed = speed;
		
		acceleration = speed;
		
	}
	
	// Update is called once per frame
	void Update () {
      
	  
	  // acceleration acts as the vertical speed. It changes by inertiaSpeed per second and is
	  // clamped to ±initialSpeed; with speed 2 and inertiaSpeed 4 it goes from +2 to -2 in one
	  // second.
	  if(gravity){
		acceleration = acceleration - (1 * Time.deltaTime * inertiaSpeed);
	  }else{
		acceleration = acceleration + (1 * Time.deltaTime * inertiaSpeed);  
	  }
	  
	  if(acceleration > initialSpeed){
			acceleration = initialSpeed;
	  }
	  
	  if(acceleration < initialSpeed * -1){
			acceleration = initialSpeed * -1;
	  }

		// When randomize is set, the bounds are drawn once: a middle point inside the limits, then
		// top above it and bottom below it, so minHeight never exceeds maxHeight.
		if(randomize){
			float middle = Random.Range(minHeightLimit, maxHeightLimit);
			float top = Random.Range(middle, maxHeightLimit);		
			float bottom = Random.Range(minHeightLimit, middle);

			maxHeight =top;
			minHeight =bottom;

			randomize = false;
		}
		
		

	  
	   // Crossing a bound only reverses the change in speed, so the object overshoots a little
	   // before it turns back.
	   if(transform.position.y > maxHeight){
		gravity = true;
	   }
	   
	   if(transform.position.y < minHeight){
		gravity = false;
	   }
	   
	   transform.Translate(Vector3.up * acceleration * Time.deltaTime);
	}
}
