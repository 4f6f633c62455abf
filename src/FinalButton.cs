/// <summary>
/// Round final buttons. Each one animates open while isAllBladeGone finds no blade over its circle,
/// and a touch within its radius of 193 marks it Done. The static mButtons and mActiveButtons
/// counters are shared by all buttons. The first button built after they are reset becomes the
/// master: it sends READY while other buttons remain undone, and once it can be pressed it clears
/// the blades and ends the stage as a win. Other buttons send START when pressed. The sprite frame
/// is recorded and replayed.
/// </summary>
public enum FB_State
{
	Inactive,
	Active,
	Done,
	
	Invalid
} ;

public class FinalButton : Base 
{
	/// <summary>
	/// Seconds per animation frame step.
	/// </summary>
	static readonly float mAnimSpeed = .1f ;
	
	public static int mButtons ;
	public static int mActiveButtons ;
	
	VectF mPos ;
	LSprite mSprite ;
	float mRadius ;

	FB_State mState ;
	int mPressTick ;
	
	bool mMaster ;
	
	float mCnt ;
	
	bool mKillOtherInputs ;
	
	bool mClosed ;
	
	bool mMasterReady ;
	
	public FinalButton(ushort aId, ExecuteLayer aExecuteLayer, RenderLayer aRenderLayer, VectF aPos) : base (aId, aExecuteLayer, aRenderLayer)
	{
		StreamCreator.AddFinalButton(aId, aExecuteLayer, aRenderLayer, aPos);
		
		mSprite = new LSprite();
		mSprite.loadSprite("finalbutton_all", 0);
		if (Game.mGame.mGameSave.IsSkinEnabled(0)) {
			// Skin options pick a strip base of 0, 5, 10 or 15. In each five-frame strip, base to
			// base+3 is the opening animation and base+4 is the done frame.
			mFrameBase = (Game.mGame.mGameSave.IsSkinEnabled(1)) ? (0 + 5 + 5 + 5) : (0 + 5);
		} else {
			mFrameBase = (Game.mGame.mGameSave.IsSkinEnabled(1)) ? (0 + 5 + 5) : (0);
		}
		mSprite.setOffsetCenter();	
		mSprite.setAnimTiled(5, 360, 4, 386);
		mSprite.setFrame(mFrameBase);
		
		mRadius = 193 ;
		
		mState = FB_State.Invalid ;
		mClosed = false;
		mPressTick = 0 ;
		
		mMasterReady = false;
		
		if (++mButtons == 1)
		{
			mMaster = true;
		}
		else
		{
			mMaster = false;
		}
		
		setPos(aPos) ;
		
		mCnt = 0 ;
		
		mPrevStateRecord = string.Empty;
	}
	
	private void setPos(VectF aPos)
	{
		mPos = new VectF(aPos);
		setInactive();
	}
	
	int mFrameBase ; 
	
	/// <summary>
	/// Active steps the frame up toward base+3 and Inactive steps it down to base, one frame per
	/// 0.1 seconds.
	/// </summary>
	public override void execute()
	{		
		if (mState == FB_State.Active)
		{
			if (mSprite.getFrame() < (3 + mFrameBase)) {
				mCnt += Game.DT ;
				if (mCnt > mAnimSpeed) {
					mSprite.increment();
					mCnt = 0 ;
				}
			}
		}
		else if (mState == FB_State.Inactive)
		{
			if (mSprite.getFrame() > mFrameBase) {
				mCnt += Game.DT ;
				if (mCnt > mAnimSpeed) {
					mSprite.decrement();
					mCnt = 0 ;
				}
			}
		}
		
		switch (mState)
		{
		case FB_State.Inactive:
			// The master stays unpressable until every other button is Done. It only sends READY,
			// once per clear period, tracked by mMasterReady.
			if (mMaster == true && (mActiveButtons + 1) != mButtons) {
				if (BladeGame.mBladeGame.isAllBladeGone(mPos, mPos - new VectF(2,2), mRadius)) {
					if (!mMasterReady) {
						mMasterReady = true;
						setEvent(ControlEvent.READY);
						setValue(0);
						sendEvent(getControlData());
					}
				} else {
					mMasterReady = false;
				}
			} else {
				mPressTick = 0 ;
				if (BladeGame.mBladeGame.isAllBladeGone(mPos, mPos - new VectF(2,2), mRadius) && (!mClosed)) {
					setActive();
					checkPress();
					Game.mGame.playSFX("On");
					setEvent(ControlEvent.READY);
					setValue(0);
					sendEvent(getControlData());
				}
			}
			break;
		case FB_State.Active:
			if (BladeGame.mBladeGame.isAllBladeGone(mPos, mPos - new VectF(2,2), mRadius) && (!mClosed)) {
				checkPress();
			}
			else
			{
				setInactive();
				Game.mGame.playSFX("Down");
			}
			break;
		}
	}
	
	public override void render()
	{
		mSprite.render(mPos);
	}
	
	/// <summary>
	/// RESET reopens a Done button and lowers the count. SET with a value of 0 or less closes the
	/// button, which then drops to inactive. MODE makes a press cancel other touches.
	/// </summary>
	public override void receiveEvent(ControlData aControlData)
	{
		switch ((ControlEvent)aControlData.mEvent)
		{
		case ControlEvent.RESET:
			if (mState == FB_State.Done)
			{
				mState = FB_State.Active;
				--mActiveButtons;
				mSprite.setFrame(mFrameBase);
			}
			break;
		case ControlEvent.SET:
			if (aControlData.mValue > 0) {
				mClosed = false;
			} else {
				mClosed = true;
			}
			break;
		case ControlEvent.MODE:
			mKillOtherInputs = true;
			break;
		case ControlEvent.UNTOUCHABLE:
			// The state is set to Invalid first so setDone always shows the done frame. It is then
			// set back so execute ignores the button and the count is unchanged.
			mState = FB_State.Invalid;
			setDone();
			mState = FB_State.Invalid;
			break;
		}
	}
	
	string mPrevStateRecord ;
	
	/// <summary>
	/// Returns null when the frame is unchanged since the last record.
	/// </summary>
	public override StateRecord Record()
	{
		StateRecord wStateRecord = new StateRecord(this.getUId(), mSprite.getFrame().ToString());
		if (mPrevStateRecord == wStateRecord.mState) {
			return null;
		}
		mPrevStateRecord = wStateRecord.mState;
		return wStateRecord;
	}
	
	public override void Replay(StateRecord aStateRecord)
	{
		int wFrame = int.Parse(aStateRecord.mState);
		
		// Shifts the frame by 5 into this button's strip: base 5 with recorded frame 17 becomes
		// 12, then 7.
		if (wFrame >= mFrameBase + 5) {
			while (wFrame >= mFrameBase + 5) {
				wFrame -= 5;
			}
		} else if (wFrame < mFrameBase) {
			while (wFrame < mFrameBase) {
				wFrame += 5;
			}
		}
		
		mSprite.setFrame(wFrame);
	}

	private void checkPress()
	{
		bool wCirclePress = false ;
		// The first non-cancelled touch inside the radius is claimed by this button's id.
		for (int i = 0; i < 10; i++)
		{
			if (Game.mGame.mInput[i].mState != TouchEvent.Cancel) {
				InputData wInput = Game.mGame.mInput[i] ;
				VectF wVect = new VectF();
				wVect.mX = wInput.mIPosX - mPos.mX;
				wVect.mY = wInput.mIPosY - mPos.mY;
				if (wVect.getLen() < mRadius)
				{
					wInput.mOwner = mControlData.mId ;
					wInput.mLayer = 0 ;
					wCirclePress = true;
					break;
				}
			}
		}
		
		if (wCirclePress == true)
		{
			if (mKillOtherInputs) {
				for (int i = 0; i < Game.mGame.mInput.Length; i++)
				{
					if (Game.mGame.mInput[i].mState != TouchEvent.Cancel) {
						InputData wInput = Game.mGame.mInput[i] ;
						if (wInput.mOwner != mControlData.mId)
						{
							wInput.mState = TouchEvent.Cancel;
						}
					}
				}
			}
			
			// A single tick of touching is enough to press.
			if (++mPressTick >= 1) {
				if (setDone()) {
					++mActiveButtons;

						
					// With more than two buttons, this plays when only the master is left.
					if (mButtons > 2 && (mActiveButtons + 1) == mButtons) {
						HintSounds.SP.PlaySound(HintSounds.HintType.FinalButton);
					}
					
					if (mMaster) {
						BladeGame.mBladeGame.removeAllBlade();
						BladeGame.mBladeGame.gameOver(false, new VectF(0,0), new VectF(0,1));
					}
					else
					{
						setEvent(ControlEvent.START);
						setValue(0);
						sendEvent(getControlData());
						Game.mGame.playSFX("Ready");
					}
				}
			}
		}
		else
		{
			mPressTick = 0 ;
		}
	}
	
	private bool setInactive()
	{
		if (mState != FB_State.Inactive) {
			mState = FB_State.Inactive;
			if (mState == FB_State.Done)
			{
				--mActiveButtons;
			}
			// Starting at mAnimSpeed makes the first frame step happen on the next execute.
			mCnt = mAnimSpeed;
			return true;
		} else {
			return false;
		}
	}
	
	private bool setActive()
	{
		if (mState != FB_State.Active) {
			mCnt = mAnimSpeed;
			mState = FB_State.Active ;
			return true;
		} else {
			return false;
		}
	}
	
	private bool setDone()
	{
		if (mState != FB_State.Done) {
			mState = FB_State.Done ;
			// This equals base+4, the done frame, for any non-negative base.
			mSprite.setFrame((mFrameBase + 4) % (5 + mFrameBase));
			return true;
		} else {
			return false;
		}
	}
}
