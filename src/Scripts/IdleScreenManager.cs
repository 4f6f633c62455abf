using UnityEngine;
using UnityEngine.SceneManagement;

public class IdleScreenManager : MonoBehaviour {

    // Code to lower frame rate to save battery and keep the screen awake.
    void Awake()
    {
        Application.targetFrameRate = 15;
        // -1 keeps the screen from sleeping.
        Screen.sleepTimeout = -1;
    }

    // Loading the game.
    public void LoadGame()
    {
        SceneManager.LoadScene(0);
    }

    // Reloading the game when the app is paused or resumed.
    void OnApplicationPause(bool aPause)
    {
        // Unity calls this on both pause and resume, so either one reloads scene 0.
        LoadGame();
    }
}
