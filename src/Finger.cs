// A finger as the blades see it: a circle moving from its previous center to its new one.
public class Finger : CircleData
{
	public void set(VectF aCenter, VectF aPrevCenter, float aRadius)
	{
		mCenterF.set(aCenter);
		mPrevCenterF.set(aPrevCenter);
		mRadius = aRadius;
		mRadius2 = aRadius * aRadius;
		setBox();
	}
}
