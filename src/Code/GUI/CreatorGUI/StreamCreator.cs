using UnityEngine;
using System;
using System.IO; 


public class StreamCreator {


	private static StreamCreator mInstance = null;

	private StreamWriter mWriter;

	private int          mSeed;


	public StreamCreator() {

	}



	private static void CheckInstance() {
		if (mInstance == null) {
			mInstance = new StreamCreator();
		}
	}



	//-------------------------
	// Public (static) methods
	//-------------------------
	public static void OpenCreatorStream(StageCreator aCreator) {
	}
	
	public static void CloseCreatorStream() {
	}


	private static bool IsStreamOpen() {
		if ((mInstance != null) && (mInstance.mWriter != null)) {
			return true;
		} else {
			return false;
		}
	}
	
	private static string ReplaceComas(string aLine) {
		return aLine.Replace(',', '^');
	}

	private static void AddGeneralData (StageCreator aCreator) {
	}

	public static void AddFinalButton(                  ushort          aId,
															ExecuteLayer    aExecuteLayer,
	                                                        RenderLayer     aRenderLayer,
	                                                        VectF           aPos ) {
	}
	
	public static void AddStageTimer(                    ushort          aId,
															ExecuteLayer    aExecuteLayer,
	                                                         RenderLayer     aRenderLayer     ) {
	}
	
	public static void AddStageCounter(                  ushort          aId,
															 ExecuteLayer    aExecuteLayer,
	                                                         RenderLayer     aRenderLayer     ) {
	}

	public static void AddRuleTableL (int aNum, int[] aTable) {
	}
	
	public static void AddBlade(                          int             aUnicId,
															BladeType       aType,
	                                                        BladeDesc       aDesc ) {
	}

}
