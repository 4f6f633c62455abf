/*
 * Talks to one game server over HTTP with Unity WWW coroutines. Most public methods start a
 * coroutine that builds a GET query or POST form against the base URL, yields until the request
 * finishes, then parses the comma- and '#'-delimited text reply and reports through a
 * caller-supplied delegate, which may be null. Daily challenge state (id, stage names, load time)
 * is shared by GetDailyChallenge, RemoveDailyChallenge and leaderboard requests for the "DC" pack.
 * Score submissions that fail are kept in PlayerPrefs in a five-slot ring. Callbacks run on the
 * main thread inside the coroutine.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Collections;
using System.Collections.Generic;

public class WWWConnection : MonoBehaviour
{
    /// <summary>
    /// Read once when the class loads, from the BLADES_SERVER environment variable with a fixed
    /// fallback; every request except SendUrl is built by appending a "?type=..." query to it.
    /// </summary>
    private static readonly string mURL = Environment.GetEnvironmentVariable("BLADES_SERVER") ?? "http://203.0.113.59/";
    /// <summary>
    /// Names of the stages in the current daily challenge, holding only those StageBank accepted;
    /// cleared whenever a load fails or RemoveDailyChallenge expires the challenge.
    /// </summary>
    public List<string> mDailyChellenegeStages  ;
    /// <summary>
    /// -1 means no challenge is loaded; otherwise it is the first field of the challenge reply,
    /// sent as challenge_id in "DC" leaderboard queries.
    /// </summary>
    public int mDailyChellenegeId = -1;
    /// <summary>
    /// Time.time of the last successful challenge load, used by the 60-second guard in
    /// RemoveDailyChallenge.
    /// </summary>
    private float mDailyChellenegeLoadTime;
    /// <summary>
    /// Stamp accumulator for DoPackCompleted; it is reset and fully computed before that
    /// coroutine's first yield, so overlapping submissions do not mix values.
    /// </summary>
    private long mSeed = 0;

    /// <summary>
    /// Indexed by aInterval plus an offset in DoGetLeaderBoard. With offset 1 for normal packs,
    /// interval 0 means "week"; for "DC" the offset is 0, so 0 means "day". An index past the end
    /// throws before any request is made.
    /// </summary>
    private static readonly string[] mIntervals = { "day", "week", "month", "year" };

    public delegate void GetServerMessageCallback(string aTitle, string aBody);

    public delegate void SendPackCompletedCallback(bool aOk);

    /// <summary>
    /// timePeriod echoes the aInterval given to GetLeaderBoard, so a caller can match each reply to
    /// its request.
    /// </summary>
    public delegate void GetLeaderBoardCallback(bool aOk, int timePeriod, LeaderboardInfo aLeaderboardInfo);

    public delegate void GetDailyChallengeCallback(bool aOk);

    public delegate void SendURLCompletedCallback(bool aOk);

    public delegate void SendRepalyCompletedCallback(bool aOk);

    public delegate void GetReplayTopTenCallback(bool aOk, List<ReplayInfo> aReplayInfo);

    public delegate void GetReplayCallback( bool aOk , byte[] aReplay );

    /// <summary>
    /// Creates the stage list that InitDailyChallenge clears and fills.
    /// </summary>
    private void Start()
    {
        mDailyChellenegeStages = new List<string>();
        mDailyChellenegeId = -1;
    }

    private void Update()
    {
    }

    /// <summary>
    /// Replaces ',' and '#', the field separators the replies are split on, with '_'; for example
    /// "A,B#C" becomes "A_B_C". Null input throws.
    /// </summary>
    public static string GetCorrectedString(string aString)
    {
        aString = aString.Replace(',', '_');
        aString = aString.Replace('#', '_');
        return aString;
    }


    public void GetServerMessage(GetServerMessageCallback aCallback)
    {
        StartCoroutine(GetGetServerMessage(aCallback));
    }

    /// <summary>
    /// Expects the reply "title#body": "Hi#Welcome" gives ("Hi", "Welcome"). No '#', a second '#',
    /// an error or an empty body leave both null; that is logged and the callback still receives
    /// the nulls.
    /// </summary>
    IEnumerator GetGetServerMessage(GetServerMessageCallback aGetServerMessage)
    {
        WWW call = new WWW(mURL + "?type=message");
        yield return call;

        if (call.isDone)
        {
            string title = null;
            string body = null;
            if ((call.error == null) && ((call.text != null) && (call.text != String.Empty)))
            {
                string[] lTitleAndBody = call.text.Split("#"[0]);
                if (lTitleAndBody.Length == 2)
                {
                    title = lTitleAndBody[0];
                    body = lTitleAndBody[1];
                }
            }
            if (title == null)
            {
                Debug.LogError("GetGetServerMessage Error: " + call.text);
            }
            if (aGetServerMessage != null)
            {
                aGetServerMessage(title, body);
            }
        }
    }


    public void GetDailyChallenge(GetDailyChallengeCallback aCallback)
    {
        // Clearing the id first means a "DC" leaderboard query made while loading sends -1 rather
        // than the previous challenge.
        mDailyChellenegeId = -1;
        StartCoroutine(GetGetDailyChallenge(aCallback));
    }

    public void RemoveDailyChallenge()
    {
        // Expires only if more than 60 s have passed since the last successful load; calls sooner
        // do nothing and keep the "DC" pack and its stages.
        float lTimeFromLoad = Time.time - mDailyChellenegeLoadTime;
        if (lTimeFromLoad > 60.0f)
        {
            Game.mGame.mPackMan.RemovePack("DC");

            mDailyChellenegeId = -1;
            if (mDailyChellenegeStages != null)
            {
                mDailyChellenegeStages.Clear();
            }
        }
    }

    IEnumerator GetGetDailyChallenge( GetDailyChallengeCallback aGetDailyChallengeCallback)
    {
        WWW call = new WWW(mURL + "?type=GetDailyChallenge");

        yield return call;

        if (call.isDone)
        {
            if ((call.error == null) && ((call.text != null) && (call.text != String.Empty)))
            {
                InitDailyChallenge(call.text, aGetDailyChallengeCallback);
            }
            else
            {
                Debug.LogError("GetGetDailyChallenge Error!: " + call.error + "      Content: " + call.text);
                if (aGetDailyChallengeCallback != null)
                {
                    aGetDailyChallengeCallback(false);
                }
            }
        }
    }

    /// <summary>
    /// Reply format is "id,name1,base64data1,name2,base64data2,...". For "7,s1,QUJD,s2,REVG" the
    /// length is 5, so lStageCount = (5-1)/2 = 2 and the id is 7. Each decoded stage is registered
    /// with StageBank under its name with leading whitespace trimmed.
    /// </summary>
    void InitDailyChallenge(string aResponse, GetDailyChallengeCallback aGetDailyChallengeCallback)
    {
        int lStageCount = 0 ;
        int lStagesAdded = 0;
        mDailyChellenegeId = -1;

        mDailyChellenegeStages.Clear();

        try
        {
            string[] lSplitResponse = aResponse.Split(","[0]);
            // Integer division drops an odd trailing field. A name without its data sends the loop
            // past the array end, which lands in the catch and reports failure.
            lStageCount = (lSplitResponse.Length - 1) / 2;                //  remove chalengeId

            mDailyChellenegeId = Int32.Parse(lSplitResponse[0]);

            for (int i = 1; i < lSplitResponse.Length; i += 2)
            {
                string stage;
                // A malformed base64 field throws FormatException, and the catch turns that into a
                // failed load.
                byte[] lDataAsBytes = System.Convert.FromBase64String(lSplitResponse[i + 1]);
                stage = System.Text.Encoding.UTF8.GetString(lDataAsBytes);
                bool lResult = StageBank.AddStage(lSplitResponse[i].TrimStart(), stage);
                if (lResult)
                {
                    lStagesAdded++;
                    mDailyChellenegeStages.Add(lSplitResponse[i].TrimStart());
                }

            }

            // Success requires at least one stage, with every stage accepted. On partial success
            // the list is cleared but the parsed id stays set.
            if ((lStageCount > 0) && (lStageCount == lStagesAdded))
            {
                // On success the "DC" act stage is reset to empty and PlayerPrefs is flushed
                // before the callback. The load time is stamped after the callback returns.
                Game.mGame.mGameSave.SetActStage("DC", string.Empty);
                PlayerPrefs.Save();

                if (aGetDailyChallengeCallback != null)
                {
                    aGetDailyChallengeCallback(true);
                }

                mDailyChellenegeLoadTime = Time.time;


            }
            else
            {
                Debug.LogWarning("InitDailyChallenge Failed: " + lStageCount + "    " + lStagesAdded);
                mDailyChellenegeStages.Clear();
                if (aGetDailyChallengeCallback != null)
                {
                    aGetDailyChallengeCallback(false);
                }
            }
        }
        catch (Exception ex)
        {
            Debug.Log("Catch:" + ex);

            mDailyChellenegeId = -1;
            mDailyChellenegeStages.Clear();
            if (aGetDailyChallengeCallback != null)
            {
                aGetDailyChallengeCallback(false);
            }
        }
    }



    public void SendPackCompleted(
        PackCompletedData aPackCompletedData,
        SendPackCompletedCallback aSendPackCompletedCallback)
    {
        StartCoroutine(DoPackCompleted(aPackCompletedData, aSendPackCompletedCallback));
    }

    IEnumerator DoPackCompleted(
        PackCompletedData aPackCompletedData,
        SendPackCompletedCallback aSendPackCompletedCallback)
    {
        // The stamp starts from a fixed value, squared, then chained through CRC.GetCRCL over the
        // UTF-8 bytes of cuts, corrected name, time, pack id, serial and UID, in that order.
        // Changing the seed, the order or the text form of any field changes every stamp.
        mSeed = 45777;

        string lFingerCut = "" + aPackCompletedData.mFingerCut;
        string lPlayerName = GetCorrectedString(aPackCompletedData.mPlayerName);
        string lTime = "" + aPackCompletedData.mTime;
        string lPackID = aPackCompletedData.mPackId;
        string lSerial = "" + aPackCompletedData.mSerial;
        string lUID = aPackCompletedData.mUID;

        mSeed *= mSeed;

        Encoding lUTF8 = Encoding.UTF8;

        byte[] lData = lUTF8.GetBytes(lFingerCut);
        mSeed = CRC.GetCRCL(mSeed, lData, 0, lData.Length);

        // The name is hashed after GetCorrectedString but before URL escaping. Language, device,
        // allcuts and skin are sent but not hashed.
        lData = lUTF8.GetBytes(lPlayerName);
        mSeed = CRC.GetCRCL(mSeed, lData, 0, lData.Length);

        lData = lUTF8.GetBytes(lTime);
        mSeed = CRC.GetCRCL(mSeed, lData, 0, lData.Length);

        lData = lUTF8.GetBytes(lPackID);
        mSeed = CRC.GetCRCL(mSeed, lData, 0, lData.Length);

        lData = lUTF8.GetBytes(lSerial);
        mSeed = CRC.GetCRCL(mSeed, lData, 0, lData.Length);

        lData = lUTF8.GetBytes(lUID);
        mSeed = CRC.GetCRCL(mSeed, lData, 0, lData.Length);

        string url = mURL + "?type=playerLog&uID=" + lUID;
        url += "&complete_time=" + lTime;
        url += "&cuts=" + lFingerCut;
        url += "&pack=" + lPackID;
        url += "&name=" + WWW.EscapeURL(lPlayerName);
        url += "&lang=" + WWW.EscapeURL(GetCorrectedString(aPackCompletedData.mLanguage));
        url += "&device=" + WWW.EscapeURL(GetCorrectedString(aPackCompletedData.mDeviceModel));
        url += "&allcuts=" + aPackCompletedData.mAllFingerCut;
        url += "&skin=" + aPackCompletedData.mSkin;
        // challenge_id is added only for a non-zero serial, though the serial is hashed either way
        // ("0" when zero).
        if (aPackCompletedData.mSerial != 0)
        {
            url += "&challenge_id=" + lSerial;
        }
        url += "&stamp=" + mSeed;

        Debug.Log("SendDoPackCompleted:\n" + url);
        WWW call = new WWW(url);

        yield return call;

        if (call.isDone)
        {
            // Only the exact body "OK" counts as success. Any other body, an error or an empty
            // reply calls back false and then queues the full URL, stamp included, with
            // SaveNotSentScore.
            if ((call.error == null) && ((call.text != null) && (call.text != String.Empty)))
            {
                Debug.Log("DoPackCompleted>>>" + call.text);
                if (call.text == "OK")
                {
                    if (aSendPackCompletedCallback != null)
                    {
                        aSendPackCompletedCallback(true);
                    }
                }
                else
                {
                    if (aSendPackCompletedCallback != null)
                    {
                        aSendPackCompletedCallback(false);
                    }

                    SaveNotSentScore(url);
                }
            }
            else
            {
                Debug.LogError("SendPackCompleted Error!: " + call.error + "      Content: " + call.text);
                if (aSendPackCompletedCallback != null)
                {
                    aSendPackCompletedCallback(false);
                }

                SaveNotSentScore(url);
            }
        }
        else
        {
            Debug.LogError("SendPackCompleted Error!: Not Done");
            if (aSendPackCompletedCallback != null)
            {
                aSendPackCompletedCallback(false);
            }

            SaveNotSentScore(url);
        }
    }

    /// <summary>
    /// The counter in "LastNotSentHighScorePos" starts at -1, so the first save goes to
    /// "NotSentHighScore0" and the sixth overwrites slot 0, keeping the last five URLs.
    /// PlayerPrefs.Save is not called here.
    /// </summary>
    void SaveNotSentScore(string url)
    {
        int lSavedCount = (PlayerPrefs.GetInt("LastNotSentHighScorePos", -1) + 1);
        PlayerPrefs.SetInt("LastNotSentHighScorePos", lSavedCount);
        PlayerPrefs.SetString("NotSentHighScore" + (lSavedCount % 5), url);

    }




    public void SendUrl(
        string url,
        SendURLCompletedCallback aSendURLCompletedCallback)
    {
        StartCoroutine(DoUrl(url, aSendURLCompletedCallback));
    }

    /// <summary>
    /// Same success rule as DoPackCompleted (body exactly "OK"), but a failed URL is not queued
    /// again.
    /// </summary>
    IEnumerator DoUrl(string url,
        SendURLCompletedCallback aSendURLCompletedCallback)
    {
        Debug.Log("SendDoURLCompleted:\n" + url);

        WWW call = new WWW(url);

        yield return call;

        if (call.isDone)
        {
            if ((call.error == null) && ((call.text != null) && (call.text != String.Empty)))
            {
                Debug.Log("DoURLCompleted>>>" + call.text);
                if (call.text == "OK")
                {
                    if (aSendURLCompletedCallback != null)
                    {
                        aSendURLCompletedCallback(true);
                    }
                }
                else
                {
                    if (aSendURLCompletedCallback != null)
                    {
                        aSendURLCompletedCallback(false);
                    }
                }
            }
            else
            {
                Debug.LogError("SendURLCompleted Error!: " + call.error + "      Content: " + call.text);
                if (aSendURLCompletedCallback != null)
                {
                    aSendURLCompletedCallback(false);
                }
            }
        }
        else
        {
            Debug.LogError("SendURLCompleted Error!: Not Done");
            if (aSendURLCompletedCallback != null)
            {
                aSendURLCompletedCallback(false);
            }
        }
    }



    public void GetLeaderBoard(
        string aPackId,
        int aInterval,
        GetLeaderBoardCallback aGetLeaderBoardCallback)
    {
        StartCoroutine(DoGetLeaderBoard(aPackId, aInterval, aGetLeaderBoardCallback));
    }


    IEnumerator DoGetLeaderBoard(
        string aPackId,
        int aInterval,
        GetLeaderBoardCallback aGetLeaderBoardCallback)
    {
        // Pack id and UID are appended unescaped. The UID comes from PackCompletedData.GetUID, so
        // it matches the uID that DoPackCompleted sends when the two agree.
        string url = mURL + "?type=topTen";
        url += "&uID=" + PackCompletedData.GetUID();
        url += "&pack=" + aPackId;
        int intervalOffset = 1;
        if (aPackId == "DC")
        {
            url += "&challenge_id=" + mDailyChellenegeId;
            intervalOffset = 0;
        }

        url += "&interval=" + mIntervals[aInterval + intervalOffset];

        Debug.Log("GetLeaderBoard:\n" + url);
        WWW call = new WWW(url);

        yield return call;

        if (call.isDone)
        {
            if ((call.error == null) && ((call.text != null) && (call.text != String.Empty)))
            {
                // The original aInterval, not the offset index, is passed on so that the callback
                // reports the caller's value.
                ProcessLeaderBoard(call.text, aInterval, aGetLeaderBoardCallback);
            }
            else
            {
                Debug.LogError("DoGetLeaderBoard Error!: " + call.error + "      Content: " + call.text);
                if (aGetLeaderBoardCallback != null)
                {
                    aGetLeaderBoardCallback(false, aInterval , null);
                }
            }
        }
    }

    /// <summary>
    /// Expects "top#neighbours#percent", where the first two sections are flat lists of
    /// name,uid,time,place quadruples. "Ann,u1,95,1,Bob,u2,120,2" gives 8/4 = 2 entries; fields
    /// beyond a multiple of four are ignored.
    /// </summary>
    void ProcessLeaderBoard(string aResponse, int aInterval, GetLeaderBoardCallback aGetLeaderBoardCallback )
    {
        try
        {

            LeaderboardInfo lLeaderboardInfo = new LeaderboardInfo();

            lLeaderboardInfo.mTop = new List<LeaderboardTop>();
            lLeaderboardInfo.mNeighbours = new List<LeaderboardTop>();
            lLeaderboardInfo.mMyPercent = String.Empty;

            Debug.Log("LB:\n" + aResponse);
            string[] iLBSplit = aResponse.Split("#"[0]);
            // A reply without exactly two '#' is still reported as success, with empty lists and
            // an empty percent.
            if (iLBSplit.Length == 3)
            {
                //...Top part...
                if (iLBSplit[0].Length > 8)
                {
                    string[] lTopPart = iLBSplit[0].Split(","[0]);
                    int lCount = lTopPart.Length / 4;
                    int lSplitIndex = 0;
                    for ( int i = 0 ; i < lCount ; i++)
                    {
                        LeaderboardTop lLeaderboardTop = new LeaderboardTop();
                        lLeaderboardTop.mUID = lTopPart[lSplitIndex + 1];
                        lLeaderboardTop.mName = lTopPart[lSplitIndex];
                        // A non-numeric time or place throws, and the catch reports failure with a
                        // null info.
                        lLeaderboardTop.mTime = Int32.Parse(lTopPart[lSplitIndex + 2]);
                        lLeaderboardTop.mPlace = Int32.Parse(lTopPart[lSplitIndex + 3]);
                        lLeaderboardInfo.mTop.Add(lLeaderboardTop);
                        lSplitIndex += 4;
                    }


                }

                //...Top Neigbours...
                if (iLBSplit[1].Length > 8)
                {
                    string[] lNeigbourPart = iLBSplit[1].Split(","[0]);
                    int lCount = lNeigbourPart.Length / 4;
                    int lSplitIndex = 0;
                    for (int i = 0; i < lCount; i++)
                    {
                        LeaderboardTop lLeaderboardTop = new LeaderboardTop();
                        lLeaderboardTop.mUID = lNeigbourPart[lSplitIndex + 1];
                        lLeaderboardTop.mName = lNeigbourPart[lSplitIndex];
                        lLeaderboardTop.mTime = Int32.Parse(lNeigbourPart[lSplitIndex + 2]);
                        lLeaderboardTop.mPlace = Int32.Parse(lNeigbourPart[lSplitIndex + 3]);
                        lLeaderboardInfo.mNeighbours.Add(lLeaderboardTop);
                        lSplitIndex += 4;
                    }
                }

                // The percent is kept only if it is longer than one character, so a lone "0" stays
                // empty.
                if (iLBSplit[2].Length > 1)
                {
                    lLeaderboardInfo.mMyPercent = iLBSplit[2];
                }

            }

            if ( aGetLeaderBoardCallback != null)
            {
                aGetLeaderBoardCallback(true, aInterval, lLeaderboardInfo);
            }
        }
        catch (Exception ex)
        {
            Debug.Log("Catch:" + ex);
            if (aGetLeaderBoardCallback != null)
            {
                aGetLeaderBoardCallback(false , aInterval , null );
            }
        }
    }








    public void SendReplay(
        byte[] aReplay,
        string aLevelName,
        string aTime,
        SendRepalyCompletedCallback aSendRepalyCompletedCallback)
    {
        StartCoroutine(DoSendReplay(aReplay , aLevelName , aTime, aSendRepalyCompletedCallback));
    }

    /// <summary>
    /// Sends a POST form with the replay as base64. The player name comes from PlayerPrefs
    /// "nameOption" (default "PLR") and is not passed through GetCorrectedString.
    /// </summary>
    IEnumerator DoSendReplay(
        byte[] aReplay,
        string aLevelName, 
        string aTime, 
        SendRepalyCompletedCallback aSendRepalyCompletedCallback)
    {
        string uID = PackCompletedData.GetUID();
        string playerName = PlayerPrefs.GetString("nameOption", "PLR");

        WWWForm form = new WWWForm();
        form.AddField("type", "replay");
        form.AddField("uid", uID);
        form.AddField("player", playerName);
        form.AddField("level", aLevelName);
        form.AddField("time", aTime);

        string encodedReplay = Convert.ToBase64String(aReplay);
        form.AddField("replay", encodedReplay);

        WWW w = new WWW(mURL, form);
        yield return w;
        // Success depends only on the absence of a transport error; the body is not checked for
        // "OK", unlike the GET requests.
        if (!string.IsNullOrEmpty(w.error))
        {
            Debug.LogError("DoSendReplay Error:" + w.error);
            if (aSendRepalyCompletedCallback != null)
            {
                aSendRepalyCompletedCallback(false);
            }
        }
        else
        {
            if (aSendRepalyCompletedCallback != null)
            {
                aSendRepalyCompletedCallback(true);
            }
        }

    }

    public void GetReplayTopTen(
        string aLevelName,
        bool aLatestTen,
        GetReplayTopTenCallback aGetReplayTopTenCallback )
    {
        StartCoroutine(DoGetReplayTopTen(aLevelName , aLatestTen, aGetReplayTopTenCallback));
    }

    /// <summary>
    /// The level name is URL-escaped and latestTen is sent as 1 or 0.
    /// </summary>
    IEnumerator DoGetReplayTopTen(string aLevelName, bool aLatestTen, GetReplayTopTenCallback aGetReplayTopTenCallback )
    {
        string url = mURL + "?type=replayTopTen";
        url+= "&level=" + WWW.EscapeURL(aLevelName);
        if (aLatestTen)
        {
            url += "&latestTen=1";
        }
        else
        {
            url += "&latestTen=0";
        }

        WWW call = new WWW(url);

        yield return call;

        if (call.isDone)
        {
            if ((call.error == null) && ((call.text != null) && (call.text != String.Empty)))
            {
                ProcessReplayTopTen(call.text, aGetReplayTopTenCallback);
            }
            else
            {
                // An error or empty reply is reported as success with an empty list, so the caller
                // sees no entries rather than a failure.
                if ( aGetReplayTopTenCallback != null )
                {
                    aGetReplayTopTenCallback(true , new List<ReplayInfo>());
                }
            }
        }
    }

    /// <summary>
    /// The reply is a flat comma list of id,time,uid,name,level records. A field count not
    /// divisible by 5 fails, and a comma inside any field shifts every later record.
    /// </summary>
    void ProcessReplayTopTen(string aResponse , GetReplayTopTenCallback aGetReplayTopTenCallback)
    {
        try
        {
            string[] lSplit = aResponse.Split(","[0]);

            if ((lSplit.Length % 5) == 0)
            {
                List<ReplayInfo> lReplayInfo = new List<ReplayInfo>();

                for (int i = 0; i < lSplit.Length; i += 5)
                {
                    ReplayInfo lInfo = new ReplayInfo();

                    lInfo.mReplayID = lSplit[i];
                    lInfo.mTime = lSplit[i+1];
                    lInfo.mPlayerUID = lSplit[i + 2];
                    lInfo.mPlayerName = lSplit[i + 3];
                    lInfo.mLevelName = lSplit[i + 4];

                    lReplayInfo.Add(lInfo);
                }

                if (aGetReplayTopTenCallback != null)
                {
                    aGetReplayTopTenCallback(true, lReplayInfo);
                }
            }
            else
            {
                Debug.LogError("ProcessReplayTopTen  %5 Error! : " + aResponse);
                if (aGetReplayTopTenCallback != null)
                {
                    aGetReplayTopTenCallback(false , null );
                }
            }
        }
        catch (Exception ex)
        {
            Debug.Log("Catch:" + ex);
            if (aGetReplayTopTenCallback != null)
            {
                aGetReplayTopTenCallback(false, null );
            }
        }
    }




    public void GetReplay(
        string aID,
        GetReplayCallback aGetReplayCallback )
    {
        StartCoroutine(DoGetReplay(aID, aGetReplayCallback));
    }

    /// <summary>
    /// The id is appended unescaped and the reply body is the replay as base64. A decode error is
    /// caught and reported as false with null data.
    /// </summary>
    IEnumerator DoGetReplay(string aID, GetReplayCallback aGetReplayCallback)
    {
        string url = mURL + "?type=getReplay";
        url += "&id=" + aID;

        WWW call = new WWW(url);

        yield return call;

        if (call.isDone)
        {
            if ((call.error == null) && ((call.text != null) && (call.text != String.Empty)))
            {
                try
                {
                    byte[] lData = Convert.FromBase64String(call.text);
                    if (aGetReplayCallback != null)
                    {
                        aGetReplayCallback(true, lData);
                    }
                }
                catch (Exception ex)
                {
                    Debug.LogError("Catch" + ex);
                    if (aGetReplayCallback != null)
                    {
                        aGetReplayCallback(false, null);
                    }
                }
            }
            else
            {
                Debug.LogError("DoGetReplay Error!: " + call.error + "      Content: " + call.text);
                if (aGetReplayCallback != null)
                {
                    aGetReplayCallback(false, null);
                }
            }
        }
    }
}
