/*
 * Holds one touch's state with its current, previous and start positions, plus owner, layer, id
 * and user fields; construction calls clear, leaving it cancelled with id −1.
 */
using UnityEngine;

public class InputData {
	public TouchEvent mState;
	public float mIPosX, mIPosY;
	public float mIPrevPosX, mIPrevPosY;
	public float mIStartPosX, mIStartPosY;
	
	public int mOwner;
	public float mOX, mOY;
	public int mLayer;
	public int mId;
	public int mPollCnt;
	
	public int mUserFlag;
	
	public InputDataCallback mUserEndCallback;
	
	public InputData() { 
		clear(); 
	}
	
	public void clear()
	{
		mState = TouchEvent.Cancel;
		mOwner = 0;
		mId = -1;
		mPollCnt = -1;
		mUserFlag = 0;
		mUserEndCallback = null;
	}
}
