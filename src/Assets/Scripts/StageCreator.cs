/*
 * Keeps a static registry of stage builders: each StageCreator adds itself to mRoot when
 * constructed, and registration order fixes stage indices and what getNextLevel returns. init
 * loads the stage texts of every pack from Resources into StageBank. Name lookups scan mRoot, and
 * createStage(string) falls back to StageBank when no builder matches. The base getters give a
 * null name, Easy difficulty and a default hint.
 */
using System.Collections.Generic;
using UnityEngine;

public static class LevelDifficulty {
	public static readonly int Easy = 0, Normal = 1, Hard = 2, Nightmare = 3;
}

public class StageCreator {
	protected const float PI = Game.PI, PIh = PI * 0.5f, PIx2 = PI * 2f;
	protected enum Button { Button10 = 10, Button11, Button12, Button13, Button14, Button15, Button16, Button17, Button18, Button19, Button20, Button21, Button22, Button23, Button24, Button25, Button26, Button27 }
	private static List<StageCreator> mRoot = new List<StageCreator>();

	public StageCreator() {
		mRoot.Add(this);
	}

	public static void init() {
		LoadStages();
	}

	private static void LoadStages() {
		// Each pack's stage names map to TextAssets under the stages/ resource folder, whose name
		// and text go to StageBank.
		int lNum = Game.mGame.mPackMan.GetPackCount();

		for (int i = 0; i < lNum; i++) {
			string[] lStages = Game.mGame.mPackMan.GetStages(i);

			for (int s = 0; s < lStages.Length; s++) {
				TextAsset lStage = Resources.Load("stages/" + lStages[s]) as TextAsset;

				StageBank.AddStage(lStage.name, lStage.text);
			}
		}
	}

	/// <summary>
	/// Only empties the registry; this method does not touch StageBank.
	/// </summary>
	public static void cleanup() {
		mRoot.Clear();
	}
	
	public static int getStageCount() {
		return mRoot.Count;
	}
	
	/// <summary>
	/// An index outside 0 to getStageCount()−1 throws from the list indexer; returns the internal
	/// and display names joined by " &gt;&gt;&gt; ".
	/// </summary>
	public static string createStage(int aNdx) {
		mRoot[aNdx].createStage();
		return mRoot[aNdx].getName() + " >>> " + mRoot[aNdx].getDispName();
	}
	
	public static void createStage(string aName) {
		for(int i = 0; i < mRoot.Count; i++) {
			if(aName.Equals(mRoot[i].getName())) {
				Debug.Log("CreateStage (constructor): " + aName);
				mRoot[i].createStage();
				return;
			}
		}
		
		StageBank.StartStage(aName);
	}
	
	/// <summary>
	/// Returns the name registered right after aName, or null when aName is last or unknown; with
	/// duplicate names, the first match that is not last wins.
	/// </summary>
	public static string getNextLevel(string aName) {
		for(int i = 0; i < mRoot.Count; i++) {
			if(aName.Equals(mRoot[i].getName()) && i < mRoot.Count - 1) {
				return mRoot[i + 1].getName();	
			}
		}
		return null;
	}
	
	public static List<string> GetStageNames() {
		List<string> lRet = new List<string>();

		for(int i = 0; i < mRoot.Count; i++) {
			lRet.Add(mRoot[i].getName());
		}

		return lRet;
	}
	
	public static List<string> GetStageDispNames() {
		List<string> lRet = new List<string>();
		
		for(int i = 0; i < mRoot.Count; i++) {
			lRet.Add(mRoot[i].getDispName());
		}
		
		return lRet;
	}
	
	public static List<string> GetStageHints() {
		List<string> lRet = new List<string>();
		
		for(int i = 0; i < mRoot.Count; i++) {
			lRet.Add(mRoot[i].getHint());
		}
		
		return lRet;
	}
	
	/// <summary>
	/// An unmatched name gives an empty string, as in GetDispName.
	/// </summary>
	public static string GetHint(string aName) {
		for(int i = 0; i < mRoot.Count; i++) {
			if(aName.Equals(mRoot[i].getName())) {
				return mRoot[i].getHint();
			}
		}
		
		return string.Empty;
	}
	
	public static string GetDispName(string aName) {
		for(int i = 0; i < mRoot.Count; i++) {
			if(aName.Equals(mRoot[i].getName())) {
				return mRoot[i].getDispName();
			}
		}

		return string.Empty;
	}
	
	/// <summary>
	/// An unknown name reports 0, the same value as LevelDifficulty.Easy.
	/// </summary>
	public static int GetDifficulty(string aName) {
		for(int i = 0; i < mRoot.Count; i++) {
			if(aName.Equals(mRoot[i].getName())) {
				return mRoot[i].getDifficulty();
			}
		}

		return 0;
	}
	
	public virtual void createStage() {
		
	}
	
	public virtual string getName() {
		return null;
	}
	
	public virtual string getDispName() {
		return getName();
	}
	
	public virtual int getDifficulty() {
		return LevelDifficulty.Easy;
	}
	
	public virtual string getHint() {
		return "You can do it!";
	}
}
