/*
 * Keeps every constructed Base in one static list and drives the objects from outside in passes.
 * executeLayers calls execute by execute layer, renderLayers calls render by render layer, and
 * RecordBase and ReplayBase move StateRecord data between objects and Game.mGame.mGameRecorder,
 * matched by id. Each object holds one ControlData with its id, current event and value. sendEvent
 * hands that data to RouteManager, which delivers it to the receivers' receiveEvent overrides.
 * Subclasses override execute, render, receiveEvent, Record and Replay; the base versions do
 * nothing or return null.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Carries one routed event: mId names an object, mEvent holds a ControlEvent value stored as
/// ushort, and mValue is the event's argument.
/// </summary>
public class ControlData
{
public ushort	mId;
public ushort			mEvent;
public float			mValue;

public ControlData()
	{
		mId = 0;
		mEvent = 0;
		mValue = 0;
	}
}

//------------------------------------------------------

public class Base
{
	/// <summary>
	/// sendEvent passes this same object rather than a copy, so any reference held elsewhere sees
	/// later setEvent and setValue changes.
	/// </summary>
	public 	ControlData		mControlData;
	
	private ExecuteLayer	mExecuteLayer;
	private RenderLayer		mRenderLayer;
	/// <summary>
	/// Registry of all live objects in construction order; within each execute or render layer,
	/// objects are called in this order.
	/// </summary>
	private static List<Base> mRoot = new List<Base>();
	
	//-------------------------------------------------------------------------------

	public Base(ushort aId, ExecuteLayer aExecuteLayer, RenderLayer aRenderLayer)
	{
		add();
		
		// setUId must run before setEvent and getUId because it creates mControlData. Registering
		// with RouteManager only binds this object to rows already loaded, so a rule table loaded
		// afterwards does not know it.
		setUId(aId);
		setEvent(ControlEvent.NOP);
		
		if (RouteManager.mRouteManager != null)
			RouteManager.mRouteManager.registerControlObject(getUId(),this);
			
		mExecuteLayer = aExecuteLayer;
		mRenderLayer  = aRenderLayer;
	}
	//-------------------------------------------------------------------------------

	public void sendEvent(ControlData aControlData)
	{
		if (RouteManager.mRouteManager != null)
			RouteManager.mRouteManager.processEvent(aControlData);
	}
	
	//-------------------------------------------------------------------------------

	public virtual void receiveEvent(ControlData aControlData)
	{
	}
	//-------------------------------------------------------------------------------

	public void setUId(ushort aId)
	{
		// Replaces the whole ControlData, so the event and value also reset to 0.
		mControlData = new ControlData();
		mControlData.mId = aId;
	}
	//-------------------------------------------------------------------------------

	public ushort getUId()
	{
		return mControlData.mId;
	}
	//-------------------------------------------------------------------------------

	public void setEvent(ControlEvent aEvent)
	{
		mControlData.mEvent = (ushort)aEvent;
	}
	//-------------------------------------------------------------------------------

	public void setValue(float aValue)
	{
		mControlData.mValue = aValue;
	}
	//-------------------------------------------------------------------------------

	public ControlData getControlData()
	{
		return mControlData;
	}
	
	//-------------------------------------------------------------------------------

	private void add()
	{
		mRoot.Add(this);
	}
	//-------------------------------------------------------------------------------

	private void remove()
	{
	}
	//-------------------------------------------------------------------------------

	protected List<Base> GetRoot()
	{
		return mRoot;
	}
	//-------------------------------------------------------------------------------

	public static void executeLayers()
	{
		// Runs execute layers 0, 1 and 2 in that order. Count is read on every step, so an object
		// added during a pass is still visited if its layer matches.
		for (int l=0;l<3;++l)
		{	
			for (int i=0;i<mRoot.Count;++i)
			{				
				if (mRoot[i].mExecuteLayer == (ExecuteLayer)l)
					mRoot[i].execute();
			}
		}
	}
	//-------------------------------------------------------------------------------

	public virtual void execute ()
	{
	}
	//-------------------------------------------------------------------------------

	public static void renderLayers(RenderLayer aMaxLayer)
	{
		// aMaxLayer is exclusive: layers 0 up to aMaxLayer minus one are rendered, lowest first.
		for (int l=0;l<(int)aMaxLayer;++l)
		{		
			foreach(Base ptr in mRoot)
			{	
				if (ptr.mRenderLayer == (RenderLayer)l)
					ptr.render();
		
			}
		}
	}
	//-------------------------------------------------------------------------------

	public virtual void render ()
	{
	}
	//-------------------------------------------------------------------------------

	public static bool isActiveLayer(RenderLayer aRenderLayer)
	{
	
		foreach(Base ptr in mRoot)
		{	
			// True as soon as one registered object uses this render layer.
			if (ptr.mRenderLayer == aRenderLayer)
				return true;
		}
		
		return false;
	}
	//-------------------------------------------------------------------------------

	public static void RecordBase()
	{
		foreach(Base ptr in mRoot)
		{
			StateRecord StateRec = ptr.Record();
			
			// Objects whose Record returns null add nothing to the recording.
			if (StateRec != null)
				Game.mGame.mGameRecorder.RecordState(StateRec);
		}
	}
	
	//-------------------------------------------------------------------------------

	public virtual StateRecord Record()
	{
		return null;
	}
	//-------------------------------------------------------------------------------

	public static void ReplayBase(StateRecord aStateRecord)
	{
		foreach(Base ptr in mRoot)
		{
			
			// Only the first object with the record's id replays it.
			if (ptr.getUId() == aStateRecord.mUID)
			{
				ptr.Replay(aStateRecord);
				break;
			}
		}	
	
	}
	//-------------------------------------------------------------------------------

	public virtual void Replay(StateRecord aStateRecord)
	{
	}
	//-------------------------------------------------------------------------------

	public static void cleanup()
	{
		// Empties the registry only; receivers bound in RouteManager stay as they are.
		for (int i=mRoot.Count-1;i>=0;i--)
		{			
			mRoot.Remove(mRoot[i]);				
		}		
	}
	//-------------------------------------------------------------------------------

	public static Base getObject(ushort aId)
	{
		
		foreach(Base ptr in mRoot)
		{			
			// Returns the first object with this id, or null; any later object sharing the id is
			// never found.
			if (ptr.mControlData.mId == aId)
				return ptr;
					
		}
		
		return null;
	}
	//-------------------------------------------------------------------------------

	public static void kill (Base aPtr)
	{
		foreach (Base ptr in mRoot)
		{
			// Removes the object from the registry only. Returning right after Remove stops the
			// foreach from going on over the changed list.
			if (ptr == aPtr)
			{
				mRoot.Remove(ptr);
				return;
			}			
		}
	}	
}
