using System.Collections.Generic;
using UnityEngine;

// A blade's polygons (BladePoints: x,y pairs in the blade image's pixels, y down), placed on the board
// the way Sprite draws the image: board = mPos + R(mRot) * ((p - mPivot) * scale), R turning
// counterclockwise on screen (the y-down form of Sprite.setRotation(-rot); as Blade.CalcBoundingBox).
// The finger test works in "scaled image space" (image pixels times the scale), where the finger stays a circle.
public class MExclGroup
{
	// Metal or handle, per polygon: every blade image has its metal at the top and its handle at the
	// bottom, around the pivot; the metal polygons start in the upper 800 px (tops 8..680),
	// the handle polygons below (tops 900..1846). A metal polygon's edges cut.
	private const float mMetalTop = 800f;
	private const float mEps = 0.0001f;

	private List<XPoint[]> mPolys = new List<XPoint[]>();
	private List<Box> mBoxes = new List<Box>();

	private VectF mPos = new VectF();
	private VectF mPrevPos = new VectF();
	private float mRot;
	private float mPrevRot;
	private VectF mPivot = new VectF();
	private VectF mPrevPivot = new VectF();
	private float mScaleX = 1f;
	private float mScaleY = 1f;

	public void add(int aCount, int[] aPoints, bool aFlip, float aWidth)
	{
		XPoint[] wPoly = new XPoint[aCount];
		Box wBox = new Box();
		wBox.mMinX = wBox.mMinY = float.MaxValue;
		wBox.mMaxX = wBox.mMaxY = float.MinValue;
		for (int i = 0; i < aCount; i++) {
			XPoint wP = new XPoint();
			wP.mX = aFlip ? aWidth - aPoints[i * 2] : aPoints[i * 2];
			wP.mY = aPoints[i * 2 + 1];
			wPoly[i] = wP;
			wBox.mMinX = Mathf.Min(wBox.mMinX, wP.mX);
			wBox.mMaxX = Mathf.Max(wBox.mMaxX, wP.mX);
			wBox.mMinY = Mathf.Min(wBox.mMinY, wP.mY);
			wBox.mMaxY = Mathf.Max(wBox.mMaxY, wP.mY);
		}
		foreach (XPoint wP in wPoly) {
			wP.mIsCutter = wBox.mMinY < mMetalTop;
		}
		mPolys.Add(wPoly);
		mBoxes.Add(wBox);
	}

	public void setPos(VectF aPos, float aRot) {
		mPrevPos.set(mPos);
		mPrevRot = mRot;
		mPos.set(aPos);
		mRot = aRot;
	}

	public void setScale(float aSX, float aSY) {
		mScaleX = aSX;
		mScaleY = aSY;
	}

	public void setPivot(VectF aPivot, bool aResetPrev) {
		mPrevPivot.set(aResetPrev ? aPivot : mPivot);
		mPivot.set(aPivot);
	}

	public void ResetPivot() {
		mPrevPivot.set(mPivot);
	}

	public bool isIn(VectF aPoint)
	{
		VectF wL = new VectF();
		toLocal(aPoint, mPos, mRot, mPivot, wL);
		float wX = wL.mX / mScaleX, wY = wL.mY / mScaleY;
		for (int k = 0; k < mPolys.Count; k++) {
			Box wB = mBoxes[k];
			if (wX < wB.mMinX || wX > wB.mMaxX || wY < wB.mMinY || wY > wB.mMaxY) {
				continue;
			}
			XPoint[] wP = mPolys[k];
			bool wIn = false;
			for (int i = 0, j = wP.Length - 1; i < wP.Length; j = i++) {
				if ((wP[i].mY > wY) != (wP[j].mY > wY) &&
					wX < wP[i].mX + (wP[j].mX - wP[i].mX) * (wY - wP[i].mY) / (wP[j].mY - wP[i].mY)) {
					wIn = !wIn;
				}
			}
			if (wIn) {
				return true;
			}
		}
		return false;
	}

	// The finger moves from its previous center (against the blade's previous place) to its center
	// (against the blade's place now); true when its circle meets an edge on the way.
	public bool exclude(Finger aFinger, ExcludeResult aResult)
	{
		CircleData wC = new CircleData();
		toLocal(aFinger.mPrevCenterF, mPrevPos, mPrevRot, mPrevPivot, wC.mPrevCenterF);
		toLocal(aFinger.mCenterF, mPos, mRot, mPivot, wC.mCenterF);
		wC.mRadius = aFinger.mRadius;
		wC.mRadius2 = aFinger.mRadius2;
		wC.setBox();
		float wAX = wC.mPrevCenterF.mX, wAY = wC.mPrevCenterF.mY;
		float wDX = wC.mCenterF.mX - wAX, wDY = wC.mCenterF.mY - wAY;
		float wBestT = 2f, wPX = 0f, wPY = 0f, wQX = 0f, wQY = 0f;
		bool wBestCut = false;
		for (int k = 0; k < mPolys.Count; k++) {
			Box wB = mBoxes[k];
			if (wB.mMaxX * mScaleX < wC.mBoxF.mMinX || wB.mMinX * mScaleX > wC.mBoxF.mMaxX ||
				wB.mMaxY * mScaleY < wC.mBoxF.mMinY || wB.mMinY * mScaleY > wC.mBoxF.mMaxY) {
				continue;
			}
			XPoint[] wP = mPolys[k];
			for (int i = 0, j = wP.Length - 1; i < wP.Length; j = i++) {
				float wX0 = wP[j].mX * mScaleX, wY0 = wP[j].mY * mScaleY;
				float wX1 = wP[i].mX * mScaleX, wY1 = wP[i].mY * mScaleY;
				float wT = sweep(wAX, wAY, wDX, wDY, wX0, wY0, wX1, wY1, wC.mRadius);
				if (wT < 0f) {
					continue;
				}
				if (wT < wBestT - mEps || (wT < wBestT + mEps && wP[j].mIsCutter && !wBestCut)) {
					wBestT = wT;
					wBestCut = wP[j].mIsCutter;
					wPX = wX0; wPY = wY0; wQX = wX1; wQY = wY1;
				}
			}
		}
		if (wBestT > 1f) {
			return false;
		}
		// the finger's center at contact, the nearest point of the edge, the normal pushing it out
		float wX = wAX + wDX * wBestT, wY = wAY + wDY * wBestT;
		float wEX = wQX - wPX, wEY = wQY - wPY, wLen2 = wEX * wEX + wEY * wEY;
		float wU = wLen2 > mEps ? Mathf.Clamp01(((wX - wPX) * wEX + (wY - wPY) * wEY) / wLen2) : 0f;
		float wCX = wPX + wEX * wU, wCY = wPY + wEY * wU;
		VectF wN = new VectF(wX - wCX, wY - wCY);
		if (wN.getLen() < mEps) {
			wN.set(wDX * wEY - wDY * wEX > 0f ? -wEY : wEY, wDX * wEY - wDY * wEX > 0f ? wEX : -wEX);
		}
		wN.normalize();
		aResult.mTimeF = wBestT;
		aResult.mIsCutter = wBestCut;
		aResult.mNewCenterF.set(toBoard(wCX + wN.mX * wC.mRadius, wCY + wN.mY * wC.mRadius));
		float wCos = Mathf.Cos(mRot), wSin = Mathf.Sin(mRot);
		aResult.mNormalF.set(wN.mX * wCos + wN.mY * wSin, -wN.mX * wSin + wN.mY * wCos);
		return true;
	}

	// The blade's outline is not drawn (Blade.render calls this every frame).
	public void render()
	{
	}

	// board point -> scaled image space, under the given place of the blade
	private void toLocal(VectF aPoint, VectF aPos, float aRot, VectF aPivot, VectF aOut)
	{
		float wCos = Mathf.Cos(aRot), wSin = Mathf.Sin(aRot);
		float wX = aPoint.mX - aPos.mX, wY = aPoint.mY - aPos.mY;
		aOut.mX = aPivot.mX * mScaleX + wX * wCos - wY * wSin;
		aOut.mY = aPivot.mY * mScaleY + wX * wSin + wY * wCos;
	}

	// scaled image space -> board, the blade's place now
	private VectF toBoard(float aX, float aY)
	{
		float wCos = Mathf.Cos(mRot), wSin = Mathf.Sin(mRot);
		float wX = aX - mPivot.mX * mScaleX, wY = aY - mPivot.mY * mScaleY;
		return new VectF(mPos.mX + wX * wCos + wY * wSin, mPos.mY - wX * wSin + wY * wCos);
	}

	// earliest t in [0,1] at which a circle of radius aR moving from A by D touches segment PQ; -1: never
	private static float sweep(float aAX, float aAY, float aDX, float aDY,
							   float aPX, float aPY, float aQX, float aQY, float aR)
	{
		float wEX = aQX - aPX, wEY = aQY - aPY, wLen2 = wEX * wEX + wEY * wEY;
		float wU = wLen2 > mEps ? Mathf.Clamp01(((aAX - aPX) * wEX + (aAY - aPY) * wEY) / wLen2) : 0f;
		float wX = aAX - aPX - wEX * wU, wY = aAY - aPY - wEY * wU;
		if (wX * wX + wY * wY <= aR * aR) {
			return 0f;
		}
		float wBest = hitPoint(aAX - aPX, aAY - aPY, aDX, aDY, aR);
		float wT = hitPoint(aAX - aQX, aAY - aQY, aDX, aDY, aR);
		if (wT >= 0f && (wBest < 0f || wT < wBest)) {
			wBest = wT;
		}
		if (wLen2 > mEps) {
			float wLen = Mathf.Sqrt(wLen2);
			float wS = ((aAY - aPY) * wEX - (aAX - aPX) * wEY) / wLen;
			float wSD = (aDY * wEX - aDX * wEY) / wLen;
			if (wS * wSD < 0f) {
				wT = ((wS > 0f ? aR : -aR) - wS) / wSD;
				float wPU = ((aAX + aDX * wT - aPX) * wEX + (aAY + aDY * wT - aPY) * wEY) / wLen2;
				if (wT >= 0f && wT <= 1f && wPU >= 0f && wPU <= 1f && (wBest < 0f || wT < wBest)) {
					wBest = wT;
				}
			}
		}
		return wBest;
	}

	// earliest t in [0,1] at which W + t*D comes within aR of the origin; -1: never
	private static float hitPoint(float aWX, float aWY, float aDX, float aDY, float aR)
	{
		float wA = aDX * aDX + aDY * aDY;
		if (wA < mEps) {
			return -1f;
		}
		float wB = aWX * aDX + aWY * aDY;
		float wDisc = wB * wB - wA * (aWX * aWX + aWY * aWY - aR * aR);
		if (wDisc < 0f) {
			return -1f;
		}
		float wT = (-wB - Mathf.Sqrt(wDisc)) / wA;
		return (wT >= 0f && wT <= 1f) ? wT : -1f;
	}
}
