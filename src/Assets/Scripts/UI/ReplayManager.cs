/*
 * Runs the replay menu opened for one level button. Start disables the level button and enables
 * uploading only when a local replay file exists, passes the win check and has not been uploaded
 * before. TopTenLevel and LastTenLevel receive server replay lists and fill the two dropdowns. The
 * playback methods fetch the chosen replay, and RunReplay passes its bytes on through the static
 * currentReplay before starting the game. DestroyMenu undoes Start's changes and removes the menu.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System.IO;
using System.Globalization;

public class ReplayManager : MonoBehaviour {

        /// <summary>
        /// Replay bytes passed to the game for playback; shared by all instances and cleared
        /// whenever a menu starts or closes.
        /// </summary>
        public static byte[] currentReplay;

        string currentReplayName;

        public Button sendReplay;
        public Button playbackTopButton;
        public Button playbackLastButton;
        public Dropdown replaysTopDropdown; 
        public Dropdown replaysLastDropdown;
    
        /// <summary>
        /// Whether this menu's send button may be re-enabled after any upload finishes. It becomes
        /// false once the replay is missing, not a win, or already sent.
        /// </summary>
        public bool uploadInteractable = true;

        /// <summary>
        /// The server lists are kept so that a dropdown index maps back to its ReplayInfo.
        /// </summary>
        List<ReplayInfo> topTen;
        List<ReplayInfo> lastTen;

        /// <summary>
        /// Must be assigned before Start runs, since Start, SendReplay and the callbacks
        /// dereference it.
        /// </summary>
        [HideInInspector]
        public LevelButton lvlButton;


        void Start()
        {
                // The uploaded flag is stored per level name; ReplaySend sets it after a
                // successful upload.
                if (PlayerPrefs.GetInt("ReplayUploaded" + lvlButton.levelName) == 1)
                {
                        sendReplay.GetComponentInChildren<Text>().text = "Replay Sent";
                        sendReplay.interactable = false;
                        uploadInteractable = false;
                }

                lvlButton.levelButton.interactable = false;

                currentReplay = null;

                string REPLAY_FILE_PATH = GameRecorder.GetReplayPath(lvlButton.levelName);

                if (!File.Exists(REPLAY_FILE_PATH))
                {
                        sendReplay.interactable = false;
                        uploadInteractable = false;
                }
                else if (!GameRecorder.IsReplayWin(File.ReadAllBytes(REPLAY_FILE_PATH)))
                {
                        sendReplay.interactable = false;
                        uploadInteractable = false;
                }
            
        }

        public void SendReplay()
        {
                string REPLAY_FILE_PATH = GameRecorder.GetReplayPath(lvlButton.levelName);            

                byte[] replayData = File.ReadAllBytes(REPLAY_FILE_PATH);

                // The stored replay time is formatted with the invariant culture, so the decimal
                // separator is always a dot.
                Game.mGame.mWWWConnection.SendReplay(replayData,lvlButton.levelName, PlayerPrefs.GetFloat("ReplayTime" + lvlButton.levelName).ToString(CultureInfo.InvariantCulture), 
                    new WWWConnection.SendRepalyCompletedCallback(ReplaySend));



                // Every open ReplayManager disables its send button while an upload runs;
                // ReplaySend turns them back on.
                foreach(ReplayManager replayManager in FindObjectsOfType<ReplayManager>())
                {
                        replayManager.sendReplay.interactable = false;                        
                }

                
        }

        /// <summary>
        /// On success the level is marked uploaded and the menu is closed. On failure a title is
        /// shown, with a description only when offline. In both cases every menu whose
        /// uploadInteractable is still true gets its send button back.
        /// </summary>
        public void ReplaySend(bool succes)
        {
                if(succes)
                {                       
                        PlayerPrefs.SetInt("ReplayUploaded" + lvlButton.levelName, 1);
                        sendReplay.GetComponentInChildren<Text>().text = "Replay Sent";


                        DestroyMenu();
                }
                else
                {
                        
                        InfoWindow.SP.InfoWriteOutTitle("Uploading Failed!");

                        StartCoroutine(MyTools.CheckInternetConnection((bool isConnected) =>
                        {
                                if (isConnected)
                                {
                                }
                                else
                                {                                       
                                        InfoWindow.SP.InfoWriteOutDesciption("No Internet Connection!");
                                }
                        }));                        
                }

                foreach (ReplayManager replayManager in FindObjectsOfType<ReplayManager>())
                {
                        if(replayManager.uploadInteractable)
                                replayManager.sendReplay.interactable = true;
                }
        }

        public void PlayBackReplayTop()
        {
                ActivateReplayButtons(false);

                // The controls stay disabled until RunReplay reports back. The dropdown value
                // indexes topTen because the options were added in list order.
                Game.mGame.mWWWConnection.GetReplay(topTen[replaysTopDropdown.value].mReplayID, new WWWConnection.GetReplayCallback(RunReplay));
                currentReplayName = topTen[replaysTopDropdown.value].mLevelName;
        }

        public void PlayBackReplayLast()
        {
                ActivateReplayButtons(false);

                Game.mGame.mWWWConnection.GetReplay(lastTen[replaysLastDropdown.value].mReplayID, new WWWConnection.GetReplayCallback(RunReplay));
                currentReplayName = lastTen[replaysLastDropdown.value].mLevelName;
        }

        public void RunReplay(bool succes, byte[] replay)
        {
                // Unity's overloaded equality makes a destroyed component compare equal to null,
                // so a download that finishes after the menu has closed is ignored.
                if (this == null)
                        return;

                if (!succes)
                {
                        ActivateReplayButtons(true);
                        InfoWindow.SP.InfoWriteOutTitle("Failed to get replay!");
                        return;
                }

                print("Replaystarted" + succes + replay.Length);

                currentReplay = replay;
                // Starts the level named "*Rec" plus the replay's level name, with currentReplay
                // already set.
                MainUI.SP.StartGame("*Rec" + currentReplayName);
        }

        void ActivateReplayButtons(bool active)
        {
                playbackLastButton.interactable = active;
                replaysTopDropdown.interactable = active;
                playbackTopButton.interactable = active;
                replaysLastDropdown.interactable = active;
        }

        /// <summary>
        /// Callback for the top list; an empty list leaves the dropdown and play button untouched.
        /// Each option reads like "1: &lt;size=23&gt;time  name&lt;/size&gt;", with the time parsed
        /// from an invariant-culture string before formatting.
        /// </summary>
        public void TopTenLevel(bool success, List<ReplayInfo> info)
        {
                if (!success)
                {
                        InfoWindow.SP.InfoWriteOutTitle("Failed to get replay list!");
                        return;
                }

                if (info.Count > 0)
                {
                        topTen = info;
                        List<string> names = new List<string>();

                        for (int i = 0; i < info.Count; i++)
                                names.Add((i + 1) + ": <size=23>" + MyTools.FormatTime(float.Parse(info[i].mTime, CultureInfo.InvariantCulture)) + "  " + info[i].mPlayerName + "</size>");

                        replaysTopDropdown.AddOptions(names);

                        playbackTopButton.interactable = true;
                }
        }

        /// <summary>
        /// Works like TopTenLevel for the most recent replays, and also prints each name and id to
        /// the log.
        /// </summary>
        public void LastTenLevel(bool success, List<ReplayInfo> info)
        {
                if (!success)
                {
                        InfoWindow.SP.InfoWriteOutTitle("Failed to get replay list!");
                        return;
                }
                if (info.Count > 0)
                {
                        lastTen = info;
                        List<string> names = new List<string>();

                        for (int i = 0; i < info.Count; i++)
                        {
                                names.Add((i + 1) + ": <size=23>" + MyTools.FormatTime(float.Parse(info[i].mTime, CultureInfo.InvariantCulture)) + "  " + info[i].mPlayerName + "</size>");
                                print("------" + info[i].mPlayerName + " _ " + info[i].mReplayID);
                        }
                        replaysLastDropdown.AddOptions(names);

                        playbackLastButton.interactable = true;
                }
        }


        /// <summary>
        /// Enabling the menu again closes it once lvlButton is set; while lvlButton is still null
        /// the call has no effect.
        /// </summary>
        void OnEnable()
        {
                DestroyMenu();
        }

        /// <summary>
        /// Restores the level button, clears the shared replay buffer and destroys the menu. Does
        /// nothing when no level button was assigned.
        /// </summary>
        public void DestroyMenu()
        {
                if (lvlButton == null)
                        return;

                lvlButton.levelButton.interactable = true;

                currentReplay = null;

                Destroy(gameObject);
        }

}
