/*
 * Quits a running replay: it ends the game early, stops replay playback and hides the restart
 * canvas.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReplayUI : MonoBehaviour {

	

        public void ReplayQuit()
        {
                BladeGame.mBladeGame.EarlyQuit();

                Game.mGame.mGameRecorder.StopReplay();

                MainUI.SP.canvasRestartLevel.SetActive(false);
        }
}
