using UnityEngine;
using UnityEngine.SceneManagement;

public class IdleScreenTrigger : MonoBehaviour {

    private float idleTime;

    // Keep the screen from going to sleep.
    void Start()
    {
        Screen.sleepTimeout = -1;
    }

	// Code that brings up the idle screen if the player idles long enough in the main menu.
    void Update()
    {
        // Reset the timer when the screen is touched.
        if (Input.touchCount > 0)
        {
            // Any touch restarts the countdown.
            idleTime = 0;
        }
        // Start countdown when the player isn't playing the game.
        else if (!Game.mGame.mGameRecorder.IsPlayBack() || BladeGame.mBladeGame.mGameOver)
        {
            // Unscaled time, so the countdown still runs when timeScale is zero.
            idleTime += Time.unscaledDeltaTime;
        }

        // Load the idle screen.
        if (idleTime > 120)
        {
            // After 120 seconds without touch, scene 1 is loaded.
            SceneManager.LoadScene(1);
        }
    }

	// Reset the idle screen countdown when the app is paused or resumed.
    void OnApplicationPause(bool aPause)
    {
        idleTime = 0;
     }
}
