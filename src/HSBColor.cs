using UnityEngine;

/// <summary>
/// A colour as hue, saturation and brightness, each from 0 to 1.
/// </summary>
public struct HSBColor {
	public float h;
	public float s;
	public float b;
	public float a;

	public HSBColor (float h, float s, float b) {
		this.h = h;
		this.s = s;
		this.b = b;
		this.a = 1f;
	}

	public Color ToColor () {
		return new Color(Channel(5), Channel(3), Channel(1), a);
	}

	// Each channel falls from b to b × (1 - s) as the hue moves away from it around the six sectors.
	float Channel (float n) {
		float k = (n + h * 6f) % 6f;
		return b - b * s * System.Math.Max(0f, System.Math.Min(System.Math.Min(k, 4f - k), 1f));
	}
}
