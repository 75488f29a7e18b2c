/*
 * Moves the material hue forward by speed each second and writes it to colorPropertyName through
 * HSBColor, with fixed saturation and brightness.
 */
using UnityEngine;

public class CycleMaterialColors : MonoBehaviour {
	public	float	hue;
	public string colorPropertyName = "_Color";  
    public float speed = 0.1f;
    public float saturation = 1f;
    public float brightness = 1f;

	
	void Update () {
		hue += speed * Time.deltaTime;

	    // These loops wrap hue into the range 0 to 1 for either sign of speed; for example 1.25
	    // becomes 0.25.
	    while (hue > 1.0f)
	   {
	      --hue;
	   }

	    while (hue < 0.0f)
	   {
	     ++hue;
	   }

   GetComponent<Renderer>().material.SetColor(colorPropertyName, new HSBColor(hue, saturation, brightness).ToColor());
	}

}
