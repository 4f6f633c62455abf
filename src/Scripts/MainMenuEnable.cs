/*
 * Wires the play button once and resets the music and daily-challenge state each time the menu is
 * enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuEnable : MonoBehaviour 
{
    public Button play;
    public MaskHide packSelect;
    public MaskHide freePack;


	// Use this for initialization
	void Start () 
    {
        UIPhysicsButtons phy = play.gameObject.GetComponent<UIPhysicsButtons>();
        // The UIPhysicsButtons component is fetched once and captured by the listener, which shows
        // the pack-selection panel.
        play.onClick.AddListener(() => 
        {
            phy.ShowUI(packSelect);
        });
	}

    void OnEnable()
    {
        if (MainUI.SP != null)
        {
            MainUI.SP.SwitchMusic(MusicTypes.MainScreenMusic);
        }

        // Each step is skipped when its object is not yet set.
        if ((Game.mGame != null) && (Game.mGame.mWWWConnection != null))
        {
            Game.mGame.mWWWConnection.RemoveDailyChallenge();
        }
    }
}
