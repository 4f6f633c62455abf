/*
 * Plain data holders for network exchanges. PackCompletedData fills the device and player fields
 * of a pack-completion record when constructed. LeaderboardInfo carries the top entries and the
 * neighbours around the player, and ReplayInfo describes a replay.
 */
using UnityEngine;

using System.Text;
using System.Collections.Generic;

public class PackCompletedData
{
    public string mUID;
    public string mLanguage;
    public string mDeviceModel;
    public string mPlayerName;
    public int mTime;
    public int mFingerCut;
    public int mAllFingerCut;
    public string mPackId;
    public int mSkin;
    public int mSerial;

    public PackCompletedData()
    {
        mUID = GetUID();
        // Falls back to "Player" when no name was saved.
        mPlayerName = PlayerPrefs.GetString("nameOption", "Player");
        mLanguage = Application.systemLanguage.ToString();
        mDeviceModel = SystemInfo.deviceModel;
    }

    public static string GetUID()
    {
        // The device identifier goes through WWWConnection.GetCorrectedString, and the leaderboard
        // compares the result with server UIDs.
        return WWWConnection.GetCorrectedString(SystemInfo.deviceUniqueIdentifier);
    }
}

public class LeaderboardTop
{
    public string mUID;
    public string mName;
    public int mTime;
    public int mPlace;
}

public class LeaderboardInfo
{
    public List<LeaderboardTop> mTop;
    public List<LeaderboardTop> mNeighbours;
    public string mMyPercent;
}

public class ReplayInfo
{
    public string mReplayID;
    public string mPlayerName;
    public string mTime;
    public string mPlayerUID;
    public string mLevelName;
}
