/*
 * Runs one draggable blade piece. Build methods give it a sprite, a shadow sprite and a collision
 * group, setup places it, and execute then moves it each frame through the Wait, Controlled,
 * Locked, Hit and Auto states. handleInput claims touches that land inside the collision group,
 * and moveMe turns drags into travel from mPos0 toward the effective end or into turning from
 * mRot0 toward the effective end angle; a released blade returns through moveBack and goBack, and
 * a GOEND event drives it forward through moveAuto and goAuto. receiveEvent takes scripted
 * commands that link the blade to another blade's progress, slide its endpoints or pivot, or spin
 * it continuously. setPos is the one place that moves the sprite, shadow and collision group
 * together, and Record and Replay store the visible state as comma-separated changes.
 */
using System.Globalization;

public class Blade : Base
{
	
	/// <summary>
	/// Layer this blade draws on; touches carry a layer value too, and a touch claimed at a lower
	/// layer value can be taken over by this blade.
	/// </summary>
	private RenderLayer mLayer;
	private Sprite mSprite;

	private Sprite mSpriteShadow;
	
	/// <summary>
	/// Collision shape used for point tests, finger sweeps and cutter hits. It stays null until a
	/// build method runs, and handleInput and checkFingers do nothing while it is null.
	/// </summary>
	private MExclGroup mExclGroup;
	
	private BladeDesc mDesc;
	
	/// <summary>
	/// Pivot in sprite pixels as currently applied; execute rebuilds it from mBasePivot plus the
	/// animated offset plus any link term.
	/// </summary>
	private VectF mPivot;
	
	private VectF mBasePivot;
	
	/// <summary>
	/// Current position and rotation (radians); the sprites receive the rotation negated.
	/// </summary>
	private VectF mPos;
	
	private double mRot;
	
	/// <summary>
	/// Position and rotation from before the last setPos; checkFingers restores them to push the
	/// blade back from a blocking finger.
	/// </summary>
	private VectF mPrevPos;
	
	private double mPrevRot;
	
	public BladeState mState;
	
	/// <summary>
	/// Frame countdown refreshed to 2 whenever an owned touch is seen inside; in Controlled it
	/// reaching 0 starts the return, and in Locked a nonzero value holds the lock open.
	/// </summary>
	private int mControlledCnt;
	
	/// <summary>
	/// setup enables only one of move or rotate, with movement chosen first; CTRLFLAG can set both.
	/// </summary>
	private bool mCanMove;
	
	private bool mCanRot;
	
	/// <summary>
	/// Unit direction from mPos0 to mPos1; drags are projected onto it.
	/// </summary>
	private VectF mDMove;
	
	private float mDRot;
	
	/// <summary>
	/// Start and end of travel; the effective end is scaled by mPosMul and mRotMul through GetPos1
	/// and GetRot1.
	/// </summary>
	private VectF mPos0;
	
	private double mRot0;
	
	private VectF mPos1;
	
	private double mRot1;
	
	/// <summary>
	/// Set after any move so the next execute reapplies the position through setPos.
	/// </summary>
	private bool mMoved;
	
	/// <summary>
	/// Seconds left in the Locked state.
	/// </summary>
	public float mLockTime;
	
	/// <summary>
	/// Per-frame position and angle steps used while returning (Hit) or driving forward (Auto).
	/// </summary>
	private VectF mBackStep;
	
	private double mBackTurn;
	
	private VectF mV;
	
	/// <summary>
	/// Consecutive input events in which the owning touch was outside the shape; more than 3
	/// releases the blade.
	/// </summary>
	private int mOutCnt;
	
	/// <summary>
	/// Id of the blade whose progress drives this one; 0 means no link.
	/// </summary>
	private ushort mLinkedTo;
	
	private bool mInverseLink;
	
	/// <summary>
	/// Radians added to mRot0 every frame; while nonzero, execute skips the link and state handling
	/// entirely.
	/// </summary>
	private float mJustRot;
	
	/// <summary>
	/// When set, touching or sweeping across the shape ends the game, and the blade animates and
	/// requests the spin sound.
	/// </summary>
	private bool mUntouchable;
	
	private BladeType mBladeType;

	/// <summary>
	/// Spin loop state shared by every blade, so one looping sound serves all of them.
	/// </summary>
	private static float mSpinLoopVolume = 0f;

	private static bool mNeedSpinLoop = false;

	/// <summary>
	/// Bit 1 means an X endpoint slide is running, bit 2 a Y slide.
	/// </summary>
	private int mDoReplace;

	private float mReposX;

	private float mReposY;

	private float mReposVX;

	private float mReposVY;

	/// <summary>
	/// Endpoints captured when a slide starts; each frame adds the slide distance times progress to
	/// them.
	/// </summary>
	private VectF mReposBasePos0;
	private VectF mReposBasePos1;

	private float mReposTimeX;

	private float mReposTimeY;

	/// <summary>
	/// Bit 1 means an X pivot offset is animating, bit 2 a Y one.
	/// </summary>
	private int mDoOffset;

	/// <summary>
	/// Packed X offset queued while one is already running; 0 means none.
	/// </summary>
	private int mNextXDoOffset;

	private int mOffsetX;
	
	private int mOffsetY;
	
	private float mOffsetVX;
	
	private float mOffsetVY;
	
	private float mOffsetTimeX;

	private float mOffsetTimeY;

	/// <summary>
	/// Accumulated pivot offsets, kept across successive offset animations.
	/// </summary>
	private float mPivotOffsetX;

	private float mPivotOffsetY;

	/// <summary>
	/// Offset applied at the previous frame, so only the change is added to the accumulated offset.
	/// </summary>
	private float mPrevOX;

	private float mPrevOY;

	/// <summary>
	/// Frames this blade has spun down after game over, capped at 60.
	/// </summary>
	private int mGOCnt;

	/// <summary>
	/// Shared flag reset by every constructor; the first blade to finish its 60-frame spin-down
	/// clears it and plays the stop sound, so the sound plays once per batch of blades.
	/// </summary>
	private static bool mNeedSpinStop;

	/// <summary>
	/// Pivot X link: id of the driving blade, signed pixel amount, and the last percent applied; -1
	/// forces the first update.
	/// </summary>
	private ushort mPivotXLinkedTo;

	private int mPivotXLink;

	private float mPrevPivotXLinkPercent;
	
	private ushort mPivotYLinkedTo;
	
	private int mPivotYLink;
	
	private float mPrevPivotYLinkPercent;

	/// <summary>
	/// Travel fraction at which READY is sent once; -1 means none.
	/// </summary>
	private float mTriggerPoint;

	private bool mJustRotPaused;

	/// <summary>
	/// Touches owned in the previous frame versus counted this frame; execute compares them to send
	/// TOUCHED or TOUCHLOSS.
	/// </summary>
	private int mOwnedInput;

	private int mMyInput;

	/// <summary>
	/// Size in radians of one spin step and the rotation accumulated toward it; 0 means the spin
	/// never pauses by itself.
	/// </summary>
	private float mJustRotSector;

	private float mJustRotSum;

	/// <summary>
	/// When false, input goes through the passive branch, which only claims touches.
	/// </summary>
	private bool mIsControl;

	/// <summary>
	/// Last values written by Record; the constructor's sentinels make the first Record emit every
	/// field.
	/// </summary>
	private int mSPrevFrame;

	private float mSPrevX;

	private float mSPrevY;

	private float mSPrevRot;

	private float mSPrevOX;

	private float mSPrevOY;

	/// <summary>
	/// When set, execute returns straight after a frame that slides the endpoints.
	/// </summary>
	private bool mRetMove;

	/// <summary>
	/// World bounding box of the rotated sprite, padded on each side.
	/// </summary>
	public float mXMin;
	
	public float mXMax;
	
	public float mYMin;
	
	public float mYMax;

	/// <summary>
	/// Scale on how far toward mPos1 and mRot1 the effective end lies; 1 is the full range.
	/// </summary>
	private float mPosMul;

	private float mRotMul;

	/// <summary>
	/// Blade whose progress speeds up or slows the continuous spin, and by what factor.
	/// </summary>
	private ushort mJustRotLinkId;

	private float mJustRotLinkMul;

	/// <summary>
	/// Multipliers on the return duration and on each return step.
	/// </summary>
	private float mMoveBackMul;

	private float mBackStepMul;

	/// <summary>
	/// When set, execute does nothing.
	/// </summary>
	private bool mHalt;

	/// <summary>
	/// Handle of the playing spin loop; 0 means none is playing.
	/// </summary>
	private static int mSpinHandler;

	/// <summary>
	/// Counts Animate calls so frames advance on every other call.
	/// </summary>
	private int mAnimCnt;
	
	/// <summary>
	/// Pairs of names: index type*2 is the blade sprite and type*2+1 its shadow, so the order must
	/// follow BladeType.
	/// </summary>
	private readonly string[] bladeNames = new string[]
	{
		"DX_killing", "DX_killing_s", "DX_cleaver", "DX_cleaver_s", "DX_saw", "DX_saw_s", "DX_boneknife", "DX_boneknife_s", "DX_Drill", "DX_Drill_s", "DX_tactical_knife_blade", "DX_tactical_knife_blade_s"
	};
	
	/// <summary>
	/// Widths matched by index to bladeNames; a zero entry leaves the sprite's base scale
	/// unchanged.
	/// </summary>
	private readonly int[] bladeOriginalWidth = new int[]
	{
		267, 76, 737, 184, 494, 124, 271, 68, 0, 0, 0, 0
	};

	/// <summary>
	/// Same value as the padding CalcBoundingBox adds to each side of the box.
	/// </summary>
	private const float mFinalButtonSize = 340f;

	/// <summary>
	/// START values received while the spin is running, consumed one per finished step.
	/// </summary>
	private System.Collections.Generic.List<float> mRotStartBuff = new System.Collections.Generic.List<float>();

	/// <summary>
	/// MOVE_X and MOVE_Y values received while a slide on that axis is running; each is started
	/// when the current slide ends.
	/// </summary>
	private System.Collections.Generic.List<float> mMoveXStartBuff = new System.Collections.Generic.List<float>();

	private System.Collections.Generic.List<float> mMoveYStartBuff = new System.Collections.Generic.List<float>();

	public Blade(ushort aId, ExecuteLayer aExecuteLayer, RenderLayer aRenderLayer) : base(aId, aExecuteLayer, aRenderLayer)
	{
		this.mLayer = aRenderLayer;
		this.mSprite = null;
		this.mSpriteShadow = null;
		this.mExclGroup = null;
		this.mDesc = null;
		this.mPos = new VectF(0f, 0f);
		this.mPrevPos = new VectF(0f, 0f);
		this.mPivot = new VectF(0f, 0f);
		this.mRot = 0.0;
		this.mDMove = new VectF(0f, 0f);
		this.mPos0 = new VectF(0f, 0f);
		this.mPos1 = new VectF(0f, 0f);
		this.mBackStep = new VectF(0f, 0f);
		this.mState = BladeState.Wait;
		this.mControlledCnt = 0;
		this.mCanMove = false;
		this.mCanRot = false;
		this.mMoved = false;
		this.mLockTime = 0f;
		this.mBackStep.zero();
		this.mBackTurn = 0.0;
		this.mV = new VectF(0f, 0f);
		this.mOutCnt = 0;
		this.mLinkedTo = 0;
		this.mInverseLink = false;
		this.mDoReplace = 0;
		this.mGOCnt = 0;
		// Resets the shared stop flag whenever any blade is created.
		Blade.mNeedSpinStop = true;
		// -1 never equals a real percent, so the first linked frame always applies the pivot.
		this.mPrevPivotXLinkPercent = -1f;
		this.mPrevPivotYLinkPercent = -1f;
		this.mReposBasePos0 = new VectF(0f, 0f);
		this.mReposBasePos1 = new VectF(0f, 0f);
		this.mTriggerPoint = -1f;
		this.mJustRotPaused = false;
		this.mOwnedInput = (this.mMyInput = 0);
		this.mJustRotSector = (this.mJustRotSum = 0f);
		this.mIsControl = true;
		this.mDoOffset = 0;
		this.mNextXDoOffset = 0;
		this.mPivotOffsetX = 0f;
		this.mPivotOffsetY = 0f;
		this.mRetMove = false;
		this.mPosMul = 1f;
		this.mRotMul = 1f;
		this.mJustRotLinkId = 0;
		this.mJustRotLinkMul = 0f;
		this.mMoveBackMul = 1f;
		this.mBackStepMul = 1f;
		this.mHalt = false;
		this.mSPrevFrame = -1;
		// Sentinels that no real coordinate matches, so the first Record writes every field.
		this.mSPrevX = (this.mSPrevY = (this.mSPrevRot = (this.mSPrevOX = (this.mSPrevOY = -999999f))));
	}

	/// <summary>
	/// Effective end point; e.g. mPos0 (0,0), mPos1 (100,0), mPosMul 0.5 gives (50,0).
	/// </summary>
	private VectF GetPos1()
	{
		return this.mPos0 + (this.mPos1 - this.mPos0) * this.mPosMul;
	}

	/// <summary>
	/// Effective end angle, scaled from mRot0 like GetPos1.
	/// </summary>
	private double GetRot1()
	{
		return this.mRot0 + (this.mRot1 - this.mRot0) * this.mRotMul;
	}

	/// <summary>
	/// Stops the shared spin loop and clears its volume and request flag.
	/// </summary>
	public static void stopSpinSfx()
	{
		if (Blade.mSpinHandler != 0)
		{
			Game.mGame.stopSFX(Blade.mSpinHandler);
			Blade.mSpinHandler = 0;
		}
		Blade.mSpinLoopVolume = 0f;
		Blade.mNeedSpinLoop = false;
	}

	/// <summary>
	/// Fades the shared spin loop a step per call. When requested it starts the sound at volume
	/// 0.005 and adds 0.02 per call, reaching 1 after about 50 calls; when not requested it drops
	/// 0.05 per call, fading out in 20.
	/// </summary>
	public static void checkSpinSfx()
	{
		if (Blade.mNeedSpinLoop)
		{
			if (Blade.mSpinLoopVolume < 1f)
			{
				if (Blade.mSpinLoopVolume <= 0f)
				{
					Blade.mSpinHandler = Game.mGame.playSFX("Spin");
					Blade.mSpinLoopVolume += 0.005f;
				}
				else
				{
					Blade.mSpinLoopVolume += 0.02f;
					if (Blade.mSpinLoopVolume > 1f)
					{
						Blade.mSpinLoopVolume = 1f;
					}
				}
				Game.mGame.setSFXVolume(Blade.mSpinHandler, Blade.mSpinLoopVolume, false);
			}
		}
		else if (Blade.mSpinLoopVolume > 0f)
		{
			Blade.mSpinLoopVolume -= 0.05f;
			if (Blade.mSpinLoopVolume < 0f)
			{
				Blade.mSpinLoopVolume = 0f;
			}
			Game.mGame.setSFXVolume(Blade.mSpinHandler, Blade.mSpinLoopVolume, false);
		}
	}

	/// <summary>
	/// Routes one touch event. Untouchable blades end the game on contact. Controllable blades
	/// claim or keep touches depending on state and drag from an anchor stored on the input. Other
	/// blades only claim touches so they do not fall through to blades beneath.
	/// </summary>
	public void handleInput(InputData aInput)
	{
		// Every event already owned here counts, so execute can tell whether touches were lost or
		// gained.
		if (aInput.mOwner == this.mControlData.mId)
		{
			this.mMyInput++;
		}
		if (this.mExclGroup == null)
		{
			return;
		}
		// A touch at this layer or below landing inside a spinning shape ends the game at that
		// point.
		if (this.mUntouchable && aInput.mLayer <= (int)this.mLayer)
		{
			VectF inputPos = new VectF(aInput.mIPosX, aInput.mIPosY);
			if (this.mExclGroup.isIn(inputPos))
			{
				VectF aNormalF = new VectF(0f, 1f);
				this.GameOverColoring();
				BladeGame.mBladeGame.gameOver(true, inputPos, aNormalF);
				return;
			}
		}
		if (this.mIsControl && !this.mDesc.mAuto && this.mState != BladeState.Hit && this.mState != BladeState.Auto)
		{
			// Linked blades follow another blade, so they only hold touches that stay inside and
			// drop ones that leave.
			if (this.mLinkedTo > 0)
			{
				if (aInput.mOwner == 0 || aInput.mLayer <= (int)this.mLayer)
				{
					VectF inputPos = new VectF(aInput.mIPosX, aInput.mIPosY);
					if (this.mExclGroup.isIn(inputPos))
					{
						aInput.mOwner = this.mControlData.mId;
						aInput.mLayer = (int)this.mLayer;
					}
					else if (aInput.mOwner == this.mControlData.mId)
					{
						aInput.mOwner = 0;
					}
				}
			}
			else if (this.mState == BladeState.Wait)
			{
				if (aInput.mOwner == 0)
				{
					VectF inputPos = new VectF(aInput.mIPosX, aInput.mIPosY);
					// A free touch inside a blade that can move or rotate starts a drag.
					if (this.mExclGroup.isIn(inputPos) && (this.mCanMove || this.mCanRot) && this.mLinkedTo <= 0)
					{
						this.mOutCnt = 0;
						aInput.mOwner = this.mControlData.mId;
						aInput.mLayer = (int)this.mLayer;
						this.mState = BladeState.Controlled;
						this.mControlledCnt = 2;
						// The anchor from which drag distance is measured; it moves only after an
						// actual move.
						aInput.mOX = aInput.mIPosX;
						aInput.mOY = aInput.mIPosY;
						this.mOwnedInput++;
						this.mMyInput++;
						this.setEvent(ControlEvent.TOUCHED);
						this.setValue(0f);
						this.sendEvent(base.getControlData());
					}
				}
			}
			else if (this.mState == BladeState.Controlled)
			{
				if (aInput.mOwner == this.mControlData.mId)
				{
					VectF inputPos = new VectF(aInput.mIPosX, aInput.mIPosY);
					this.mControlledCnt = 2;
					VectF aMov = new VectF(aInput.mIPosX - aInput.mOX, aInput.mIPosY - aInput.mOY);
					// Small movements build up because the anchor stays put; e.g. 1 pixel per
					// event moves the blade by 2 on the second event, as 2 > 1.75.
					if (aMov.getLen() > 1.75f)
					{
						this.moveMe(aMov, new VectF(aInput.mOX, aInput.mOY));
						aInput.mOX = aInput.mIPosX;
						aInput.mOY = aInput.mIPosY;
					}
					if (this.mExclGroup.isIn(inputPos))
					{
						this.mOutCnt = 0;
					}
					else if (++this.mOutCnt > 3)
					{
						this.mOutCnt = 0;
						aInput.mOwner = 0;
						this.moveBack();
					}
				}
				else if (aInput.mOwner == 0)
				{
					VectF inputPos = new VectF(aInput.mIPosX, aInput.mIPosY);
					if (this.mExclGroup.isIn(inputPos))
					{
						this.mControlledCnt = 2;
						aInput.mOwner = this.mControlData.mId;
						aInput.mLayer = (int)this.mLayer;
					}
				}
			}
			else if (this.mState == BladeState.Locked)
			{
				if (aInput.mOwner == 0)
				{
					VectF inputPos = new VectF(aInput.mIPosX, aInput.mIPosY);
					if (this.mExclGroup.isIn(inputPos))
					{
						aInput.mOwner = this.mControlData.mId;
						aInput.mLayer = (int)this.mLayer;
						this.mControlledCnt = 2;
					}
				}
				else if (aInput.mOwner == this.mControlData.mId)
				{
					VectF inputPos = new VectF(aInput.mIPosX, aInput.mIPosY);
					if (this.mExclGroup.isIn(inputPos))
					{
						this.mControlledCnt = 2;
					}
				}
			}
		}
		else
		{
			VectF inputPos = new VectF(aInput.mIPosX, aInput.mIPosY);
			if (this.mExclGroup.isIn(inputPos))
			{
				if (aInput.mOwner == 0)
				{
					if (this.mDesc.mAuto)
					{
						this.setEvent(ControlEvent.AUTOTOUCHED);
						this.setValue(0f);
						this.sendEvent(base.getControlData());
					}
					aInput.mOwner = this.mControlData.mId;
					aInput.mLayer = (int)this.mLayer;
				}
				else if (aInput.mOwner != this.mControlData.mId && aInput.mLayer < (int)this.mLayer)
				{
					aInput.mOwner = this.mControlData.mId;
					aInput.mLayer = (int)this.mLayer;
				}
			}
			else if (aInput.mOwner == this.mControlData.mId)
			{
				aInput.mOwner = 0;
			}
		}
	}

	/// <summary>
	/// Advances sprite and shadow frames on every other call, halving the animation rate.
	/// </summary>
	private void Animate()
	{
		if (((this.mAnimCnt += 1) & 1) != 0)
		{
			this.mSprite.incrementL();
			this.mSpriteShadow.incrementL();
		}
	}

	/// <summary>
	/// Progress of another blade from 0 to 1. Rotation overrides movement when both are enabled.
	/// E.g. rot0 0, end 1.0, current 0.25 gives 0.25. Only values above 1 are clamped.
	/// </summary>
	private float getLinkPercent(Blade aBlade)
	{
		float percent = 0f;
		if (aBlade.mCanMove)
		{
			float len = (aBlade.GetPos1() - aBlade.mPos0).getLen();
			float len2 = (aBlade.mPos - aBlade.mPos0).getLen();
			percent = len2 / len;
		}
		if (aBlade.mCanRot)
		{
			float rotRange = (float)(aBlade.GetRot1() - aBlade.mRot0);
			rotRange = UnityEngine.Mathf.Abs(rotRange);
			float rotDone = (float)(aBlade.mRot - aBlade.mRot0);
			rotDone = UnityEngine.Mathf.Abs(rotDone);
			percent = rotDone / rotRange;
		}
		if (percent > 1f)
		{
			percent = 1f;
		}
		return percent;
	}

	/// <summary>
	/// Per-frame update, in order: touch gain/loss events, finger collisions, pivot offset and
	/// endpoint slide animations, spin animation, pivot links, then exactly one of the continuous
	/// spin, the link follow, or the state machine; each path recomputes the bounding box.
	/// </summary>
	public override void execute()
	{
		if (this.mHalt)
		{
			return;
		}
		if (this.mOwnedInput > 0)
		{
			if (this.mMyInput < this.mOwnedInput)
			{
				this.setEvent(ControlEvent.TOUCHLOSS);
				this.setValue(0f);
				this.sendEvent(base.getControlData());
			}
			else if (this.mMyInput > this.mOwnedInput)
			{
				this.setEvent(ControlEvent.TOUCHED);
				this.setValue(0f);
				this.sendEvent(base.getControlData());
			}
			this.mOwnedInput = this.mMyInput;
		}
		// Runs before mMyInput is cleared, which resets the count for the next round of input.
		this.checkFingers();
		this.mMyInput = 0;
		bool pivotChanged = false;
		// Offset animation: time advances by deltaTime times speed and the offset grows linearly.
		// E.g. mOffsetX 40 and speed 2 take 0.5 s, with 10 applied at 0.125 s.
		if (this.mDoOffset != 0)
		{
			if ((this.mDoOffset & 1) != 0)
			{
				this.mOffsetTimeX += UnityEngine.Time.deltaTime * this.mOffsetVX;
				if (this.mOffsetTimeX >= 1f)
				{
					this.mOffsetTimeX = 1f;
					// Clears bit 1 so the X animation stops after this frame.
					this.mDoOffset &= -2;
				}
				float currentOffsetX = this.mOffsetX * this.mOffsetTimeX;
				this.mPivotOffsetX += currentOffsetX - this.mPrevOX;
				this.mPrevOX = currentOffsetX;
				// With a linked X pivot, the link code below adds mPivotOffsetX instead.
				if (this.mPivotXLinkedTo <= 0)
				{
					this.mPivot.mX = this.mBasePivot.mX + this.mPivotOffsetX;
					pivotChanged = true;
				}
				if (this.mOffsetTimeX >= 1f)
				{
					this.setEvent(ControlEvent.DONE_OX);
					this.setValue(0f);
					this.sendEvent(base.getControlData());
					// Starts the queued X offset as soon as the current one finishes.
					if (this.mNextXDoOffset > 0)
					{
						this.mDoOffset |= 1;
						// Packed form: value>>8 is the amount, bits 1-7 over 64 the speed, bit 0
						// the sign. E.g. 10244 is 40 pixels at 0.0625 per second, 16 s in all.
						this.mOffsetX = this.mNextXDoOffset >> 8;
						this.mOffsetVX = (this.mNextXDoOffset & 254) / 64f;
						if ((this.mNextXDoOffset & 1) != 0)
						{
							this.mOffsetX *= -1;
						}
						this.mOffsetTimeX = 0f;
						this.mPrevOX = 0f;
						this.mNextXDoOffset = 0;
					}
				}
			}
			if ((this.mDoOffset & 2) != 0)
			{
				this.mOffsetTimeY += UnityEngine.Time.deltaTime * this.mOffsetVY;
				if (this.mOffsetTimeY >= 1f)
				{
					this.mOffsetTimeY = 1f;
					this.mDoOffset &= -3;
				}
				float currentOffsetY = this.mOffsetY * this.mOffsetTimeY;
				this.mPivotOffsetY += currentOffsetY - this.mPrevOY;
				this.mPrevOY = currentOffsetY;
				if (this.mPivotYLinkedTo <= 0)
				{
					this.mPivot.mY = this.mBasePivot.mY + this.mPivotOffsetY;
					pivotChanged = true;
				}
				if (this.mOffsetTimeY >= 1f)
				{
					this.setEvent(ControlEvent.DONE_OY);
					this.setValue(0f);
					this.sendEvent(base.getControlData());
				}
			}
		}
		// Endpoint slide: both endpoints move by the same amount and the blade snaps to the new
		// start each frame.
		if (this.mDoReplace != 0)
		{
			if ((this.mDoReplace & 1) != 0)
			{
				this.mReposTimeX += UnityEngine.Time.deltaTime * this.mReposVX;
				if (this.mReposTimeX >= 1f)
				{
					this.mReposTimeX = 1f;
					this.mDoReplace &= -2;
				}
				this.mPos0.mX = this.mReposBasePos0.mX + this.mReposX * this.mReposTimeX;
				this.mPos1.mX = this.mReposBasePos1.mX + this.mReposX * this.mReposTimeX;
				this.mPos.set(this.mPos0);
				this.setPos(this.mPos, this.mRot);
				if (this.mReposTimeX >= 1f)
				{
					this.setEvent(ControlEvent.X);
					this.setValue(0f);
					this.sendEvent(base.getControlData());
					// Starts the next queued X slide immediately.
					if (this.mMoveXStartBuff.Count > 0)
					{
						this.Repos(true, this.mMoveXStartBuff[0]);
						this.mMoveXStartBuff.RemoveAt(0);
					}
				}
			}
			if ((this.mDoReplace & 2) != 0)
			{
				this.mReposTimeY += UnityEngine.Time.deltaTime * this.mReposVY;
				if (this.mReposTimeY >= 1f)
				{
					this.mReposTimeY = 1f;
					this.mDoReplace &= -3;
				}
				this.mPos0.mY = this.mReposBasePos0.mY + this.mReposY * this.mReposTimeY;
				this.mPos1.mY = this.mReposBasePos1.mY + this.mReposY * this.mReposTimeY;
				this.mPos.set(this.mPos0);
				this.setPos(this.mPos, this.mRot);
				if (this.mReposTimeY >= 1f)
				{
					this.setEvent(ControlEvent.Y);
					this.setValue(0f);
					this.sendEvent(base.getControlData());
					if (this.mMoveYStartBuff.Count > 0)
					{
						this.Repos(false, this.mMoveYStartBuff[0]);
						this.mMoveYStartBuff.RemoveAt(0);
					}
				}
			}
			// Stops here so no state handling or links act while sliding.
			if (this.mRetMove)
			{
				this.CalcBoundingBox();
				return;
			}
		}
		// The spin loop is requested every frame a spinning blade runs.
		if (this.mUntouchable)
		{
			if (!Blade.mNeedSpinLoop)
			{
				Blade.mNeedSpinLoop = true;
			}
			this.Animate();
		}
		// Pivot follows another blade: base + offset + link amount × its progress. E.g. amount 100
		// at 30% progress adds 30. It updates only when the percent changes.
		if (this.mPivotXLinkedTo > 0)
		{
			Blade blade = BladeGame.mBladeGame.getBlade(this.mPivotXLinkedTo);
			if (blade != null)
			{
				float linkPercent = this.getLinkPercent(blade);
				if (this.mPrevPivotXLinkPercent != linkPercent)
				{
					this.mPrevPivotXLinkPercent = linkPercent;
					this.mPivot.mX = this.mBasePivot.mX + this.mPivotOffsetX + this.mPivotXLink * linkPercent;
					pivotChanged = true;
				}
			}
		}
		if (this.mPivotYLinkedTo > 0)
		{
			Blade blade = BladeGame.mBladeGame.getBlade(this.mPivotYLinkedTo);
			if (blade != null)
			{
				float linkPercent = this.getLinkPercent(blade);
				if (this.mPrevPivotYLinkPercent != linkPercent)
				{
					this.mPrevPivotYLinkPercent = linkPercent;
					this.mPivot.mY = this.mBasePivot.mY + this.mPivotOffsetY + this.mPivotYLink * linkPercent;
					pivotChanged = true;
				}
			}
		}
		// setPivot leaves the group's previous pivot as it is (false), and setPos then moves the
		// collision shape to match; on frames with no pivot change the group's pivot state is
		// reset instead.
		if (pivotChanged)
		{
			this.setPivot(false, false);
			this.setPos(this.mPos, this.mRot);
		}
		else if (this.mExclGroup != null)
		{
			this.mExclGroup.ResetPivot();
		}
		// Continuous spin turns mRot0 itself, so position, links and dragging are skipped.
		if (this.mJustRot != 0f)
		{
			if (!this.mJustRotPaused)
			{
				float rotStep = this.mJustRot;
				// Step = mJustRot × (1 + mul × progress); e.g. 0.02 with mul 1.5 at 50% gives
				// 0.035.
				if (this.mJustRotLinkId > 0)
				{
					Blade blade2 = BladeGame.mBladeGame.getBlade(this.mJustRotLinkId);
					if (blade2 != null)
					{
						float linkPercent2 = this.getLinkPercent(blade2);
						rotStep += this.mJustRot * this.mJustRotLinkMul * linkPercent2;
					}
				}
				this.mRot0 += rotStep;
				// When the rotation reaches one step size, the overshoot is taken back so the
				// blade stops exactly on the boundary. E.g. a step of π/2 with a sum of 1.60 takes
				// back about 0.029.
				if (this.mJustRotSector > 0f)
				{
					this.mJustRotSum += UnityEngine.Mathf.Abs(rotStep);
					if (this.mJustRotSum >= this.mJustRotSector)
					{
						float overshoot = this.mJustRotSum - this.mJustRotSector;
						if (this.mJustRot > 0f)
						{
							this.mRot0 -= overshoot;
						}
						else
						{
							this.mRot0 += overshoot;
						}
						this.mJustRotPaused = true;
						this.mJustRotSum = 0f;
						if (!this.mDesc.mSilent)
						{
							Game.mGame.playSFX("Katt");
						}
						this.setEvent(ControlEvent.SETSEGMENTDONE);
						this.setValue(0f);
						this.sendEvent(base.getControlData());
						// A queued START resumes the spin at once, reversing it if its value is
						// negative.
						if (this.mRotStartBuff.Count > 0)
						{
							this.mJustRotPaused = false;
							if (this.mRotStartBuff[0] < 0f)
							{
								this.mJustRot *= -1f;
							}
							this.mRotStartBuff.RemoveAt(0);
						}
					}
				}
				// Uses mPos0 and mRot0 directly, as the spin moves the start itself.
				this.setPos(this.mPos0, this.mRot0);
			}
			this.CalcBoundingBox();
			return;
		}
		// Linked blades sit at the partner's progress along their own range; the inverse link
		// mirrors the travel to the other side of the start.
		if (this.mLinkedTo > 0)
		{
			Blade blade3 = BladeGame.mBladeGame.getBlade(this.mLinkedTo);
			if (blade3 != null)
			{
				float linkPercent3 = this.getLinkPercent(blade3);
				if (this.mCanMove)
				{
					if (this.mInverseLink)
					{
						this.mPos = this.mPos0 - (this.GetPos1() - this.mPos0) * linkPercent3;
					}
					else
					{
						this.mPos = this.mPos0 + (this.GetPos1() - this.mPos0) * linkPercent3;
					}
				}
				if (this.mCanRot)
				{
					// angleDist keeps the range within one turn, taking the short way.
					double rotRange = this.angleDist(this.GetRot1(), this.mRot0);
					if (this.mInverseLink)
					{
						this.mRot = this.mRot0 - rotRange * (double)linkPercent3;
					}
					else
					{
						this.mRot = this.mRot0 + rotRange * (double)linkPercent3;
					}
				}
				this.setPos(this.mPos, this.mRot);
			}
			this.CalcBoundingBox();
			return;
		}
		// Applies moves made during input handling once per frame.
		if (this.mMoved)
		{
			this.mMoved = false;
			this.setPos(this.mPos, this.mRot);
		}
		switch (this.mState)
		{
		case BladeState.Controlled:
			// Two frames without an owned touch start the return.
			if (this.mControlledCnt > 0)
			{
				this.mControlledCnt--;
				if (this.mControlledCnt <= 0)
				{
					this.moveBack();
				}
			}
			break;
		// While held, lock time counts down but never below one frame, so it cannot run out; once
		// released it runs out, returns the blade, plays a sound and sends TRIGGER.
		case BladeState.Locked:
			if (this.mLockTime > 0f)
			{
				if (this.mControlledCnt > 0)
				{
					this.mControlledCnt--;
					if (this.mLockTime > Game.DT)
					{
						this.mLockTime -= Game.DT;
					}
				}
				else
				{
					this.mLockTime -= Game.DT;
					if (this.mLockTime <= 0f)
					{
						this.moveBack();
						Game.mGame.playSFX("Move");
						this.setEvent(ControlEvent.TRIGGER);
						this.setValue(0f);
						this.sendEvent(base.getControlData());
					}
				}
			}
			break;
		case BladeState.Hit:
			this.goBack();
			break;
		case BladeState.Auto:
			this.goAuto();
			break;
		}
		this.CalcBoundingBox();
	}

	/// <summary>
	/// Rotates a point by the angle whose sine and cosine are given.
	/// </summary>
	private VectF getRotatedPoint(VectF aPoint, float aSA, float aCA)
	{
		return new VectF(aPoint.mX * aCA - aPoint.mY * aSA, aPoint.mY * aCA + aPoint.mX * aSA);
	}

	/// <summary>
	/// Rotates the four sprite corners around the pivot by -mRot, matching the sprite's rotation,
	/// adds the position, takes their bounds and pads each side by 340.
	/// </summary>
	private void CalcBoundingBox()
	{
		float aSA = UnityEngine.Mathf.Sin((float)(-(float)this.mRot));
		float aCA = UnityEngine.Mathf.Cos((float)(-(float)this.mRot));
		VectF rotatedPoint = this.getRotatedPoint(new VectF
		{
			mX = -this.mPivot.mX * this.mSprite.mScaleY,
			mY = -this.mPivot.mY * this.mSprite.mScaleY
		}, aSA, aCA);
		rotatedPoint.mX += this.mPos.mX;
		rotatedPoint.mY += this.mPos.mY;
		VectF rotatedPoint2 = this.getRotatedPoint(new VectF
		{
			mX = (this.mSprite.mWidth - this.mPivot.mX) * this.mSprite.mScaleX,
			mY = (this.mSprite.mHeight - this.mPivot.mY) * this.mSprite.mScaleY
		}, aSA, aCA);
		rotatedPoint2.mX += this.mPos.mX;
		rotatedPoint2.mY += this.mPos.mY;
		VectF rotatedPoint3 = this.getRotatedPoint(new VectF
		{
			mX = -this.mPivot.mX * this.mSprite.mScaleY,
			mY = (this.mSprite.mHeight - this.mPivot.mY) * this.mSprite.mScaleY
		}, aSA, aCA);
		rotatedPoint3.mX += this.mPos.mX;
		rotatedPoint3.mY += this.mPos.mY;
		VectF rotatedPoint4 = this.getRotatedPoint(new VectF
		{
			mX = (this.mSprite.mWidth - this.mPivot.mX) * this.mSprite.mScaleX,
			mY = -this.mPivot.mY * this.mSprite.mScaleY
		}, aSA, aCA);
		rotatedPoint4.mX += this.mPos.mX;
		rotatedPoint4.mY += this.mPos.mY;
		this.mXMin = (this.mXMax = rotatedPoint.mX);
		this.mYMin = (this.mYMax = rotatedPoint.mY);
		if (rotatedPoint2.mX < this.mXMin)
		{
			this.mXMin = rotatedPoint2.mX;
		}
		else if (rotatedPoint2.mX > this.mXMax)
		{
			this.mXMax = rotatedPoint2.mX;
		}
		if (rotatedPoint2.mY < this.mYMin)
		{
			this.mYMin = rotatedPoint2.mY;
		}
		else if (rotatedPoint2.mY > this.mYMax)
		{
			this.mYMax = rotatedPoint2.mY;
		}
		if (rotatedPoint3.mX < this.mXMin)
		{
			this.mXMin = rotatedPoint3.mX;
		}
		else if (rotatedPoint3.mX > this.mXMax)
		{
			this.mXMax = rotatedPoint3.mX;
		}
		if (rotatedPoint3.mY < this.mYMin)
		{
			this.mYMin = rotatedPoint3.mY;
		}
		else if (rotatedPoint3.mY > this.mYMax)
		{
			this.mYMax = rotatedPoint3.mY;
		}
		if (rotatedPoint4.mX < this.mXMin)
		{
			this.mXMin = rotatedPoint4.mX;
		}
		else if (rotatedPoint4.mX > this.mXMax)
		{
			this.mXMax = rotatedPoint4.mX;
		}
		if (rotatedPoint4.mY < this.mYMin)
		{
			this.mYMin = rotatedPoint4.mY;
		}
		else if (rotatedPoint4.mY > this.mYMax)
		{
			this.mYMax = rotatedPoint4.mY;
		}
		this.mXMin -= 340f;
		this.mXMax += 340f;
		this.mYMin -= 340f;
		this.mYMax += 340f;
	}

	/// <summary>
	/// After game over, spinning blades animate 60 more frames; the first to finish stops the
	/// shared loop and plays the stop sound. The shadow is drawn 12,17 pixels down-right, before
	/// the sprite so the sprite covers it.
	/// </summary>
	public override void render()
	{
		if (BladeGame.mBladeGame.mGameOver && this.mUntouchable && this.mGOCnt < 60)
		{
			this.Animate();
			if (Blade.mNeedSpinStop)
			{
				if (!Blade.mNeedSpinLoop)
				{
					Blade.mNeedSpinLoop = true;
				}
				if (++this.mGOCnt >= 60)
				{
					Blade.mNeedSpinStop = false;
					Blade.mNeedSpinLoop = false;
					Blade.stopSpinSfx();
					Game.mGame.playSFX("SpinStop");
				}
			}
		}
		if (this.mSprite != null)
		{
			VectF spritePos = new VectF(this.mPos);
			VectF shadowPos = new VectF(spritePos);
			shadowPos.mX += 12f;
			shadowPos.mY += 17f;
			if (this.mSpriteShadow != null)
			{
				if (BladeGame.mNeedShadow)
				{
					this.mSpriteShadow.render(shadowPos);
				}
				this.mSprite.render(spritePos);
			}
			else
			{
				this.mSprite.render(spritePos);
			}
		}
		if (this.mExclGroup != null)
		{
			this.mExclGroup.render();
		}
	}

	/// <summary>
	/// Applies scripted commands. Many values are packed integers or thousandths, decoded case by
	/// case below.
	/// </summary>
	public override void receiveEvent(ControlData aControlData)
	{
		switch ((ControlEvent)aControlData.mEvent)
		{
		case ControlEvent.GOEND:
			// A positive value replaces the lock time used when the end is reached, then the blade
			// is driven forward.
			if (aControlData.mValue > 0f)
			{
				this.mDesc.mLockTime = aControlData.mValue;
			}
			this.moveAuto();
			break;
		case ControlEvent.UNLOCK:
			// A tiny lock time makes the lock run out on the first execute in which no touch holds
			// it.
			if (this.mState == BladeState.Locked)
			{
				this.mLockTime = 0.001f;
			}
			break;
		case ControlEvent.LINK:
			// The value is rounded to a blade id.
			this.mLinkedTo = (ushort)UnityEngine.Mathf.Round(aControlData.mValue);
			this.mInverseLink = false;
			break;
		case ControlEvent.INVLINK:
			this.mLinkedTo = (ushort)UnityEngine.Mathf.Round(aControlData.mValue);
			this.mInverseLink = true;
			break;
		case ControlEvent.UNLINK:
			this.mLinkedTo = 0;
			break;
		// Sets the pivot X absolutely, mirrored around the sprite centre when flipped. E.g. width
		// 200, value 50 gives 150. The base pivot follows so offsets build on it.
		case ControlEvent.X:
			this.mPivot.mX = aControlData.mValue;
			if (this.mDesc.mFlip)
			{
				this.mPivot.mX += 2f * (this.mSprite.getWidth() * 0.5f - this.mPivot.mX);
			}
			this.mBasePivot.set(this.mPivot);
			this.setPivot(false, true);
			break;
		case ControlEvent.Y:
			this.mPivot.mY = aControlData.mValue;
			this.mBasePivot.set(this.mPivot);
			this.setPivot(false, true);
			break;
		// Shifts the pivot without changing the base pivot, so a later offset or link frame
		// rebuilds it from the base.
		case ControlEvent.INCREASE:
			this.mPivot.mY = this.mPivot.mY + aControlData.mValue;
			this.setPivot(false, true);
			break;
		case ControlEvent.DECREASE:
			this.mPivot.mX = this.mPivot.mX + aControlData.mValue;
			this.setPivot(false, true);
			break;
		case ControlEvent.UNTOUCHABLE:
			if (aControlData.mValue > 0f)
			{
				this.mUntouchable = true;
				if (this.mBladeType == BladeType.Drill)
				{
					Game.mGame.playSFX("SpinStart");
				}
			}
			else
			{
				this.mUntouchable = false;
				if (this.mBladeType == BladeType.Drill)
				{
					Blade.mNeedSpinLoop = false;
					Game.mGame.playSFX("SpinStop");
				}
			}
			break;
		// Queues the slide if one is already running on this axis.
		case ControlEvent.MOVE_X:
			if ((this.mDoReplace & 1) != 0)
			{
				this.mMoveXStartBuff.Add(aControlData.mValue);
			}
			else
			{
				this.Repos(true, aControlData.mValue);
			}
			break;
		case ControlEvent.MOVE_Y:
			if ((this.mDoReplace & 2) != 0)
			{
				this.mMoveYStartBuff.Add(aControlData.mValue);
			}
			else
			{
				this.Repos(false, aControlData.mValue);
			}
			break;
		case ControlEvent.TELEPORT:
			this.Teleport2Home();
			break;
		// Low 8 bits are the blade id, the rest is the amount with its lowest bit as sign. E.g.
		// 25861 gives id 5 and amount -100.
		case ControlEvent.LinkPivotX:
		{
			int pivotLink = (int)UnityEngine.Mathf.Round(aControlData.mValue);
			this.mPivotXLinkedTo = (ushort)(pivotLink & 255);
			pivotLink >>= 8;
			this.mPivotXLink = (pivotLink & 16777214);
			if ((pivotLink & 1) != 0)
			{
				this.mPivotXLink *= -1;
			}
			break;
		}
		case ControlEvent.LinkPivotY:
		{
			int pivotLink = (int)UnityEngine.Mathf.Round(aControlData.mValue);
			this.mPivotYLinkedTo = (ushort)(pivotLink & 255);
			pivotLink >>= 8;
			this.mPivotYLink = (pivotLink & 16777214);
			if ((pivotLink & 1) != 0)
			{
				this.mPivotYLink *= -1;
			}
			break;
		}
		// Thousandths; e.g. 500 sends READY halfway through the travel.
		case ControlEvent.SET:
			this.mTriggerPoint = aControlData.mValue / 1000f;
			break;
		case ControlEvent.STOP:
			this.mJustRotPaused = true;
			break;
		// Resumes a paused spin, reversing it if the value is negative; while running, the value
		// is queued for the next step end.
		case ControlEvent.START:
			if (this.mJustRotPaused)
			{
				this.mJustRotPaused = false;
				if (aControlData.mValue < 0f)
				{
					this.mJustRot *= -1f;
				}
			}
			else
			{
				this.mRotStartBuff.Add(aControlData.mValue);
			}
			break;
		// While stepping with queued starts, the value replaces the last queued entry; otherwise a
		// negative value reverses the spin now.
		case ControlEvent.MODE:
			if (this.mJustRotSector > 0f && !this.mJustRotPaused && this.mRotStartBuff.Count > 0)
			{
				this.mRotStartBuff[this.mRotStartBuff.Count - 1] = aControlData.mValue;
			}
			else if (aControlData.mValue < 0f)
			{
				this.mJustRot *= -1f;
			}
			break;
		// Step size is a full turn divided by the value, e.g. 8 gives about 0.785 rad. Marking the
		// description auto keeps touches from dragging it.
		case ControlEvent.SETSEGMENT:
			this.mJustRotSector = 6.28318548f / aControlData.mValue;
			this.mDesc.mAuto = true;
			break;
		case ControlEvent.SETCONTROL:
			this.mIsControl = (aControlData.mValue > 0f);
			break;
		case ControlEvent.OFFSET_X:
			this.Offset(aControlData.mValue, true);
			break;
		case ControlEvent.OFFSET_Y:
			this.Offset(aControlData.mValue, false);
			break;
		case ControlEvent.RETMOVE:
			this.mRetMove = (aControlData.mValue > 0f);
			break;
		case ControlEvent.POSMUL:
			this.mPosMul = aControlData.mValue / 1000f;
			break;
		case ControlEvent.ROTMUL:
			this.mRotMul = aControlData.mValue / 1000f;
			break;
		case ControlEvent.CTRLFLAG:
		{
			// Bit 0 enables movement, bit 1 rotation.
			int ctrlFlags = (int)UnityEngine.Mathf.Round(aControlData.mValue);
			this.mCanMove = ((ctrlFlags & 1) != 0);
			this.mCanRot = ((ctrlFlags & 2) != 0);
			break;
		}
		case ControlEvent.JUSTROTLINK:
		{
			// value>>10 is the blade id, bits 1-9 over 341 the factor, bit 0 its sign. E.g. 3754
			// gives id 3 and factor 2.0.
			int rotLink = (int)UnityEngine.Mathf.Round(aControlData.mValue);
			this.mJustRotLinkId = (ushort)(rotLink >> 10);
			this.mJustRotLinkMul = (rotLink & 1022) / 341f;
			if ((rotLink & 1) != 0)
			{
				this.mJustRotLinkMul *= -1f;
			}
			break;
		}
		case ControlEvent.MOVEBACKMUL:
			// Thousandths, sign ignored.
			this.mMoveBackMul = UnityEngine.Mathf.Abs(aControlData.mValue / 1000f);
			break;
		case ControlEvent.BACKSMUL:
			this.mBackStepMul = UnityEngine.Mathf.Abs(aControlData.mValue / 1000f);
			break;
		case ControlEvent.HALT:
			this.mHalt = (aControlData.mValue > 0f);
			break;
		case ControlEvent.LOCKTIME:
			this.mDesc.mLockTime = aControlData.mValue;
			break;
		case ControlEvent.KILL:
			Base.kill(this);
			break;
		}
	}

	/// <summary>
	/// Writes only the fields that changed since the last call as key,value pairs, e.g.
	/// "X,120.5,R,0.7854", or returns null when nothing changed. Invariant culture keeps the
	/// decimal mark a period, so the comma split in Replay works.
	/// </summary>
	public override StateRecord Record()
	{
		string state = string.Empty;
		if (this.mSprite.getFrame() != this.mSPrevFrame)
		{
			this.mSPrevFrame = this.mSprite.getFrame();
			state = state + "F," + this.mSPrevFrame;
		}
		if (this.mPos.mX != this.mSPrevX)
		{
			if (state != string.Empty)
			{
				state += ",";
			}
			this.mSPrevX = this.mPos.mX;
			state = string.Concat(new object[]
			{
				state,
				"X,",
				this.mSPrevX.ToString("F1", CultureInfo.InvariantCulture)
			});
		}
		if (this.mPos.mY != this.mSPrevY)
		{
			if (state != string.Empty)
			{
				state += ",";
			}
			this.mSPrevY = this.mPos.mY;
			state = string.Concat(new object[]
			{
				state,
				"Y,",
				this.mSPrevY.ToString("F1", CultureInfo.InvariantCulture)
			});
		}
		if (this.mSprite.getRotation() != this.mSPrevRot)
		{
			if (state != string.Empty)
			{
				state += ",";
			}
			this.mSPrevRot = this.mSprite.getRotation();
			state = string.Concat(new object[]
			{
				state,
				"R,",
				this.mSPrevRot.ToString("F4", CultureInfo.InvariantCulture)
			});
		}
		float offsetX;
		float offsetY;
		this.mSprite.getOffset(out offsetX, out offsetY);
		if (offsetX != this.mSPrevOX)
		{
			if (state != string.Empty)
			{
				state += ",";
			}
			this.mSPrevOX = offsetX;
			state = string.Concat(new object[]
			{
				state,
				"OX,",
				this.mSPrevOX.ToString("F1", CultureInfo.InvariantCulture)
			});
		}
		if (offsetY != this.mSPrevOY)
		{
			if (state != string.Empty)
			{
				state += ",";
			}
			this.mSPrevOY = offsetY;
			state = string.Concat(new object[]
			{
				state,
				"OY,",
				this.mSPrevOY.ToString("F1", CultureInfo.InvariantCulture)
			});
		}
		if (state == string.Empty)
		{
			return null;
		}
		return new StateRecord(base.getUId(), state);
	}

	/// <summary>
	/// Reads key,value pairs. Position is written straight to mPos; frame and rotation go to both
	/// sprites. Offsets are set only if either changed, and an axis not present keeps its current
	/// value.
	/// </summary>
	public override void Replay(StateRecord aStateRecord)
	{
		string[] parts = aStateRecord.mState.Split(new char[]
		{
			','
		});
		float offsetX;
		float offsetY;
		this.mSprite.getOffset(out offsetX, out offsetY);
		bool offsetChanged = false;
		for (int i = 0; i < parts.Length; i += 2)
		{
			if (parts[i] == "F")
			{
				int frame = int.Parse(parts[i + 1]);
				this.mSprite.setFrame(frame);
				this.mSpriteShadow.setFrame(frame);
			}
			else if (parts[i] == "X")
			{
				this.mPos.mX = float.Parse(parts[i + 1], CultureInfo.InvariantCulture);
			}
			else if (parts[i] == "Y")
			{
				this.mPos.mY = float.Parse(parts[i + 1], CultureInfo.InvariantCulture);
			}
			else if (parts[i] == "R")
			{
				float rotation = float.Parse(parts[i + 1], CultureInfo.InvariantCulture);
				this.mSprite.setRotation(rotation);
				this.mSpriteShadow.setRotation(rotation);
			}
			else if (parts[i] == "OX")
			{
				offsetX = float.Parse(parts[i + 1], CultureInfo.InvariantCulture);
				offsetChanged = true;
			}
			else if (parts[i] == "OY")
			{
				offsetY = float.Parse(parts[i + 1], CultureInfo.InvariantCulture);
				offsetChanged = true;
			}
		}
		if (offsetChanged)
		{
			this.mSprite.setOffset(offsetX, offsetY);
			if (this.mSpriteShadow != null)
			{
				// Same shadow offset formula as setPivot.
				this.mSpriteShadow.setOffset(offsetX / 4f * (this.mSprite.mBaseScaleX / this.mSpriteShadow.mBaseScaleX), offsetY / 4f);
			}
		}
	}

	/// <summary>
	/// Resets the base pivot, builds the parts for the type, then records the type for the drill
	/// checks.
	/// </summary>
	public void buildIt(BladeType aType, BladeDesc aDesc)
	{
		this.mBasePivot = new VectF();
		switch (aType)
		{
		case BladeType.Base:
			this.buildBase(aDesc);
			break;
		case BladeType.Cleaver:
			this.buildCleaver(aDesc);
			break;
		case BladeType.Saw:
			this.buildSaw(aDesc);
			break;
		case BladeType.BoneKnife:
			this.buildBoneKnife(aDesc);
			break;
		case BladeType.Drill:
			this.buildDrill(aDesc);
			break;
		case BladeType.TacticalKnife:
			this.buildTacticalKnife(aDesc);
			break;
		}
		this.mBladeType = aType;
	}

	/// <summary>
	/// Must follow buildIt, since it needs the sprite and the collision group. Mirrors the pivot
	/// when flipped, and setPivot(true) flips the sprites.
	/// </summary>
	public void setup(BladeDesc aDesc)
	{
		this.mDesc = aDesc;
		this.setScale(this.mDesc.mScale);
		if (this.mDesc.mFlip)
		{
			this.mPivot.mX = this.mPivot.mX + 2f * (this.mSprite.getWidth() * 0.5f - this.mPivot.mX);
		}
		this.setPivot(true, true);
		this.mJustRot = aDesc.mJustRot;
		// Called twice because setPos copies the current position into the previous one, so after
		// two calls both equal the start.
		this.setPos(this.mDesc.mPos0, this.mDesc.mRot0);
		this.setPos(this.mDesc.mPos0, this.mDesc.mRot0);
		this.mPos0.set(this.mDesc.mPos0);
		this.mPos1.set(this.mDesc.mPos1);
		this.mRot0 = this.mDesc.mRot0;
		this.mRot1 = this.mDesc.mRot1;
		this.mDMove = this.mDesc.mPos1 - this.mDesc.mPos0;
		// Travel over 1 unit makes the blade slide; otherwise an angle difference over 0.05 rad
		// makes it rotate.
		if (this.mDMove.getLen() > 1f)
		{
			this.mCanMove = true;
			this.mDMove.normalize();
		}
		else
		{
			this.mDRot = this.mDesc.mRot1 - this.mDesc.mRot0;
			if (UnityEngine.Mathf.Abs(this.mDRot) > 0.05f)
			{
				this.mCanRot = true;
			}
		}
		// A locked blade starts at its end and waits there for the lock time.
		if (this.mDesc.mLocked > 0f)
		{
			this.mState = BladeState.Locked;
			this.mLockTime = this.mDesc.mLocked;
			this.mPos.set(this.GetPos1());
			this.mRot = this.GetRot1();
			this.setPos(this.mPos, this.mRot);
			this.setPos(this.mPos, this.mRot);
		}
		this.CalcBoundingBox();
	}

	public RenderLayer getLayer()
	{
		return this.mLayer;
	}

	/// <summary>
	/// Blade sprite named by type, with a "_gold" suffix when skin 1 is enabled; the shadow has no
	/// gold form.
	/// </summary>
	private Sprite getBladeSprite(BladeType aType)
	{
		Sprite sprite = new Sprite();
		string spriteName = this.bladeNames[(int)aType * 2];
		if (Game.mGame.mGameSave.IsSkinEnabled(1))
		{
			spriteName += "_gold";
		}
		sprite.loadSprite(spriteName, 0);
		int originalWidth = this.bladeOriginalWidth[(int)aType * 2];
		if (originalWidth > 0)
		{
			sprite.setBaseScale(originalWidth / (float)sprite.getWidth(), 1f);
		}
		return sprite;
	}

	private Sprite getShadowSprite(BladeType aType)
	{
		Sprite sprite = new Sprite();
		sprite.loadSprite(this.bladeNames[(int)aType * 2 + 1], 0);
		int originalWidth = this.bladeOriginalWidth[(int)aType * 2 + 1];
		if (originalWidth > 0)
		{
			sprite.setBaseScale(originalWidth / (float)sprite.getWidth(), 1f);
		}
		return sprite;
	}

	/// <summary>
	/// Sweeps a circle of the given radius from aPos0 to aPos1 and returns true when the collision
	/// group reports no hit.
	/// </summary>
	public bool checkCircleClear(VectF aPos0, VectF aPos1, float aRadius)
	{
		Finger finger = new Finger();
		if (finger != null)
		{
			finger.set(aPos0, aPos1, aRadius);
			ExcludeResult excludeResult = new ExcludeResult();
			if (this.mExclGroup.exclude(finger, excludeResult))
			{
				return false;
			}
		}
		return true;
	}

	public bool isIn(VectF aPos)
	{
		return this.mExclGroup.isIn(aPos);
	}

	/// <summary>
	/// Each point array holds x,y pairs, so Length/2 is the point count; the sprite width lets the
	/// group mirror the points when flipped. The pivot is in sprite pixels.
	/// </summary>
	private void buildBase(BladeDesc aDesc)
	{
		this.mSprite = this.getBladeSprite(BladeType.Base);
		this.mSpriteShadow = this.getShadowSprite(BladeType.Base);
		this.mSpriteShadow.setScale(4f, 4f);
		this.mExclGroup = new MExclGroup();
		this.mExclGroup.add(BladePoints.t0p0.Length / 2, BladePoints.t0p0, aDesc.mFlip, this.mSprite.getWidth());
		this.mExclGroup.add(BladePoints.t0p1.Length / 2, BladePoints.t0p1, aDesc.mFlip, this.mSprite.getWidth());
		this.mExclGroup.add(BladePoints.t0p2.Length / 2, BladePoints.t0p2, aDesc.mFlip, this.mSprite.getWidth());
		this.mExclGroup.add(BladePoints.t0p3.Length / 2, BladePoints.t0p3, aDesc.mFlip, this.mSprite.getWidth());
		this.mExclGroup.add(BladePoints.t0p4.Length / 2, BladePoints.t0p4, aDesc.mFlip, this.mSprite.getWidth());
		this.mExclGroup.add(BladePoints.t0p5.Length / 2, BladePoints.t0p5, aDesc.mFlip, this.mSprite.getWidth());
		this.mExclGroup.add(BladePoints.t0p6.Length / 2, BladePoints.t0p6, aDesc.mFlip, this.mSprite.getWidth());
		this.mPivot.set(116f, 1888f);
		this.mBasePivot.set(this.mPivot);
	}

	/// <summary>
	/// Same pattern as buildBase with the cleaver sprite, polygons and pivot.
	/// </summary>
	private void buildCleaver(BladeDesc aDesc)
	{
		this.mSprite = this.getBladeSprite(BladeType.Cleaver);
		this.mSpriteShadow = this.getShadowSprite(BladeType.Cleaver);
		this.mSpriteShadow.setScale(4f, 4f);
		this.mExclGroup = new MExclGroup();
		this.mExclGroup.add(BladePoints.t1p0.Length / 2, BladePoints.t1p0, aDesc.mFlip, this.mSprite.getWidth());
		this.mExclGroup.add(BladePoints.t1p1.Length / 2, BladePoints.t1p1, aDesc.mFlip, this.mSprite.getWidth());
		this.mExclGroup.add(BladePoints.t1p2.Length / 2, BladePoints.t1p2, aDesc.mFlip, this.mSprite.getWidth());
		this.mExclGroup.add(BladePoints.t1p3.Length / 2, BladePoints.t1p3, aDesc.mFlip, this.mSprite.getWidth());
		this.mPivot.set(132f, 1936f);
		this.mBasePivot.set(this.mPivot);
	}

	/// <summary>
	/// Same pattern as buildBase with the saw sprite, polygons and pivot.
	/// </summary>
	private void buildSaw(BladeDesc aDesc)
	{
		this.mSprite = this.getBladeSprite(BladeType.Saw);
		this.mSpriteShadow = this.getShadowSprite(BladeType.Saw);
		this.mSpriteShadow.setScale(4f, 4f);
		this.mExclGroup = new MExclGroup();
		this.mExclGroup.add(BladePoints.t2p0.Length / 2, BladePoints.t2p0, aDesc.mFlip, this.mSprite.getWidth());
		this.mExclGroup.add(BladePoints.t2p1.Length / 2, BladePoints.t2p1, aDesc.mFlip, this.mSprite.getWidth());
		this.mExclGroup.add(BladePoints.t2p2.Length / 2, BladePoints.t2p2, aDesc.mFlip, this.mSprite.getWidth());
		this.mExclGroup.add(BladePoints.t2p3.Length / 2, BladePoints.t2p3, aDesc.mFlip, this.mSprite.getWidth());
		this.mExclGroup.add(BladePoints.t2p4.Length / 2, BladePoints.t2p4, aDesc.mFlip, this.mSprite.getWidth());
		this.mPivot.set(372f, 1938f);
		this.mBasePivot.set(this.mPivot);
	}

	/// <summary>
	/// Same pattern as buildBase with the bone knife sprite, polygons and pivot.
	/// </summary>
	private void buildBoneKnife(BladeDesc aDesc)
	{
		this.mSprite = this.getBladeSprite(BladeType.BoneKnife);
		this.mSpriteShadow = this.getShadowSprite(BladeType.BoneKnife);
		this.mSpriteShadow.setScale(4f, 4f);
		this.mExclGroup = new MExclGroup();
		this.mExclGroup.add(BladePoints.t3p0.Length / 2, BladePoints.t3p0, aDesc.mFlip, this.mSprite.getWidth());
		this.mExclGroup.add(BladePoints.t3p1.Length / 2, BladePoints.t3p1, aDesc.mFlip, this.mSprite.getWidth());
		this.mExclGroup.add(BladePoints.t3p2.Length / 2, BladePoints.t3p2, aDesc.mFlip, this.mSprite.getWidth());
		this.mExclGroup.add(BladePoints.t3p3.Length / 2, BladePoints.t3p3, aDesc.mFlip, this.mSprite.getWidth());
		this.mPivot.set(136f, 1932f);
		this.mBasePivot.set(this.mPivot);
	}

	/// <summary>
	/// Sprite and shadow are 16-frame horizontal strips, and the blade starts untouchable.
	/// </summary>
	private void buildDrill(BladeDesc aDesc)
	{
		this.mSprite = this.getBladeSprite(BladeType.Drill);
		this.mSprite.setAnimHorizontalTiled(16);
		this.mSpriteShadow = this.getShadowSprite(BladeType.Drill);
		this.mSpriteShadow.setAnimHorizontalTiled(16);
		this.mSpriteShadow.setScale(4f, 4f);
		this.mExclGroup = new MExclGroup();
		this.mExclGroup.add(BladePoints.t4p0.Length / 2, BladePoints.t4p0, aDesc.mFlip, this.mSprite.getWidth());
		this.mExclGroup.add(BladePoints.t4p1.Length / 2, BladePoints.t4p1, aDesc.mFlip, this.mSprite.getWidth());
		this.mExclGroup.add(BladePoints.t4p2.Length / 2, BladePoints.t4p2, aDesc.mFlip, this.mSprite.getWidth());
		this.mPivot.set(62f, 1952f);
		this.mBasePivot.set(this.mPivot);
		this.mUntouchable = true;
	}

	/// <summary>
	/// Same pattern as buildBase with the tactical knife sprite, polygons and pivot.
	/// </summary>
	private void buildTacticalKnife(BladeDesc aDesc)
	{
		this.mSprite = this.getBladeSprite(BladeType.TacticalKnife);
		this.mSpriteShadow = this.getShadowSprite(BladeType.TacticalKnife);
		this.mSpriteShadow.setScale(4f, 4f);
		this.mExclGroup = new MExclGroup();
		this.mExclGroup.add(BladePoints.t5p0.Length / 2, BladePoints.t5p0, aDesc.mFlip, this.mSprite.getWidth());
		this.mExclGroup.add(BladePoints.t5p1.Length / 2, BladePoints.t5p1, aDesc.mFlip, this.mSprite.getWidth());
		this.mExclGroup.add(BladePoints.t5p2.Length / 2, BladePoints.t5p2, aDesc.mFlip, this.mSprite.getWidth());
		this.mPivot.set(264f, 1890f);
		this.mBasePivot.set(this.mPivot);
	}

	/// <summary>
	/// The shadow is kept at four times the blade's scale.
	/// </summary>
	private void setScale(float aScale)
	{
		if (this.mSprite != null)
		{
			this.mSprite.setScale(aScale, aScale);
		}
		if (this.mSpriteShadow != null)
		{
			this.mSpriteShadow.setScale(aScale * 4f, aScale * 4f);
		}
		if (this.mExclGroup != null)
		{
			this.mExclGroup.setScale(aScale, aScale);
		}
	}

	/// <summary>
	/// Every move goes through here: it saves the previous state, then rotates both sprites and
	/// moves the collision group.
	/// </summary>
	private void setPos(VectF aPos, double aRot)
	{
		this.mPrevPos.set(this.mPos);
		this.mPrevRot = this.mRot;
		this.mPos.set(aPos);
		this.mRot = aRot;
		if (this.mSprite != null)
		{
			this.mSprite.setRotation((float)(-(float)this.mRot));
		}
		if (this.mSpriteShadow != null)
		{
			this.mSpriteShadow.setRotation((float)(-(float)this.mRot));
		}
		if (this.mExclGroup != null)
		{
			this.mExclGroup.setPos(this.mPos, (float)this.mRot);
		}
	}

	/// <summary>
	/// Projects a drag onto the travel direction, only forward. E.g. direction (1,0) with drag
	/// (5,3) moves 5, while (-5,0) does nothing. Rotation turns by the angle between anchor and
	/// anchor+drag seen from the centre, only in the range's direction. Both clamp at the end and
	/// may send READY.
	/// </summary>
	private void moveMe(VectF aMov, VectF aBase)
	{
		bool changed = false;
		VectF newPos = new VectF(this.mPos);
		double newRot = this.mRot;
		bool posAtEnd = true;
		bool rotAtEnd = true;
		if (this.mCanMove)
		{
			posAtEnd = false;
			float moveAlong = aMov * this.mDMove;
			if (moveAlong > 0f)
			{
				changed = true;
				VectF step = new VectF(this.mDMove * moveAlong);
				newPos += step;
				float len = (this.GetPos1() - this.mPos0).getLen();
				float len2 = (newPos - this.mPos0).getLen();
				float movePercent = len2 / len;
				// Sends READY once when the trigger fraction is crossed; clearing the trigger ends
				// the loop.
				while (this.mTriggerPoint > 0f && movePercent >= this.mTriggerPoint)
				{
					this.mTriggerPoint = -1f;
					this.setEvent(ControlEvent.READY);
					this.setValue(0f);
					this.sendEvent(base.getControlData());
				}
				if (len2 >= len)
				{
					newPos.set(this.GetPos1());
					posAtEnd = true;
				}
			}
		}
		if (this.mCanRot)
		{
			rotAtEnd = false;
			VectF center = new VectF(this.mPos);
			VectF toBase = aBase - center;
			VectF perp = new VectF();
			float len3 = toBase.getLen();
			// Anchors within 5 units of the centre are skipped, as the angle there is unstable.
			if (len3 > 5f)
			{
				changed = true;
				perp.mX = toBase.mY;
				perp.mY = -toBase.mX;
				float turn = perp * aMov;
				float rotRange = (float)this.angleDist(this.GetRot1(), this.mRot0);
				// The perpendicular dot product gives the drag's turn direction; only turns in the
				// same sign as the range count.
				if (turn * rotRange >= 0f)
				{
					VectF toTarget = aBase + aMov - center;
					double cosAngle = toBase * toTarget;
					cosAngle /= (double)(toBase.getLen() * toTarget.getLen());
					// Rounding can push the cosine past 1, where Acos would return NaN.
					if (cosAngle > 1.0)
					{
						cosAngle = 1.0;
					}
					double angle = (double)UnityEngine.Mathf.Acos((float)cosAngle);
					if (rotRange > 0f)
					{
						newRot += angle;
					}
					else
					{
						newRot -= angle;
					}
					float absRotRange = UnityEngine.Mathf.Abs((float)(this.GetRot1() - this.mRot0));
					float absRotDone = UnityEngine.Mathf.Abs((float)(newRot - this.mRot0));
					if (this.mTriggerPoint > 0f)
					{
						float rotPercent = absRotDone / absRotRange;
						if (rotPercent >= this.mTriggerPoint)
						{
							this.mTriggerPoint = -1f;
							this.setEvent(ControlEvent.READY);
							this.setValue(0f);
							this.sendEvent(base.getControlData());
						}
					}
					if (absRotDone >= absRotRange)
					{
						newRot = this.GetRot1();
						rotAtEnd = true;
					}
				}
			}
		}
		// With mode 0, reaching the end locks the blade if a lock time is set, and otherwise it
		// stays there until released.
		if (posAtEnd && rotAtEnd)
		{
			this.movedToEnd(0);
		}
		if (changed)
		{
			if (!this.mDesc.mSilent)
			{
				BladeGame.mBladeGame.setSlideSFX(aMov.getLen());
			}
			this.setPos(newPos, newRot);
			this.mMoved = true;
		}
	}

	/// <summary>
	/// Locks at the end when the description has a lock time; otherwise mode 1, used by goAuto,
	/// returns the blade at once.
	/// </summary>
	private void movedToEnd(int aMode)
	{
		if (this.mDesc.mLockTime > 0f)
		{
			this.mState = BladeState.Locked;
			this.mLockTime = this.mDesc.mLockTime;
			Game.mGame.playSFX("Katt");
			this.setEvent(ControlEvent.LOCK);
			this.setValue(0f);
			this.sendEvent(base.getControlData());
		}
		else if (aMode != 0)
		{
			this.moveBack();
		}
	}

	/// <summary>
	/// Back to Wait; a hint sound plays when no blade is left out of place.
	/// </summary>
	private void movedToBegin()
	{
		this.mState = BladeState.Wait;
		this.setEvent(ControlEvent.RESET);
		this.setValue(0f);
		this.sendEvent(base.getControlData());
		if (!this.mDesc.mAuto && this.mState == BladeState.Wait && BladeGame.mBladeGame.isAllBladeDroppedAndReseted())
		{
			HintSounds.SP.PlaySound(HintSounds.HintType.DropThemAll);
		}
	}

	private float GetMoveBackTime()
	{
		return this.mDesc.mMoveBackTime * this.mMoveBackMul;
	}

	/// <summary>
	/// Step = (start - pos) × DT/time × fullLength/remaining, so the full range takes the return
	/// time wherever the blade was released. E.g. length 200, time 0.5, DT 1/60, 50 from start:
	/// 6.67 per frame, 400/s. Remaining is at least 1.
	/// </summary>
	private void moveBack()
	{
		this.mState = BladeState.Hit;
		if (this.mCanMove)
		{
			this.mBackStep = this.mPos0 - this.mPos;
			this.mBackStep *= Game.DT / this.GetMoveBackTime();
			float len = (this.mPos0 - this.GetPos1()).getLen();
			float len2 = (this.mPos0 - this.mPos).getLen();
			if (len2 < 1f)
			{
				len2 = 1f;
			}
			this.mBackStep *= len / len2;
		}
		if (this.mCanRot)
		{
			this.mBackTurn = this.angleDist(this.mRot0, this.GetRot1());
			this.mBackTurn *= Game.DT / (double)this.GetMoveBackTime();
			double rotRange = this.angleDist(this.mRot0, this.GetRot1());
			double rotRemaining = this.angleDist(this.mRot0, this.mRot);
			if (UnityEngine.Mathf.Abs((float)rotRemaining) > 0.001f)
			{
				this.mBackTurn *= rotRange / rotRemaining;
			}
		}
	}

	/// <summary>
	/// Steps toward the start until the distance from the end reaches the full range, then snaps to
	/// the start; 30 is the slide sound speed.
	/// </summary>
	private void goBack()
	{
		bool changed = false;
		VectF newPos = new VectF(this.mPos);
		double newRot = this.mRot;
		float slideSpeed = 0f;
		bool canRot = this.mCanRot;
		if (this.mCanMove)
		{
			changed = true;
			newPos += this.mBackStep * this.mBackStepMul;
			slideSpeed = 30f;
			float len = (this.mPos0 - this.GetPos1()).getLen();
			float len2 = (newPos - this.GetPos1()).getLen();
			if (len2 >= len)
			{
				newPos = this.mPos0;
				this.movedToBegin();
			}
		}
		if (canRot)
		{
			changed = true;
			newRot += this.mBackTurn;
			slideSpeed = 30f;
			float rotRange = (float)(this.mRot0 - this.GetRot1());
			rotRange = UnityEngine.Mathf.Abs(rotRange);
			float rotFromEnd = (float)(newRot - this.GetRot1());
			rotFromEnd = UnityEngine.Mathf.Abs(rotFromEnd);
			if (rotFromEnd >= rotRange)
			{
				newRot = this.mRot0;
				this.movedToBegin();
			}
		}
		if (changed)
		{
			if (!this.mDesc.mSilent)
			{
				BladeGame.mBladeGame.setSlideSFX(slideSpeed);
			}
			this.setPos(newPos, newRot);
			this.mMoved = true;
		}
	}

	/// <summary>
	/// Mirror of moveBack, aimed at the effective end.
	/// </summary>
	private void moveAuto()
	{
		this.mState = BladeState.Auto;
		if (this.mCanMove)
		{
			this.mBackStep = this.GetPos1() - this.mPos;
			this.mBackStep *= Game.DT / this.GetMoveBackTime();
			float len = (this.GetPos1() - this.mPos0).getLen();
			float len2 = (this.GetPos1() - this.mPos).getLen();
			if (len2 < 1f)
			{
				len2 = 1f;
			}
			this.mBackStep *= len / len2;
		}
		if (this.mCanRot)
		{
			this.mBackTurn = this.angleDist(this.GetRot1(), this.mRot0);
			this.mBackTurn *= Game.DT / (double)this.GetMoveBackTime();
			double rotRange = this.angleDist(this.GetRot1(), this.mRot0);
			double rotRemaining = this.angleDist(this.GetRot1(), this.mRot);
			if (UnityEngine.Mathf.Abs((float)rotRemaining) > 0.001)
			{
				this.mBackTurn *= rotRange / rotRemaining;
			}
		}
	}

	/// <summary>
	/// Steps forward, sends READY at the trigger fraction, and at the end snaps and calls
	/// movedToEnd(1).
	/// </summary>
	private void goAuto()
	{
		bool changed = false;
		VectF newPos = new VectF(this.mPos);
		double newRot = this.mRot;
		float slideSpeed = 0f;
		if (this.mCanMove)
		{
			changed = true;
			newPos += this.mBackStep * this.mBackStepMul;
			float len = (this.GetPos1() - this.mPos0).getLen();
			float len2 = (newPos - this.mPos0).getLen();
			slideSpeed = 30f;
			float movePercent = len2 / len;
			while (this.mTriggerPoint > 0f && movePercent >= this.mTriggerPoint)
			{
				this.mTriggerPoint = -1f;
				this.setEvent(ControlEvent.READY);
				this.setValue(0f);
				this.sendEvent(base.getControlData());
			}
			if (len2 >= len)
			{
				newPos = this.GetPos1();
				this.movedToEnd(1);
			}
		}
		if (this.mCanRot)
		{
			changed = true;
			newRot += this.mBackTurn;
			slideSpeed = 30f;
			float rotRange = (float)(this.GetRot1() - this.mRot0);
			rotRange = UnityEngine.Mathf.Abs(rotRange);
			float rotDone = (float)(newRot - this.mRot0);
			rotDone = UnityEngine.Mathf.Abs(rotDone);
			if (this.mTriggerPoint > 0f)
			{
				float rotPercent = rotDone / rotRange;
				if (rotPercent >= this.mTriggerPoint)
				{
					this.mTriggerPoint = -1f;
					this.setEvent(ControlEvent.READY);
					this.setValue(0f);
					this.sendEvent(base.getControlData());
				}
			}
			if (rotDone >= rotRange)
			{
				newRot = this.GetRot1();
				this.movedToEnd(1);
			}
		}
		if (changed)
		{
			if (!this.mDesc.mSilent)
			{
				BladeGame.mBladeGame.setSlideSFX(slideSpeed);
			}
			this.setPos(newPos, newRot);
			this.mMoved = true;
		}
	}

	/// <summary>
	/// Checks each of 10 input slots that is not cancelled and is free, from a lower layer or owned
	/// here. A 15-radius circle swept from the previous to the current touch is tested against the
	/// shape. Cutter hits end the game unless the drill is not spinning, or during playback before
	/// the last tick. Touches from lower layers are released and the blade goes back to its
	/// previous position.
	/// </summary>
	private void checkFingers()
	{
		if (this.mExclGroup == null)
		{
			return;
		}
		Finger finger = new Finger();
		if (finger != null)
		{
			for (int i = 0; i < 10; i++)
			{
				if (Game.mGame.mInput[i].mState != TouchEvent.Cancel)
				{
					InputData inputData = Game.mGame.mInput[i];
					if (inputData.mOwner == 0 || inputData.mLayer < (int)this.mLayer || inputData.mOwner == this.mControlData.mId)
					{
						VectF touchPos = new VectF(inputData.mIPosX, inputData.mIPosY);
						VectF prevTouchPos = new VectF(inputData.mIPrevPosX, inputData.mIPrevPosY);
						finger.set(touchPos, prevTouchPos, 15f);
						ExcludeResult excludeResult = new ExcludeResult();
						if (this.mExclGroup.exclude(finger, excludeResult))
						{
							if (excludeResult.mIsCutter)
							{
								if (this.mBladeType != BladeType.Drill || this.mUntouchable)
								{
									if (!Game.mGame.mGameRecorder.IsPlayBack() || Game.mGame.mGameRecorder.IsLastTick())
									{
										VectF hitPos = new VectF(excludeResult.mNewCenterF);
										this.GameOverColoring();
										BladeGame.mBladeGame.gameOver(true, hitPos, excludeResult.mNormalF);
										continue;
									}
								}
							}
							if (inputData.mLayer < (int)this.mLayer)
							{
								inputData.mOwner = 0;
								inputData.mLayer = 0;
								if (!this.mDesc.mSilent)
								{
									BladeGame.mBladeGame.setSlideSFX(-90f);
								}
								if (!this.mDesc.mAuto)
								{
									this.setPos(this.mPrevPos, this.mPrevRot);
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Tints the sprite by the enabled skin.
	/// </summary>
	private void GameOverColoring()
	{
		if (Game.mGame.mGameSave.IsSkinEnabled(1))
		{
			this.mSprite.colorize(0.5f, 0.5f, 0.5f, 1f);
		}
		else if (Game.mGame.mGameSave.IsSkinEnabled(0))
		{
			this.mSprite.colorize(0.6f, 0.6f, 1f, 1f);
		}
		else
		{
			this.mSprite.colorize(1f, 0.7f, 0.7f, 1f);
		}
	}

	private void setLayerOffset()
	{
	}

	/// <summary>
	/// Offsets the sprite so it draws around the pivot: offsetX = -(pivotX - width/2)/baseScaleX,
	/// offsetY = pivotY - height/2. E.g. width 200, pivot X 116, base scale 1 gives -16. The shadow
	/// gets a quarter, matching its 4× scale.
	/// </summary>
	private void setPivot(bool aDoFlip, bool aResetPrev = true)
	{
		if (this.mExclGroup != null)
		{
			this.mExclGroup.setPivot(this.mPivot, aResetPrev);
		}
		if (this.mSprite != null)
		{
			float offsetX = -(this.mPivot.mX - (float)this.mSprite.getWidth() * 0.5f) / this.mSprite.mBaseScaleX;
			float offsetY = this.mPivot.mY - this.mSprite.mHeight * 0.5f;
			this.mSprite.setOffset(offsetX, offsetY);
			if (this.mSpriteShadow != null)
			{
				this.mSpriteShadow.setOffset(offsetX / 4f * (this.mSprite.mBaseScaleX / this.mSpriteShadow.mBaseScaleX), offsetY / 4f);
			}
			if (aDoFlip && this.mDesc.mFlip)
			{
				this.mSprite.flipX();
				if (this.mSpriteShadow != null)
				{
					this.mSpriteShadow.flipX();
				}
			}
		}
	}

	/// <summary>
	/// Same packing as Offset. E.g. 7697 gives -30 at speed 0.25, 4 s. The current endpoints become
	/// the base.
	/// </summary>
	private void Repos(bool aX, float aValue)
	{
		int packed = (int)aValue;
		if (aX)
		{
			this.mDoReplace |= 1;
			this.mReposX = packed >> 8;
			this.mReposVX = (packed & 254) / 64f;
			if ((packed & 1) != 0)
			{
				this.mReposX *= -1f;
			}
			this.mReposTimeX = 0f;
		}
		else
		{
			this.mDoReplace |= 2;
			this.mReposY = packed >> 8;
			this.mReposVY = (packed & 254) / 64f;
			if ((packed & 1) != 0)
			{
				this.mReposY *= -1f;
			}
			this.mReposTimeY = 0f;
		}
		this.mReposBasePos0.set(this.mPos0);
		this.mReposBasePos1.set(this.mPos1);
	}

	/// <summary>
	/// Snaps a blade that is out of place to its start; setPos runs twice so the previous position
	/// matches too.
	/// </summary>
	private void Teleport2Home()
	{
		if (this.mState != BladeState.Wait)
		{
			this.setPos(this.mPos0, this.mRot0);
			this.setPos(this.mPos0, this.mRot0);
			this.movedToBegin();
			this.mMoved = false;
		}
	}

	/// <summary>
	/// A new X offset is queued when one is running, replacing any earlier queued one; a Y offset
	/// received while one is running is dropped.
	/// </summary>
	private void Offset(float aValue, bool aX)
	{
		int packed = (int)aValue;
		if (aX)
		{
			if ((this.mDoOffset & 1) == 0)
			{
				this.mDoOffset |= 1;
				this.mOffsetX = packed >> 8;
				this.mOffsetVX = (packed & 254) / 64f;
				if ((packed & 1) != 0)
				{
					this.mOffsetX *= -1;
				}
				this.mOffsetTimeX = 0f;
				this.mPrevOX = 0f;
			}
			else
			{
				this.mNextXDoOffset = packed;
			}
		}
		else if ((this.mDoOffset & 2) == 0)
		{
			this.mDoOffset |= 2;
			this.mOffsetY = packed >> 8;
			this.mOffsetVY = (packed & 254) / 64f;
			if ((packed & 1) != 0)
			{
				this.mOffsetY *= -1;
			}
			this.mOffsetTimeY = 0f;
			this.mPrevOY = 0f;
		}
	}

	/// <summary>
	/// Returns angles already within ±Game.PI unchanged; otherwise shifts toward range and wraps by
	/// a full turn. E.g. 4.0 becomes about -2.283.
	/// </summary>
	private double anglenorm(double ang)
	{
		if (ang >= -Game.PI && ang <= Game.PI)
		{
			return ang;
		}
		double norm = ang;
		while (norm < -6.2831854820251465)
		{
			norm += Game.PI;
		}
		while (norm > 6.2831854820251465)
		{
			norm -= Game.PI;
		}
		if (norm < -Game.PI)
		{
			return 6.2831854820251465 + norm;
		}
		if (norm > Game.PI)
		{
			return norm - 6.2831854820251465;
		}
		return norm;
	}

	/// <summary>
	/// Difference of two angles passed through anglenorm.
	/// </summary>
	private double angleDist(double A, double B)
	{
		return this.anglenorm(A - B);
	}
}
