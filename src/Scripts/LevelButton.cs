using UnityEngine;
using UnityEngine.UI;

public class LevelButton : MonoBehaviour 
{
    // Every part of a level
    public Text nameText;
    public Button description;
    public Image difficulty;
    public Image replay;
    public Text bestTime; 
    public Button replayButton;
    public Button levelButton;
    public string levelName;

    // Manage Replays
    public Button manageReplayButton;

    [Space(10)]
    public GameObject levelManagerPrefab;

    public void InstLevelManager()
    {
        // The manager is a child placed at the button. Each call adds another one.
        GameObject levelManager = Instantiate(levelManagerPrefab, transform.position, Quaternion.identity, transform);
        ReplayManager replayMan = levelManager.GetComponent<ReplayManager>();

        // levelName must be set before this. false asks for the best ten, true for the last ten.
        Game.mGame.mWWWConnection.GetReplayTopTen(levelName, false, replayMan.TopTenLevel); // Already load up the Ten Best Players
        Game.mGame.mWWWConnection.GetReplayTopTen(levelName, true, replayMan.LastTenLevel); // Already load up the Ten Last Players

        replayMan.lvlButton = this;
    }
}
