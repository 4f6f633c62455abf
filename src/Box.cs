/*
 * Holds an axis-aligned rectangle as min and max corners; set copies another box's four bounds.
 */
using UnityEngine;

public class Box
 {
	public float mMinX;
	public float mMinY;
	public float mMaxX;
	public float mMaxY;
		
	public Box () {
		mMinX = mMinY = mMaxX = mMaxY = 0;

	}
	
	public void set(Box aBox) {
		mMinX = aBox.mMinX;
		mMinY = aBox.mMinY;

		mMaxX = aBox.mMaxX;
		mMaxY = aBox.mMaxY;
	}
}
