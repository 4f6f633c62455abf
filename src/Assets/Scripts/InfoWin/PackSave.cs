/*
 * Stores per-pack progress and global player settings in PlayerPrefs. Each PackSave holds one
 * pack's fields in memory and reads or writes them under keys made by putting the pack id in front
 * of the field name. GameSave owns one PackSave for each of a fixed set of pack ids, plus a global
 * finger-lost count and a skin bitmask. Its setters and counters change memory only; nothing
 * reaches PlayerPrefs until a Save overload runs, and those overloads also flush to disk. Load has
 * to run first, or the getters return the zero defaults.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// One pack's saved progress; every field maps to one PlayerPrefs key named after the pack id and
/// the field.
/// </summary>
public class PackSave
{
    public string mPackId;
    public int mSerial;
    public string mActStage; // name of the act stage
    public int mActStageState; // 0 - Not done, 1- Done
    public int mPlayedSec;
    public int mSkin;
    public int mFingerLost;

    /// <summary>
    /// aId becomes the key prefix for every PlayerPrefs entry this instance reads or writes.
    /// </summary>
    public PackSave(string aId)
	{
        mPackId = aId;
	}

    public void Save()
    {
        // Keys are the pack id followed by the field name, e.g. pack "P2" writes "P2mSerial", so
        // ids must stay unique for packs not to overwrite each other.
        PlayerPrefs.SetInt(mPackId + "mSerial", mSerial);
        PlayerPrefs.SetString(mPackId + "mActStage", mActStage);
        PlayerPrefs.SetInt(mPackId + "mActStageState", mActStageState);
        PlayerPrefs.SetInt(mPackId + "mPlayedSec", mPlayedSec);
        PlayerPrefs.SetInt(mPackId + "mSkin", mSkin);
        PlayerPrefs.SetInt(mPackId + "mFingerLost", mFingerLost);
    }

    /// <summary>
    /// Missing keys load as 0, or null for the stage name, which matches what Reset leaves in
    /// memory.
    /// </summary>
    public void Load()
    {
        mSerial = PlayerPrefs.GetInt(mPackId + "mSerial", 0);
        mActStage = PlayerPrefs.GetString(mPackId + "mActStage", null);
        mActStageState = PlayerPrefs.GetInt(mPackId + "mActStageState", 0);
        mPlayedSec = PlayerPrefs.GetInt(mPackId + "mPlayedSec", 0);
        mSkin = PlayerPrefs.GetInt(mPackId + "mSkin", 0);
        mFingerLost = PlayerPrefs.GetInt(mPackId + "mFingerLost", 0);
    }

    /// <summary>
    /// Clears memory only; the stored values stay until Save runs for this pack.
    /// </summary>
    public void Reset()
    {
        mSerial = 0;
        mActStage = null;
        mActStageState = 0;
        mPlayedSec = 0;
        mSkin = 0;
        mFingerLost = 0;
    }
}

/// <summary>
/// Holds all saved game state: the per-pack records plus values shared across packs.
/// </summary>
public class GameSave
{
    /// <summary>
    /// Maps each pack id string to its PackSave; the set is filled once in the constructor and
    /// never grows, so any other id is ignored by every accessor.
    /// </summary>
    Hashtable mPackSave;
    int mAllFingerLost;
    /// <summary>
    /// Bitmask of enabled skins with bit n for skin id n, stored under the unprefixed key "mSkin";
    /// it is separate from each pack's own mSkin.
    /// </summary>
    int mSkin;

	public GameSave()
	{
		mPackSave = new Hashtable();
        mPackSave.Add("P1", new PackSave("P1"));
        mPackSave.Add("P2", new PackSave("P2"));
        mPackSave.Add("P3", new PackSave("P3"));
        mPackSave.Add("P4", new PackSave("P4"));
        mPackSave.Add("P5", new PackSave("P5"));
        mPackSave.Add("P6", new PackSave("P6"));
        mPackSave.Add("FP", new PackSave("FP"));
        mPackSave.Add("BP", new PackSave("BP"));
        mPackSave.Add("DC", new PackSave("DC"));
	}

    private void LoadCommon()
    {
        mAllFingerLost = PlayerPrefs.GetInt("mAllFingerLost", 0);
        mSkin = PlayerPrefs.GetInt("mSkin", 0);
    }

    /// <summary>
    /// Reads the shared values first, then every pack's fields.
    /// </summary>
    public void Load()
    {
        LoadCommon();
        foreach (DictionaryEntry pair in mPackSave)
        {
            PackSave lPack = pair.Value as PackSave;
            lPack.Load();
        }
    }

    private void SaveCommon()
    {
        PlayerPrefs.SetInt("mAllFingerLost", mAllFingerLost);
        PlayerPrefs.SetInt("mSkin", mSkin);
    }

    /// <summary>
    /// Writes every pack and the shared values, then PlayerPrefs.Save flushes them to disk.
    /// </summary>
    public void Save()
    {
        SaveCommon();
        foreach (DictionaryEntry pair in mPackSave)
        {
            PackSave lPack = pair.Value as PackSave;
            lPack.Save();
        }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Saves the shared values but only this pack. aBlood true marks the current stage not done
    /// (0); false marks it done (1). An unknown id still saves and flushes the shared values.
    /// </summary>
    public void Save(string aPackId, bool aBlood)
    {
        SaveCommon();
        if (mPackSave.ContainsKey(aPackId))
        {
            PackSave lPack = mPackSave[aPackId] as PackSave;
		    if (aBlood)
		    {
				lPack.mActStageState = 0;
		    }
		    else
		    {
				lPack.mActStageState = 1;
		    }
            lPack.Save();
        }

        PlayerPrefs.Save();
    }

    public void IncrementPlayedSec(string aPackId)
    {
        if (mPackSave.ContainsKey(aPackId))
        {
            PackSave lPack = mPackSave[aPackId] as PackSave;
            lPack.mPlayedSec += 1;
        }
    }

    public void ResetPlayedSec(string aPackId)
    {
        if (mPackSave.ContainsKey(aPackId))
        {
            PackSave lPack = mPackSave[aPackId] as PackSave;
            lPack.mPlayedSec = 0;
        }
    }

    /// <summary>
    /// The global count goes up on every call. The pack's own count goes up only while a challenge
    /// is being played and only for a known pack id.
    /// </summary>
    public void IncrementFingerLost(string aPackId)
    {
        ++mAllFingerLost;
        if (!Game.IsPlayingChallenge())
            return;
        if (mPackSave.ContainsKey(aPackId))
        {
            PackSave lPack = mPackSave[aPackId] as PackSave;
            lPack.mFingerLost += 1;
        }
    }

    public void Reset(string aPackId)
	{
        if (mPackSave.ContainsKey(aPackId))
        {
            PackSave lPack = mPackSave[aPackId] as PackSave;
            lPack.Reset();
        }
	}

    public void SetSerial(string aPackId, int aSerial)
	{
        if (mPackSave.ContainsKey(aPackId))
        {
            PackSave lPack = mPackSave[aPackId] as PackSave;
            lPack.mSerial = aSerial;
        }
	}

    public int GetSerial(string aPackId)
	{
        if (mPackSave.ContainsKey(aPackId))
        {
            PackSave lPack = mPackSave[aPackId] as PackSave;
            return lPack.mSerial;
        }
        return 0;
	}

    public void SetSkin(string aPackId, int aSkin)
	{
        if (mPackSave.ContainsKey(aPackId))
        {
            PackSave lPack = mPackSave[aPackId] as PackSave;
            lPack.mSkin = aSkin;
        }
	}

    public int GetSkin(string aPackId)
	{
        if (mPackSave.ContainsKey(aPackId))
        {
            PackSave lPack = mPackSave[aPackId] as PackSave;
            return lPack.mSkin;
        }
        return 0;
	}

    /// <summary>
    /// Choosing a different stage clears the done flag, so IsActStageDone reports the new stage as
    /// not done until Save(aPackId, false) marks it.
    /// </summary>
    public void SetActStage(string aPackId, string aActStage)
	{
        if (mPackSave.ContainsKey(aPackId))
        {
            PackSave lPack = mPackSave[aPackId] as PackSave;
            if (lPack.mActStage != aActStage)
            {
                lPack.mActStageState = 0;
            }
            lPack.mActStage = aActStage;
        }
	}

    public string GetActStage(string aPackId)
	{
        if (mPackSave.ContainsKey(aPackId))
        {
            PackSave lPack = mPackSave[aPackId] as PackSave;
            return lPack.mActStage;
        }
        return null;
	}

    public bool IsActStageDone(string aPackId)
    {
        if (mPackSave.ContainsKey(aPackId))
        {
            PackSave lPack = mPackSave[aPackId] as PackSave;
            return lPack.mActStageState == 1;
        }
        return false;
    }

    public int GetFingerLost(string aPackId)
    {
        if (mPackSave.ContainsKey(aPackId))
        {
            PackSave lPack = mPackSave[aPackId] as PackSave;
            return lPack.mFingerLost;
        }
        return 0;
    }

    public int GetPlayedSec(string aPackId)
    {
        if (mPackSave.ContainsKey(aPackId))
        {
            PackSave lPack = mPackSave[aPackId] as PackSave;
            return lPack.mPlayedSec;
        }
        return 0;
    }

    public int GetAllFingerLost() { return mAllFingerLost; }

    /// <summary>
    /// Example: SetSkin(0, true) then SetSkin(1, true) leaves mSkin at 3, so IsSkinEnabled(1) tests
    /// 3 &amp; 2, which is non-zero, and returns true; SetSkin(1, false) clears it back to 1.
    /// </summary>
    public bool IsSkinEnabled(int aSkinId) { return ((mSkin & (1 << aSkinId)) != 0); }
	public void SetSkin(int aSkinId, bool aEnabled)
	{
		if (aEnabled)
		{
			mSkin |= (1 << aSkinId);
		}
		else
		{
			mSkin &= ~(1 << aSkinId);
		}
	}
}
