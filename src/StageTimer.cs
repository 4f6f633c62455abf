/*
 * Counts a float timer down by Game.DT on each execute and sends TRIGGER once it reaches zero.
 * Routed events set the timer, add to it or add a random amount.
 */
using UnityEngine;

public class StageTimer: Base
{
	private float	mTimer;
	//-------------------------------------------------------------------------------

	public StageTimer (ushort aId, ExecuteLayer aExecuteLayer, RenderLayer aRenderLayer) :
			base(aId, aExecuteLayer, aRenderLayer)
	{
		StreamCreator.AddStageTimer(aId, aExecuteLayer, aRenderLayer);
		
		mTimer = 0;
	}
	//-------------------------------------------------------------------------------

	public override void receiveEvent(ControlData aControlData)
	{
		switch((ControlEvent)aControlData.mEvent)
		{
		case ControlEvent.SET:		
			setTimer(aControlData.mValue);
			break;
		case ControlEvent.KILL:
			Base.kill(this);
			break;
		case ControlEvent.ADDRND:
			// Adds 0.1 plus the event value scaled by Game.fRnd().
			mTimer += 0.1f + Game.fRnd() * aControlData.mValue;
			break;
		case ControlEvent.ADD:
			mTimer += aControlData.mValue;
			break;	
		case ControlEvent.X:
			// Stores the value divided by 60, so 120 becomes 2.
			setTimer(aControlData.mValue / 60f);
			break;			
		}
	}
	//-------------------------------------------------------------------------------

	public override void execute ()
	{

		// Only a positive timer counts down, so one set to zero or below never fires. After firing
		// it stays at or below zero, so TRIGGER goes out once per setting; 0.05 minus a DT of 0.1
		// gives -0.05 and fires.
		if (mTimer > 0.0f)
		{
			mTimer -= Game.DT;			
			if (mTimer <= 0.0f) {
				setEvent(ControlEvent.TRIGGER);
				sendEvent(getControlData());
			}
		}
		
	}
	//-------------------------------------------------------------------------------

	private void setTimer(float aTime)
	{
		mTimer = aTime;
	}
}
