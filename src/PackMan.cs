/*
 * Builds a table of level packs from the game's pack assets and answers stage lookups over it.
 * Only the pack IDs allowed for the free or the release version are kept. Each pack's levels text
 * is split into lines and stored through AddPack. Lookups return a pack's first or next stage, the
 * pack that holds a stage, or a pack by position.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// One pack entry: its ID, which is also its table key, and its stage names in play order.
/// </summary>
public class PackInfo
{
	public string mId;

	public string[] mStages;

	public PackInfo()
	{
		mId = null;
		mStages = null;
	}
}


public class PackMan
{
	/// <summary>
	/// Maps pack ID strings to PackInfo. As a non-generic Hashtable, it enumerates in hashing
	/// order, not in the order packs were added.
	/// </summary>
	private Hashtable mPacks ;

	public PackMan()
	{
		mPacks = new Hashtable();
		for ( int lPackNdx = 0 ; lPackNdx < Game.mGame.mLevelPacks.Length; lPackNdx++ )
		{
			// Each line of the levels text becomes one stage name. Empty lines, including the one
			// after a trailing newline, stay as empty entries.
			string[] lStages = Game.mGame.mLevelPacks[lPackNdx].levels.Split("\n".ToCharArray());
			foreach ( string s in lStages )
			{
				s.Replace ( "\n", string.Empty );
			}

			
			// The free check comes first, so when both version flags are set only FP and BP are
			// added. With neither flag set, no pack is added.
			if ( MainUI.mIsFreeVersion )
			{
				if ( Game.mGame.mLevelPacks[lPackNdx].ID == "FP" )
				{
					AddPack ( Game.mGame.mLevelPacks[lPackNdx].ID, lStages );
				}
				else if ( Game.mGame.mLevelPacks[lPackNdx].ID == "BP" )
				{
					AddPack ( Game.mGame.mLevelPacks[lPackNdx].ID, lStages );
				}
			}
			else if ( MainUI.mIsReleaseVersion && Game.mGame.mLevelPacks[lPackNdx].ID == "F1" )
			{
				AddPack ( Game.mGame.mLevelPacks[lPackNdx].ID, lStages );
			}
			else if ( MainUI.mIsReleaseVersion && Game.mGame.mLevelPacks[lPackNdx].ID == "F2" )
			{
				AddPack ( Game.mGame.mLevelPacks[lPackNdx].ID, lStages );
			}
			else if ( MainUI.mIsReleaseVersion && Game.mGame.mLevelPacks[lPackNdx].ID == "BP" )
			{
				AddPack ( Game.mGame.mLevelPacks[lPackNdx].ID, lStages );
			}   
			else if ( MainUI.mIsReleaseVersion && Game.mGame.mLevelPacks[lPackNdx].ID == "P7" )
			{
				AddPack ( Game.mGame.mLevelPacks[lPackNdx].ID, lStages );
			}   
            else if ( MainUI.mIsReleaseVersion && Game.mGame.mLevelPacks[lPackNdx].ID == "PS" )
            {
                AddPack ( Game.mGame.mLevelPacks[lPackNdx].ID, lStages );
            }
            else if ( MainUI.mIsReleaseVersion && Game.mGame.mLevelPacks[lPackNdx].ID == "PA" )
            {
                AddPack ( Game.mGame.mLevelPacks[lPackNdx].ID, lStages );
            }
			else if ( MainUI.mIsReleaseVersion && Game.mGame.mLevelPacks[lPackNdx].ID == "TT" )
			{
				AddPack ( Game.mGame.mLevelPacks[lPackNdx].ID, lStages );
			}
            else if ( MainUI.mIsReleaseVersion && Game.mGame.mLevelPacks[lPackNdx].ID == "TF" )
            {
                AddPack ( Game.mGame.mLevelPacks[lPackNdx].ID, lStages );
            }
            else if ( MainUI.mIsReleaseVersion && Game.mGame.mLevelPacks[lPackNdx].ID == "TA" )
            {
                AddPack ( Game.mGame.mLevelPacks[lPackNdx].ID, lStages );
            }
            else if ( MainUI.mIsReleaseVersion && Game.mGame.mLevelPacks[lPackNdx].ID == "TP" )
            {
                AddPack ( Game.mGame.mLevelPacks[lPackNdx].ID, lStages );
            }
			else if ( MainUI.mIsReleaseVersion && Game.mGame.mLevelPacks[lPackNdx].ID == "TB" )
			{
				AddPack ( Game.mGame.mLevelPacks[lPackNdx].ID, lStages );
			}
            else if ( MainUI.mIsReleaseVersion && Game.mGame.mLevelPacks[lPackNdx].ID == "BB" )
            {
                AddPack ( Game.mGame.mLevelPacks[lPackNdx].ID, lStages );
            }
		}
	}


	public void AddPack( string aPackId, string[] aStages )
	{
		// Adding an ID that already exists replaces the old entry, so the last call for an ID
		// wins.
		if ( mPacks.ContainsKey( aPackId ) )
		{
			mPacks.Remove( aPackId );
		}

		PackInfo lPackInfo =  new PackInfo();
		lPackInfo.mId = aPackId;
		lPackInfo.mStages = aStages;
		mPacks.Add( lPackInfo.mId, lPackInfo );
		Debug.Log ( "PackMan Add: " + lPackInfo.mId  + "      L: " + lPackInfo.mStages.Length );
	}

	public void RemovePack( string aPackId )
	{
		if ( mPacks.ContainsKey( aPackId ) )
		{
			mPacks.Remove( aPackId );
		}
	}

	/// <summary>
	/// Walks the entries in Hashtable enumeration order and returns the stages of the aNdx-th one.
	/// It returns null when aNdx is negative or not below GetPackCount().
	/// </summary>
	public string[] GetStages( int aNdx )
	{
		int lNdx = 0;
		foreach (DictionaryEntry lEntr in mPacks)
		{
			if ( lNdx == aNdx )
			{
				PackInfo lPack = lEntr.Value as PackInfo;
				return lPack.mStages;
			}
			lNdx++;
		}

		return null;
	}
	
	public string[] GetStages( string aPackId )
	{
		if ( mPacks.ContainsKey( aPackId ) )
		{
			PackInfo lPackInfo = mPacks[ aPackId ] as PackInfo;
			return lPackInfo.mStages;
		}

		return null;
	}

	public int GetPackCount()
	{
		return mPacks.Count;
	}
	
	/// <summary>
	/// Returns the display name of the first non-DC pack that contains aLevel. P1 to P5 map to
	/// mFreePackNames[0] to [4], and P6 maps to mInDevPackName. A match in any other pack returns
	/// null at once, without searching the remaining packs.
	/// </summary>
	public string GetPackNameForLevel ( string aLevel )
	{
		foreach (DictionaryEntry lEntr in mPacks)
		{
			if((string)lEntr.Key != "DC")
			{
				PackInfo lPack = lEntr.Value as PackInfo ;
				for ( int lNdx = 0; lNdx < lPack.mStages.Length; lNdx++ )
				{
					if ( lPack.mStages[ lNdx ] == aLevel )
					{
						if((string)lEntr.Key == "P1")
						{
							return MainUI.mFreePackNames[0];
						}
						else if((string)lEntr.Key == "P2")
						{
							return MainUI.mFreePackNames[1];
						}
						else if((string)lEntr.Key == "P3")
						{
							return MainUI.mFreePackNames[2];
						}
						else if((string)lEntr.Key == "P4")
						{
							return MainUI.mFreePackNames[3];
						}
						else if((string)lEntr.Key == "P5")
						{
							return MainUI.mFreePackNames[4];
						}
						else if((string)lEntr.Key == "P6")
						{
							return MainUI.mInDevPackName;
						}
						else
						{
							return null;
						}
					}
				}
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// Runs the same search as GetPackNameForLevel, also skipping DC, but returns the raw ID of the
	/// first matching pack.
	/// </summary>
	public string GetPackIDForLevel ( string aLevel )
	{
		foreach (DictionaryEntry lEntr in mPacks)
		{
			if((string)lEntr.Key != "DC")
			{
				PackInfo lPack = lEntr.Value as PackInfo ;
				for ( int lNdx = 0; lNdx < lPack.mStages.Length; lNdx++ )
				{
					if ( lPack.mStages[ lNdx ] == aLevel )
					{
						return (string)lEntr.Key;
					}
				}
			}
		}
		
		return null;
	}

	/// <summary>
	/// Returns element 0 of the pack's stages, or null for an unknown ID.
	/// </summary>
	public string GetFirstStage( string aPackId )
	{
		if ( mPacks.ContainsKey( aPackId ) )
		{
			PackInfo lPackInfo = mPacks[ aPackId ] as PackInfo;
			return lPackInfo.mStages[0];
		}

		return null;
		
	}


	/// <summary>
	/// Finds aStage and returns the entry after it. For example, stages [A, B, C] give B for A and
	/// null for C, because the loop stops before the last index.
	/// </summary>
	public string GetNextStage( string aPackId, string aStage )
	{
		if ( mPacks.ContainsKey( aPackId ) )
		{
			PackInfo lPackInfo = mPacks[ aPackId ] as PackInfo;
			for ( int lNdx = 0; lNdx < lPackInfo.mStages.Length - 1; lNdx++ )
			{
				if ( lPackInfo.mStages[ lNdx ] == aStage )
				{
					return lPackInfo.mStages[ lNdx + 1 ] ;
				}
			}
		}
		return null;
		
	}

	/// <summary>
	/// Logs packs P1 to P6. Each stage becomes a row of position, stage ID, level name, an empty
	/// field and column count, with the name and count taken from StageBank.GetStageInfo.
	/// </summary>
	public void Dump()
	{
		string Result = "---PackMan Dump---\n\n";

		for ( int lPack = 0; lPack < 6; lPack++ )
		{
			PackInfo lPackInfo = mPacks[ "P" + ( lPack + 1 ) ] as PackInfo;
			Result += "Pack: " + lPackInfo.mId + "\n\n";
			for ( int lLevel = 0; lLevel < lPackInfo.mStages.Length; lLevel++ )
			{
				string lLevelName = string.Empty;
				string lPreview = string.Empty;
				int lColumns = 0;
				StageBank.GetStageInfo( lPackInfo.mStages[ lLevel ], ref lLevelName, ref lPreview, ref lColumns )  ;
				Result += (lLevel + 1) + "," + lPackInfo.mStages[ lLevel ] + "," + lLevelName + ",," + lColumns + "\n";
			}
			Result += "\n\n";
		}


		Debug.Log ( Result);
	}

}
