/*
 * Fills a leaderboard screen for the current pack. Choosing a time range clears the rows and
 * requests data. The callback then rebuilds rows from a template for the top list and, if the
 * local player is not among them, for the nearby list. lastTimeRangeInt lets late replies for an
 * older range be dropped. Rows are destroyed on every range change and on disable.
 */
using UnityEngine;
using UnityEngine.UI;

public class UILeaderBoard : MonoBehaviour
{

    public GameObject playerTemplate;

    public GameObject topParent;
    public GameObject nearbyParent;
    public ScrollRect nearbyScrollRect;
    public Text topPercent;
    public Text[] timeRangeTexts;

    /// <summary>
    /// Device UID from PackCompletedData, used to highlight the local player's row.
    /// </summary>
    private string playerUID;
    private int lastTimeRangeInt;
    private string lastTimeRange = "WEEK";

    void Awake()
    {
        playerUID = PackCompletedData.GetUID();
        Debug.Log(playerUID);
    }

    void OnEnable()
    {
        // Re-requests the range last chosen, which is WEEK on the first enable.
        SetDateScaleOfLeaderboard(lastTimeRange);

        // The daily-challenge pack labels its three range buttons differently from other packs.
        if (Game.mActualPackId == "DC")
        {
            timeRangeTexts[0].text = "DAILY";
            timeRangeTexts[1].text = "WEEK";
            timeRangeTexts[2].text = "MONTH";
        }
        else
        {
            timeRangeTexts[0].text = "WEEK";
            timeRangeTexts[1].text = "MONTH";
            timeRangeTexts[2].text = "ALL TIME";
        }
    }

    public void SetDateScaleOfLeaderboard(string scale)
    {
        lastTimeRange = scale;

        int intRange = 0;
        
        // Any other string, including DAILY, maps to range 0.
        if      (scale == "WEEK")       intRange = 0;
        else if (scale == "MONTH")      intRange = 1;
        else if (scale == "ALL TIME")   intRange = 2;

        lastTimeRangeInt = intRange;

        ClearLeaderboards();
        topPercent.gameObject.SetActive(false);

        Game.mGame.mWWWConnection.GetLeaderBoard(Game.mActualPackId, intRange, WriteLeaderboard);
    }

    private void WriteLeaderboard(bool aOk, int timePeriod, LeaderboardInfo info)
    {
        // A failed request leaves the board empty, since it was already cleared.
        if (!aOk) return;

        // Drops a reply for any range other than the one last requested, so a slow earlier reply
        // cannot overwrite the current one.
        if (timePeriod != lastTimeRangeInt) return;

        ClearLeaderboards();

        bool playerIsThere = false;

        for (int i = 0; i < info.mTop.Count; i++)
        {

            GameObject go;

            go = Instantiate(playerTemplate, topParent.transform, false);

            // Only a server UID stored with one leading space matches; the local row shows the
            // locally saved name in yellow.
            if (" " + playerUID == info.mTop[i].mUID)
            {
                go.transform.GetChild(1).GetComponent<Text>().text = PlayerPrefs.GetString("nameOption", string.Empty);
                go.transform.GetChild(1).GetComponent<Text>().color = Color.yellow;
                playerIsThere = true;
            }
            else
            {
                go.transform.GetChild(1).GetComponent<Text>().text = info.mTop[i].mName.TrimStart(' ');
            }

            // For the daily challenge outside range 0, the time is shown as a raw number;
            // otherwise it is formatted as a time.
            if (timePeriod != 0 && Game.mActualPackId == "DC")
            {
                go.transform.GetChild(2).GetComponent<Text>().text = string.Empty + info.mTop[i].mTime;
            }
            else
            {
                go.transform.GetChild(2).GetComponent<Text>().text = MyTools.FormatTime(info.mTop[i].mTime, 36);
            }

            // In the template, child 1 is the name, child 2 the time and child 3 the place.
            go.transform.GetChild(3).GetComponent<Text>().text = "<size=38>#</size>" + info.mTop[i].mPlace; 
        }

        if (!playerIsThere && info.mNeighbours.Count > 0)
        {
            for (int i = 0; i < info.mNeighbours.Count; i++)
            {
                GameObject go;

                go = Instantiate(playerTemplate, nearbyParent.transform, false);

                if (" " + playerUID == info.mNeighbours[i].mUID)
                {
                    go.transform.GetChild(1).GetComponent<Text>().text = PlayerPrefs.GetString("nameOption", string.Empty);
                    go.transform.GetChild(1).GetComponent<Text>().color = Color.yellow;
                }
                else
                {
                    go.transform.GetChild(1).GetComponent<Text>().text = info.mNeighbours[i].mName.TrimStart(' ');
                }

                if (timePeriod != 0 && Game.mActualPackId == "DC")
                {
                    go.transform.GetChild(2).GetComponent<Text>().text = string.Empty + info.mNeighbours[i].mTime;
                }
                else
                {
                    go.transform.GetChild(2).GetComponent<Text>().text = MyTools.FormatTime(info.mNeighbours[i].mTime, 36);
                }

                go.transform.GetChild(3).GetComponent<Text>().text = string.Empty;
            }

            // Centres the nearby list a moment after the rows are created, giving the layout time
            // to update.
            Invoke("ScroolPosCenter", 0.1f);

            nearbyParent.gameObject.SetActive(true);
        }
        else
        {
            topPercent.gameObject.SetActive(false);
            nearbyParent.gameObject.SetActive(false);
        }
    }

    private void ScroolPosCenter()
    {
        nearbyScrollRect.verticalNormalizedPosition = 0.5f;
    }

    private void OnDisable()
    {
        ClearLeaderboards();
    }

    private void ClearLeaderboards()
    {
        // Destroy takes effect at the end of the frame, so childCount and indices stay stable
        // while the loop runs.
        for(int i = 0; i < topParent.transform.childCount; i++)
        {
            Destroy(topParent.transform.GetChild(i).gameObject);
        }

        for (int i = 0; i < nearbyParent.transform.childCount; i++)
        {
            Destroy(nearbyParent.transform.GetChild(i).gameObject);
        }
    }
}
