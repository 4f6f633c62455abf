/*
 * Mutable 2D float vector with length, normalization, exact value equality and arithmetic
 * operators that each return a new VectF.
 */
using UnityEngine;

public class VectF 
{
	public float mX;
	public float mY;
	
	/// <summary>
	/// Length threshold below which normalize treats the vector as zero.
	/// </summary>
	public static float ZERO	= 0.00000000000001f;
	
	public VectF () {}
	public VectF (float aX, float aY) {
		mX = aX;
		mY = aY;
	}	
	public VectF (VectF aVect) {
		mX = aVect.mX;
		mY = aVect.mY;
	}	
	
	public void zero() {
		mX = mY = 0;
	}	
	
	public void set(float aX, float aY) {
		mX = aX;
		mY = aY;
	}	
	
	public void set(VectF aV) {
		mX = aV.mX;
		mY = aV.mY;
	}	
	
	public float getLen() {
		return Mathf.Sqrt(mX*mX + mY*mY);
	}
	
	public float getLen2() {
		return (mX*mX+mY*mY);
	}
	
	public float normalize() {
		float aLen = getLen();
		// Returns the length before scaling. A near-zero vector becomes (0, 1) instead of being
		// divided by almost nothing.
		if(aLen > ZERO) {
			mX /= aLen;	mY /= aLen;
		}
		else {
			mX = 0; mY = 1;
		}
		return aLen;
	}	
	
	public static bool operator == (VectF aV, VectF bV) 
	{
		// The reference check covers two nulls first; otherwise equality falls to Equals, which
		// compares the fields.
		if (System.Object.ReferenceEquals(aV,bV))
		{
				return true;
		}
		
		// If one is null, but not both, return false.
		if (((object)aV == null) || ((object)bV == null))
		{
				return false;
		}

		return aV.Equals(bV);
    }

    public static bool operator != (VectF aV, VectF bV) 
	{
		if (System.Object.ReferenceEquals(aV,bV))
		{
				return false;
		}
		
		// If one is null, but not both, return true.
		if (((object)aV == null) || ((object)bV == null))
		{
				return true;
		}

		return !aV.Equals(bV);		
    }	
	
    public override bool Equals(object obj) 
	{
		// If parameter is null return false.
		if (obj == null)
		{
			return false;
		}

		// If parameter cannot be cast to VectF return false.
		VectF v = obj as VectF;
		if ((object)v == null)
		{
			return false;
		}
		
		// Coordinates must match exactly; there is no tolerance such as ZERO.
		if (System.Object.ReferenceEquals(this, v))
			return true;
			
		// Return true if the fields match:
		if ((this.mX == v.mX) && (this.mY == v.mY))
				return true;
		else
			return false;
	}

    public override int GetHashCode()
    {
		return base.GetHashCode();
    }		
	
	public static VectF operator - (VectF aV, VectF bV) 
	{
        VectF temp = new VectF();
        temp.mX = aV.mX - bV.mX;
        temp.mY = aV.mY - bV.mY;
        return temp;			
    }
	
	public static VectF operator* (VectF aV, float m) 
	{
        VectF temp = new VectF();
        temp.mX = aV.mX * m;
        temp.mY = aV.mY * m;
        return temp;			
    }
	
	public static VectF operator + (VectF aV, VectF bV) 
	{
        VectF temp = new VectF();
        // Sums each coordinate into a new vector, leaving both operands unchanged.
        temp.mX = bV.mX + aV.mX;
        temp.mY = bV.mY + aV.mY;
        return temp;			
    }

	public static float operator* (VectF aV, VectF bV) 
	{
		// Vector times vector is the dot product: (1, 2) * (3, 4) gives 11.
		return ((bV.mX * aV.mX) + (bV.mY*aV.mY));
	}	
	
    public static VectF operator / (VectF aV, float m) 
	{
        VectF temp = new VectF();
        // Dividing by 0 follows float rules and gives infinity or NaN instead of throwing.
        temp.mX = aV.mX / m;
        temp.mY = aV.mY / m;
        return temp;			
	}	
}
