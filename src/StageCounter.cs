/*
 * Keeps an integer counter that routed events can set, add to, step up or down, or add another
 * counter's value to. After each change it sends CHANGEDTO with the new value through
 * RouteManager, and a DECREASE that reaches zero also sends TRIGGER.
 */
using UnityEngine;

public class StageCounter: Base
{
	private int	mCounter;
	private bool mForceReset;

private static   int                      mExchangeValue;

	
	//-------------------------------------------------------------------------------

	public StageCounter (ushort aId, ExecuteLayer aExecuteLayer, RenderLayer aRenderLayer) :
			base(aId, aExecuteLayer, aRenderLayer)
	{
		StreamCreator.AddStageCounter(aId, aExecuteLayer, aRenderLayer);
		mCounter=0;
		mForceReset = false;
		
	}
	//-------------------------------------------------------------------------------

	public override void receiveEvent(ControlData aControlData)
	{
		// Event values are rounded with Mathf.Round before they are used as counts.
		switch((ControlEvent)aControlData.mEvent)
		{
		case ControlEvent.SET:		
			setCounter((int)Mathf.Round(aControlData.mValue));
			setEvent(ControlEvent.CHANGEDTO);
			setValue(mCounter);
			sendEvent(getControlData());
			break;
		case ControlEvent.KILL:
			Base.kill(this);
			break;
		case ControlEvent.ADD:
			mCounter+=(int)Mathf.Round(aControlData.mValue);
			setEvent(ControlEvent.CHANGEDTO);
			setValue(mCounter);
			sendEvent(getControlData());
			break;	

		case ControlEvent.INCREASE:
			mCounter++;
			setEvent(ControlEvent.CHANGEDTO);
			setValue(mCounter);
			sendEvent(getControlData());
			break;	

		case ControlEvent.DECREASE:
			// At zero DECREASE does nothing, so stepping down never takes the counter below zero.
			if (mCounter != 0)
			{
				setEvent(ControlEvent.CHANGEDTO);
				// CHANGEDTO carries the decremented value before mCounter changes. From 1 it sends
				// CHANGEDTO with 0, then TRIGGER, whose value is still 0.
				setValue(mCounter-1);
				sendEvent(getControlData());
				if(--mCounter == 0) {
					setEvent(ControlEvent.TRIGGER);
					sendEvent(getControlData());
				}
			}

				
			break;	
		
		
		case ControlEvent.ADDCOUNTER:			
			AddCounter((int)Mathf.Round(aControlData.mValue));			

			break;
		}
	}
		
	
	//-------------------------------------------------------------------------------

	private void setCounter(int aValue)
	{
		mCounter = aValue;
	}

     private void AddCounter(int aCID)
	 {
		// The event value is another object's id. The first object with that id ends the search,
		// and nothing happens if that object is not a StageCounter.
		foreach(Base b in GetRoot())
		{   
			if(b.mControlData.mId == aCID)
			{
				StageCounter counter = b as StageCounter;
				if(counter != null)
				{
					 mCounter += counter.mCounter;
					 setEvent(ControlEvent.CHANGEDTO);
					 setValue(mCounter);
					 sendEvent(getControlData());		               		       
                }
				break;
			}
        }
	 }

}
