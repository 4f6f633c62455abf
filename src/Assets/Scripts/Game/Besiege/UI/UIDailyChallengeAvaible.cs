/*
 * Enables the daily-challenge button only once challenge stages are available. On enable it clears
 * stored challenge data, then either uses stages already held or requests them. A failed request
 * shows the connection indicator and retries after nine seconds. A successful reply registers the
 * stages as pack "DC".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UIDailyChallengeAvaible : MonoBehaviour {

    public Button button;
    public GameObject connnection;

    // Use this for initialization
    void OnEnable () {

        // Stops any pending retry from an earlier enable before a new request can start.
        StopAllCoroutines();
        
        Game.mGame.mWWWConnection.RemoveDailyChallenge();
        
	    if (Game.mGame.mWWWConnection.mDailyChellenegeStages.Count > 0)
	    {
            button.interactable = true;
        }
	    else
	    {
	        Game.mGame.mWWWConnection.GetDailyChallenge(DailyChallengeCallback);
            button.interactable = false;
        }

	    connnection.SetActive(false);
    }

    private void DailyChallengeCallback(bool succeed = false)
    {
        if (succeed)
        {
            Game.mGame.mPackMan.AddPack("DC", Game.mGame.mWWWConnection.mDailyChellenegeStages.ToArray());
            button.interactable = true;
            connnection.SetActive(false);
        }
        else
        {
            connnection.SetActive(true);

            StartCoroutine(DelayedDailyChallangeGet());
        }
    }

    private IEnumerator DelayedDailyChallangeGet()
    {
        yield return new WaitForSeconds(9f);

        Game.mGame.mWWWConnection.GetDailyChallenge(DailyChallengeCallback);
    }
}
