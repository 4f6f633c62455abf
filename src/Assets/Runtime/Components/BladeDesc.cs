/*
 * Holds the settings of one blade: scale, start and end positions and rotations, render layer,
 * timings and flags. The default constructor gives unit scale, zero positions, rotation 0 to 1 and
 * one-second timings.
 */
using UnityEngine;

public class BladeDesc 
{
	public float	mScale;
	public VectF	mPos0;
	public VectF	mPos1;
	public float	mRot0; // Initial Rotation
	public float	mRot1; // Finished Rotation
	public RenderLayer mLayer; // Rendering Layer
	public float	mLockTime; // Time of catching
	public float	mMoveBackTime; // Missing time
	public bool		mFlip;
	public bool		mSilent;
	public bool		mAuto;
	public float	mJustRot;
	public bool		mUntouchable;	
	public float	mLocked;
	//
	public BladeDesc()
	{
		mScale = 1.0f;
		mPos0 = new VectF(0.0f, 0.0f);
		mPos1 = new VectF(0.0f, 0.0f);
		mRot0 = 0.0f;
		mRot1 = 1.0f;
		mLockTime = 1.0f;
		mMoveBackTime = 1.0f;
		mFlip = false;
		mSilent = false;
		mAuto = false;
		mLocked = 0;
		mJustRot = 0;
		mUntouchable = false;
		
	}
	//
	public BladeDesc(BladeDesc aBladeDesc)
	{
		mScale = aBladeDesc.mScale;
		mPos0 = aBladeDesc.mPos0;
		mPos1 = aBladeDesc.mPos1;
		mRot0 = aBladeDesc.mRot0;
		mRot1 = aBladeDesc.mRot1;
		mLayer = aBladeDesc.mLayer;
		mLockTime = aBladeDesc.mLockTime;
		mMoveBackTime = aBladeDesc.mMoveBackTime;
		mFlip = aBladeDesc.mFlip;
		mSilent = aBladeDesc.mSilent;
		mAuto = aBladeDesc.mAuto;
		mJustRot = aBladeDesc.mJustRot;
		mLocked = aBladeDesc.mLocked;
		mUntouchable = aBladeDesc.mUntouchable;
	}
}
