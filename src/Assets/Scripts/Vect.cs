/*
 * A mutable three-float vector with in-place zero, copy, normalize and cross product; Vect*Vect is
 * the dot product, and the other operators return new vectors.
 */
using UnityEngine;

public class Vect
{
	public float x;
	public float y;
	public float z;

	public Vect() {}
	public Vect(float aX, float aY, float aZ) {
		x = aX;
		y = aY;
		z = aZ;
	}

	public void zero() {
		x = y = z = 0f;
	}

	public void set(Vect aV) {
		x = aV.x;
		y = aV.y;
		z = aV.z;
	}

	public void Normalize() {
		float len = Mathf.Sqrt(x * x + y * y + z * z);
		if (len > VectF.ZERO) {
			x /= len;
			y /= len;
			z /= len;
		}
	}

	public void CrossProduct(Vect a, Vect b) {
		// The result goes into locals first, so a or b may be this vector itself:
		// v.CrossProduct(v, w) still uses v's old components.
		float cx = a.y * b.z - a.z * b.y;
		float cy = a.z * b.x - a.x * b.z;
		float cz = a.x * b.y - a.y * b.x;
		x = cx;
		y = cy;
		z = cz;
	}

	public static float operator *(Vect a, Vect b) {
		return a.x * b.x + a.y * b.y + a.z * b.z;
	}

	public static Vect operator *(Vect a, float s) {
		return new Vect(a.x * s, a.y * s, a.z * s);
	}

	public static Vect operator +(Vect a, Vect b) {
		return new Vect(a.x + b.x, a.y + b.y, a.z + b.z);
	}
}
