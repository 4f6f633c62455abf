/*
 * Holds one blade's id, type and description as parsed from a stage file by StageBank.AddStage.
 */
using UnityEngine;

public class BladeData {
	
	public ushort          mId;
	public BladeType       mBladeType;
	public BladeDesc       mBladeDesc;
	
	
	public BladeData(ushort aId, BladeType aBladeType, BladeDesc aBladeDesc) {
		mId         = aId;
		mBladeType  = aBladeType;
		mBladeDesc  = aBladeDesc;
		
	}
	
}
