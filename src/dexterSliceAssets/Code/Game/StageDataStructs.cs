/*
 * Parses checksummed stage text files into StageInfo records and later places a stored stage into
 * the game. AddStage checks the checksum, splits the text into lines and comma-separated fields,
 * and fills the small data classes according to each line's tag; a RouteTable line gives the
 * number of untagged six-integer rows that follow it. Parsed stages are stored by name in a
 * Hashtable owned by the single StageBank. The static methods reach that bank through mInstance,
 * so a StageBank must be constructed before any of them is called. DoStartStage then passes the
 * stored route table, buttons, timers, counters and blades to the objects that run them.
 */
using System;
using System.IO;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;






/// <summary>
/// Record for one StageCounter line. Its id shares one id space with the other element types, which
/// StageInfo.CheckIDs checks.
/// </summary>
public class StageCounterData {
	
	public ushort          mId;
	public ExecuteLayer    mExecuteLayer;
	public RenderLayer     mRenderLayer;
	
	
	public StageCounterData(ushort  aId, ExecuteLayer aExecuteLayer, RenderLayer aRenderLayer) {
		mId            = aId           ;
		mExecuteLayer  = aExecuteLayer ;
		mRenderLayer   = aRenderLayer  ;
	}
}

/// <summary>
/// Record for one StageTimer line, with the same fields as StageCounterData.
/// </summary>
public class StageTimerData {
	
	public ushort          mId;
	public ExecuteLayer    mExecuteLayer;
	public RenderLayer     mRenderLayer;
	
	
	public StageTimerData(ushort  aId, ExecuteLayer aExecuteLayer, RenderLayer aRenderLayer) {
		mId             = aId;
		mExecuteLayer   = aExecuteLayer;
		mRenderLayer    = aRenderLayer;
	}
}

public class FinalButtonData {
	
	public ushort          mId;
	public ExecuteLayer    mExecuteLayer;
	public RenderLayer     mRenderLayer;
	public VectF           mPosition;
	
	
	public FinalButtonData(ushort aId, ExecuteLayer aExecuteLayer, RenderLayer aRenderLayer, VectF aPosition) {
		mId             = aId;
		mExecuteLayer   = aExecuteLayer;
		mRenderLayer    = aRenderLayer;
		// Builds its own VectF from the coordinates instead of keeping aPosition itself.
		mPosition       = new VectF(aPosition.mX, aPosition.mY);
	}
}



/// <summary>
/// One parsed stage. A field keeps its constructor default when the file has no matching line.
/// </summary>
public class StageInfo {

	public string          mDispName;
	public int             mDifficulty;
	public string          mHint;



	/// <summary>
	/// Flat route table with six ints per row. It stays null unless a RouteTable line with a
	/// positive count and all of its rows was read.
	/// </summary>
	public int[]                           mRouteTabLe    =null;
	public List<FinalButtonData>           mFinalButtonData;
	public List<StageTimerData>            mStageTimerData;
	public List<StageCounterData>          mStageCounterData;
	public List<BladeData>                 mBladeData;



	//-------------
	// constructor
	//-------------
	public StageInfo () {
		mDispName           = "UnInicialized";
		mDifficulty			= 0;
		mHint               = "UnInicialized";

		mRouteTabLe          = null;
		mFinalButtonData     = new List<FinalButtonData>()  ;
		mStageTimerData      = new List<StageTimerData>()   ;
		mStageCounterData    = new List<StageCounterData>() ; 
		mBladeData           = new List<BladeData>()        ;

	}


	/// <summary>
	/// Ids must be unique across all four lists taken together; for example a timer and a blade
	/// both using id 3 is reported. Duplicates are only logged; nothing is removed or returned.
	/// </summary>
	public void CheckIDs() {
		List<ushort> allId = new List<ushort>();
		for (int i = 0; i < mFinalButtonData.Count; i++) {
			if (IsInList(ref allId, mFinalButtonData[i].mId)) {
				Debug.LogError("Duplicated ID (FinalButton) Level: "+mDispName+"   id: "+mFinalButtonData[i].mId);
			}
			allId.Add(mFinalButtonData[i].mId);
		}
		for (int i = 0; i < mStageTimerData.Count; i++) {
			if (IsInList(ref allId, mStageTimerData[i].mId)) {
				Debug.LogError("Duplicated ID (StageTimer) Level: "+mDispName+"   id: "+mStageTimerData[i].mId);
			}
			allId.Add(mStageTimerData[i].mId);
		}	
		for (int i = 0; i < mStageCounterData.Count; i++) {
			if (IsInList(ref allId, mStageCounterData[i].mId)) {
				Debug.LogError("Duplicated ID (StageCounter) Level: "+mDispName+"   id: "+mStageCounterData[i].mId);
			}
			allId.Add(mStageCounterData[i].mId);
		}	
		for (int i = 0; i < mBladeData.Count; i++) {
			if (IsInList(ref allId, mBladeData[i].mId)) {
				Debug.LogError("Duplicated ID (Blade) Level: "+mDispName+"   id: "+mBladeData[i].mId);
			}
			allId.Add(mBladeData[i].mId);
		}	
	}

	/// <summary>
	/// Linear search, so CheckIDs takes quadratic time in the total number of elements.
	/// </summary>
	private bool IsInList(ref List<ushort> aAllId, ushort aId) {
		for (int i = 0; i < aAllId.Count; i++) {
			if (aAllId[i] == aId) {
				return true;
			}
		}
		return false;
	}



}



public class StageBank {


	/// <summary>
	/// Set by the constructor; constructing a second StageBank replaces the first one along with
	/// every stored stage.
	/// </summary>
	private static StageBank mInstance;

	private Hashtable  mStages;

	//-------------
	// constructor
	//-------------
	public StageBank() {
		mInstance = this;
		mInstance.Init();
	}

	private void Init() {
		mStages = new Hashtable();
	}

	
	//-----------------
	// Public Interface
	//-----------------


	//--------------------------------
	public static bool AddStageFile(string aFileName) {
		// ".txt" is added to the name for reading, but the stage is stored under aFileName without
		// the extension.
		StreamReader sr = File.OpenText(aFileName+".txt");
		if (sr == null) {
			Debug.LogError("AddStageFile Error, no file: "+aFileName);
			return false;
		}
		string content = sr.ReadToEnd();

		// Text shorter than 8 characters is rejected as empty before any checksum work.
		if ((content == null) || (content.Length < 8)) {
			Debug.LogError("AddStageFile Error, empty file: "+aFileName);
			return false;
		}
		AddStage(aFileName, content);
		return true;
	}

	public static bool AddStage(string aName, string aStageString) {
		// A name that is already stored counts as success without parsing again, so the first
		// loaded version is kept.
		if (mInstance.mStages.ContainsKey(aName)) {
			return true; 
		}
		// The checksum is tested first: text edited by hand without a new final line is rejected
		// before parsing.
		if (!CheckCRC(aStageString)) {
			Debug.LogError ("AddStage Error, CRC: "+aStageString);
			return false;
		}

		// Lines are split on '\n' only. With Windows line endings each line keeps a trailing '\r',
		// which int.Parse and float.Parse accept as trailing whitespace.
		string[] lines = aStageString.Split("\n"[0]);
		int      tLen  = -1;
		int      pos   = 0;
		int[]    tab   = null;
		StageInfo si = new StageInfo();

		// The last two elements are the checksum line and the empty text after the final newline,
		// so they are not parsed. A line whose tag matches no branch is ignored.
		for (int i = 0; i < lines.Length-2; i++) {
			string[] strs = lines[i].Split(","[0]);
			// Any line with fewer than two fields, such as a blank line, aborts the whole stage.
			if (strs.Length < 2) {
				Debug.LogError("AddStage Parse Error: "+i+".>>>"+lines[i]);
				return false;;
			}
			// HighPriority If
			if (tLen > 0) { //must be first   If (RuleTabLe
				if (strs.Length != 6) {
					Debug.LogError("AddStage parameter Parse Error: "+i+".>>>"+lines[i]+"        WL:"+strs.Length);
					return false;;
				}
				for (int j = 0; j < 6; j++) {
					tab[pos * 6 +j] = int.Parse(strs[j]);
				}
				pos++;
				tLen--;
				if (tLen <= 0) {
					si.mRouteTabLe = tab;
					tLen = -1;
				}
			} else if (strs[0]=="Name") {
				// StreamCreator wrote '^' in place of each comma; this turns it back.
				si.mDispName = strs[1].Replace('^', ',');
			} else if (strs[0]=="Hint") {
				si.mHint   = strs[1].Replace('^', ',');
			} else if (strs[0]=="Difficulty") {
				si.mDifficulty   = int.Parse(strs[1]);
			} else if (strs[0]=="FinalButton") {
				if (strs.Length != 6) {
					Debug.LogError("AddStage parameter Parse Error: "+i+".>>>"+lines[i]+"        WL:"+strs.Length);
					return false;;
				}
				si.mFinalButtonData.Add(new FinalButtonData( 
				                                            (ushort)       int.Parse(strs[1]),
				                                            (ExecuteLayer) int.Parse(strs[2]),
				                                            (RenderLayer)  int.Parse(strs[3]),
				                                            new VectF(     float.Parse(strs[4], CultureInfo.InvariantCulture), float.Parse(strs[5], CultureInfo.InvariantCulture))
				                                            ));
			} else if (strs[0]=="RouteTable") {
				// A count of 0 allocates an empty table that is never stored, so mRouteTabLe stays
				// null.
				tLen = int.Parse(strs[1]);
				tab = new int[tLen * 6];
				pos = 0;
			} else if (strs[0]=="StageTimer") {
				if (strs.Length != 4) {
					Debug.LogError("AddStage parameter Parse Error: "+i+".>>>"+lines[i]+"        WL:"+strs.Length);
					return false;;
				}
				si.mStageTimerData.Add(new StageTimerData(
				                                          (ushort)          int.Parse(strs[1]),
				                                          (ExecuteLayer)    int.Parse(strs[2]),
				                                          (RenderLayer)     int.Parse(strs[3])
				                                          ));
			} else if (strs[0]=="StageCounter") {
				if (strs.Length != 4) {
					Debug.LogError("AddStage parameter Parse Error: "+i+".>>>"+lines[i]+"        WL:"+strs.Length);
					return false;;
				}
				si.mStageCounterData.Add(new StageCounterData(
				                                              (ushort)           int.Parse(strs[1]),
				                                              (ExecuteLayer)     int.Parse(strs[2]),
				                                              (RenderLayer)      int.Parse(strs[3])
				                                              ));
			} else if (strs[0]=="Blade") {
				// Indexes 1 to 18 follow the order in which StreamCreator.AddBlade writes the
				// fields; index 0 is the tag.
				if (strs.Length != 19) {
					Debug.LogError("AddStage parameter Parse Error: "+i+".>>>"+lines[i]+"        WL:"+strs.Length);
					return false;;
				}
				BladeDesc bd = new BladeDesc();
				bd.mScale                   = float.Parse(strs[3], CultureInfo.InvariantCulture)                    ;
				bd.mPos0                    = new VectF (0.0f,   0.0f)                ;
				bd.mPos0.mX                 = float.Parse(strs[4], CultureInfo.InvariantCulture)                    ;
				bd.mPos0.mY                 = float.Parse(strs[5], CultureInfo.InvariantCulture)                    ;
				bd.mPos1                    = new VectF (0.0f,   0.0f)                ;
				bd.mPos1.mX                 = float.Parse(strs[6], CultureInfo.InvariantCulture)                    ;
				bd.mPos1.mY                 = float.Parse(strs[7], CultureInfo.InvariantCulture)                    ;
				bd.mRot0                    = float.Parse(strs[8], CultureInfo.InvariantCulture)                    ;
				bd.mRot1                    = float.Parse(strs[9], CultureInfo.InvariantCulture)                    ;
				bd.mLayer                   = (RenderLayer)  int.Parse(strs[10])      ;
				bd.mLockTime                = float.Parse(strs[11], CultureInfo.InvariantCulture)                   ;
				bd.mMoveBackTime            = float.Parse(strs[12], CultureInfo.InvariantCulture)                   ;
				// A flag is true for any positive integer.
				bd.mFlip                    = (int.Parse(strs[13]) > 0)?(true):(false);
				bd.mSilent                  = (int.Parse(strs[14]) > 0)?(true):(false);
				bd.mAuto                    = (int.Parse(strs[15]) > 0)?(true):(false);
				bd.mJustRot                 = float.Parse(strs[16], CultureInfo.InvariantCulture);
				bd.mUntouchable             = (int.Parse(strs[17]) > 0)?(true):(false);
				bd.mLocked                  = float.Parse(strs[18], CultureInfo.InvariantCulture);
				si.mBladeData.Add(new BladeData(
				                                (ushort)          int.Parse(strs[1]),
				                                (BladeType)       int.Parse(strs[2]),
				                                bd          
				                                ));
			}
		}

		// The stage is added only after every line has parsed, so a failure never leaves a partial
		// entry.
		mInstance.mStages.Add(aName, si);
		return true;
	}


	public static bool StartStage(string aName) {
		return mInstance.DoStartStage(aName); 
	}

	//-------------------------
	// Private Implementations
	//-------------------------
	private bool DoStartStage(string aName) {
		Debug.Log (" Bank StartStage >>>  {"+aName+"}");
		// For an unknown name, only a warning is logged.
		if (mStages.ContainsKey(aName)) {
			StageInfo si = mStages[aName] as StageInfo ;
			if (si.mRouteTabLe != null) {
				// The row count is the flat length divided by six; for example 12 entries give 2
				// rows.
				RouteManager.mRouteManager.loadRuleTableL(si.mRouteTabLe.Length/6, si.mRouteTabLe);
			}
			for (int i = 0; i < si.mFinalButtonData.Count; i++) {
				// Each element is created from its stored id, layers and, for buttons, position;
				// the new objects are not kept here.
				new FinalButton(
					si.mFinalButtonData[i].mId, 
					si.mFinalButtonData[i].mExecuteLayer,
					si.mFinalButtonData[i].mRenderLayer,
					si.mFinalButtonData[i].mPosition 
					);
			}
			for (int i = 0; i < si.mStageTimerData.Count; i++) {
				new StageTimer(
					si.mStageTimerData[i].mId,
					si.mStageTimerData[i].mExecuteLayer,
					si.mStageTimerData[i].mRenderLayer
					);
			}
			for (int i = 0; i < si.mStageCounterData.Count; i++) {
				new StageCounter(
					si.mStageCounterData[i].mId, 
					si.mStageCounterData[i].mExecuteLayer,
					si.mStageCounterData[i].mRenderLayer
					);
			}
			for (int i = 0; i < si.mBladeData.Count; i++) {
				// The blade receives a new BladeDesc built from the stored one, not the stored
				// instance itself.
				BladeGame.mBladeGame.createBlade(si.mBladeData[i].mId, si.mBladeData[i].mBladeType, new BladeDesc(si.mBladeData[i].mBladeDesc));
			}
		} else {
			Debug.LogWarning("NOT Found!");
		}
		return false; 
	}

	public static bool IsStage(string aName) {
		if (mInstance.mStages.ContainsKey(aName)) {
			return true; 
		}
		return false; 
	}


	/// <summary>
	/// Recomputes the checksum from StreamCreator's start value over every line except the last two
	/// and compares it with the integer on the second-to-last line. Example:
	/// "Name,A\nHint,B\nDifficulty,1\n123\n" splits into five parts; the first three are folded in
	/// and 123 is the expected value.
	/// </summary>
	public static bool CheckCRC(string aContent) {
		string[] lines  = aContent.Split("\n"[0]);
		int      crc    = 2091904060;

		for (int i = 0; i < lines.Length-2; i++) {
			char[] chars    = lines[i].ToCharArray();
			// A final control character, such as the '\r' of a CRLF line ending, is left out,
			// because StreamCreator computed the checksum over the text without it.
			if (chars[chars.Length-1] < ' ') { //weird windows stuff!
				crc             = CRC.GetCRC(crc, chars, 0, chars.Length-1);
			} else {
				crc             = CRC.GetCRC(crc, chars, 0, chars.Length);
			}
		}
		int k;
		// If the checksum line cannot be parsed, k stays 0.
		int.TryParse(lines[lines.Length-2], out k);
		return (crc == k);
	}

	/// <summary>
	/// Copies out the three display fields. Returns false and leaves the ref arguments unchanged
	/// when there is no bank or the name is unknown.
	/// </summary>
	public static bool GetStageInfo(string aStage, ref string aDispName, ref string aHint, ref int aDifficulty) {
		if ((mInstance != null) && mInstance.mStages.ContainsKey(aStage)) {
			StageInfo si = mInstance.mStages[aStage] as StageInfo;
			aDispName    = si.mDispName;
			aHint        = si.mHint;
			aDifficulty  = si.mDifficulty;
			return true;
		} else {
			return false;
		}
	}


}
