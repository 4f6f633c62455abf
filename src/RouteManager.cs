/*
 * Routes events between Base objects through a rule table. Each row maps an input (sender id,
 * event, value) to an output ControlData and a receiver. The receiver is bound when a Base whose
 * id equals the output id is constructed or registered. processEvent dispatches at once, except
 * for INIT events, which wait in a queue until processInitEvents. The table must be loaded before
 * the objects it targets are created, because loadRuleTableL starts every row with no receiver.
 */
using UnityEngine;

internal class RouteRow
{
	public ControlData	mIn		= new ControlData();
	public ControlData	mOut	= new ControlData();
	public Base			mReceiver;
}

public class RouteManager
{
		
	/// <summary>
	/// The most recently constructed instance; Base reaches the router only through this field.
	/// </summary>
	public static RouteManager 	mRouteManager = null;
	
	/// <summary>
	/// INIT events beyond 20 queued ones are dropped.
	/// </summary>
	private const int 			MAX_INIT_EVENT = 20;
	
	private int 				mRouteTableLenght;
	private RouteRow[] 			mRouteTable;
	private int 				mActInitControlData;
	private ControlData[] 		mInitControlData;
	/// <summary>
	/// Input side of the row being delivered, which receivers can read through getSender during
	/// receiveEvent; null at other times.
	/// </summary>
	private ControlData 		mSender;
	//-------------------------------------------------------------------------------

	public RouteManager()
	{
		mInitControlData = new ControlData[MAX_INIT_EVENT];
		
		mRouteManager = this;
		mRouteTableLenght = 0;
		mRouteTable = null;
		mActInitControlData = 0;
	}	
	//-------------------------------------------------------------------------------

	public void loadRuleTableL (int aNum, int[] aTable)
	{
		StreamCreator.AddRuleTableL(aNum, aTable);

		// aTable holds six ints per row: input id, event and value, then output id, event and
		// value. It needs at least aNum × 6 entries, and the values become floats.
		int i=0;
				
		mRouteTableLenght = aNum;
		mRouteTable = new RouteRow[mRouteTableLenght];
		
		for (int j=0;j<mRouteTableLenght;++j)
		{
			mRouteTable[j] = new RouteRow();
			mRouteTable[j].mIn.mId 		= (ushort)aTable[i++];
			mRouteTable[j].mIn.mEvent 	= (ushort)aTable[i++];
			mRouteTable[j].mIn.mValue 	= aTable[i++];
			
			mRouteTable[j].mOut.mId 	= (ushort)aTable[i++];			
			mRouteTable[j].mOut.mEvent 	= (ushort)aTable[i++];
			mRouteTable[j].mOut.mValue 	= aTable[i++];			

			mRouteTable[j].mReceiver	= null;
		}
	}	
	//-------------------------------------------------------------------------------
	
	public void removeRuleTableL ()
	{
		mRouteTableLenght = 0;
		mRouteTable = null;
		mActInitControlData = 0;
	}	
	//-------------------------------------------------------------------------------

	public void registerControlObject(ushort aId, Base aObject)
	{
		// Every row whose output id matches gets this object, replacing any receiver bound
		// earlier.
		for (int i=0;i<mRouteTableLenght;++i)
		{
			if (mRouteTable[i].mOut.mId == aId)
			{
				mRouteTable[i].mReceiver = aObject;
			}			
		}
	}	
	//-------------------------------------------------------------------------------

	public void unRegisterControlObject(ushort aId)
	{
		for (int i=0;i<mRouteTableLenght;++i)
		{
			if (mRouteTable[i].mOut.mId == aId)
			{
				mRouteTable[i].mReceiver = null;
			}		
		}
	}	
	//-------------------------------------------------------------------------------

	public void processEvent(ControlData aControlData)
	{
		if (aControlData.mEvent == (ushort)ControlEvent.INIT)
		{
			if (mActInitControlData < MAX_INIT_EVENT)
			{
				// Stores the reference, not a copy, so the queued event shows the sender's
				// ControlData as it stands when processInitEvents runs.
				mInitControlData[mActInitControlData] = aControlData;
				mActInitControlData++;
			}
			return;		
		}

		doProcessEvent(aControlData);
	}
	//-------------------------------------------------------------------------------

	private void doProcessEvent(ControlData aControlData)
	{
		int i = 0;
		
		if (mRouteTableLenght <=0)
			return;
		
		// Finds the first row with the sender's id, then handles only the consecutive rows with
		// that id, so rows must be grouped by input id. With ids 5, 5, 7, 5, an event from 5
		// reaches rows 0 and 1 only.
		while (mRouteTable[i].mIn.mId != aControlData.mId)
		{
			if (++i >= mRouteTableLenght)
				return;
		}	
		
		while (mRouteTable[i].mIn.mId == aControlData.mId)
		{
			if (mRouteTable[i].mIn.mEvent == aControlData.mEvent &&
				mRouteTable[i].mReceiver != null)
			{
				mSender = mRouteTable[i].mIn;
				
				// CHANGEDTO rows fire only when the new value exactly equals the row's input
				// value; other events ignore the value.
				if(aControlData.mEvent == (ushort)ControlEvent.CHANGEDTO)
				{
					if (mRouteTable[i].mIn.mValue == aControlData.mValue)
						mRouteTable[i].mReceiver.receiveEvent(mRouteTable[i].mOut);
				}
				else
					mRouteTable[i].mReceiver.receiveEvent(mRouteTable[i].mOut);
				
				mSender = null;
			}

			if (++i >= mRouteTableLenght)
				return;
		}		
		
	}
	//-------------------------------------------------------------------------------

	public void processInitEvents()
	{
		// Dispatches queued INIT events in arrival order, then empties the queue.
		for (int i=0;i<mActInitControlData;++i)
			doProcessEvent(mInitControlData[i]);
		
		mActInitControlData = 0;
	}	
	//-------------------------------------------------------------------------------

	public ControlData getSender()
	{
		return mSender;
	}	
	
}
