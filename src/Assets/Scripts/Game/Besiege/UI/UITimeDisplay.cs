/*
 * Shows the level timer and, while a challenge is being played, the pack's total time; both are
 * hidden during replay playback. Update refreshes both texts every frame from the game's counters.
 */
using UnityEngine;
using UnityEngine.UI;

public class UITimeDisplay : MonoBehaviour
{
    public Text timeOfLevel;
    public Text timeOfAll;

    void OnEnable ()
    {
        // A zero-delay Invoke runs the visibility check later, not inside OnEnable itself.
        Invoke("AllTimeVisible", 0f);
    }

    public void AllTimeVisible()
    {
        if (Game.IsPlayingChallenge())
        {
            this.timeOfAll.gameObject.SetActive(true);
        }
        else
        {
            this.timeOfAll.gameObject.SetActive(false);
        }

        if (Game.mGame.mGameRecorder.IsPlayBack() == true)
        {
            this.timeOfLevel.gameObject.SetActive(false);
            this.timeOfAll.gameObject.SetActive(false);
        }
        else
        {
            this.timeOfLevel.gameObject.SetActive(true);
        }
    }

    void Update()
    {
        float playSeconds = Game.mGame.mPlayedSec;
        this.timeOfLevel.text = MyTools.FormatTime(playSeconds, 30);
        this.timeOfAll.text = MyTools.FormatTime(Game.mGame.mGameSave.GetPlayedSec(Game.mActualPackId), 30);
    }
}
