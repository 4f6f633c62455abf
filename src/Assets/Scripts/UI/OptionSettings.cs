/*
 * Backs the options panel. Awake copies stored PlayerPrefs values into the sliders, toggles and
 * name field, and the public Change methods write each edit back to PlayerPrefs and apply it at
 * once to Sfx, HintSounds, BladeGame or IAPManager. The static AppStart applies the same keys with
 * the same defaults when the panel is not open, and SetPlayerName fills in a default name. The
 * panel also re-uploads high scores that were not sent. These are kept in five PlayerPrefs slots
 * indexed through LastNotSentHighScorePos, and each successful upload chains the next one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class OptionSettings : MonoBehaviour
{
        public  Slider soundMusicSlider;
        public  Slider soundVoiceSlider;
        public  Slider soundEffectSlider;
        public  Toggle vibrateToggle;
        public  Toggle shadowToggle;
        public  Toggle replayKitToggle;
        public  Toggle iAmRichToggle;
        public  Toggle showFPS;
        public  InputField playerName;
        public  Button uploadPastScores;
        public  AudioListener sound;

        /// <summary>
        /// This limit is applied to the input field and to names built in SetPlayerName and
        /// ChangeName.
        /// </summary>
        static readonly int mMaxPlayerNameLength = 20;

        /// <summary>
        /// Seconds left before the effect slider may play its test sound again; ChangeSoundEffect
        /// sets it and Update counts it down.
        /// </summary>
        float mSfxDelay;

        public AudioClip voiceTestSound;

        /// <summary>
        /// Stays false until Awake has restored the sliders, so any slider callback fired by those
        /// assignments neither saves values nor plays test sounds.
        /// </summary>
        private bool loaded;




        private void Awake()
        {
                // These defaults must match the ones in AppStart, or the panel would show a
                // different level from the one applied at startup.
                soundMusicSlider.value = PlayerPrefs.GetFloat("musicOption", 0.5f);
                soundVoiceSlider.value = PlayerPrefs.GetFloat("voiceOption", 1f);
                soundEffectSlider.value = PlayerPrefs.GetFloat("effectOption", 0.5f);




                vibrateToggle.isOn = PlayerPrefs.GetInt("vibration", 1) == 1 ? true : false;
                shadowToggle.isOn = PlayerPrefs.GetInt("shadowOption", 1) == 1 ? true : false;
                iAmRichToggle.isOn = PlayerPrefs.GetInt("IAmRich", 1) == 1 ? true : false;
                replayKitToggle.isOn = PlayerPrefs.GetInt("ReplayKit", 0) == 1 ? true : false;
                // Without ReplayKit the toggle is locked and the stored setting is cleared to 0.
                if(!ReplayKit.IsAvailableReplayKit())
                {
                        replayKitToggle.interactable = false;
                        PlayerPrefs.SetInt("ReplayKit", 0);
                }

                
                playerName.text = PlayerPrefs.GetString("nameOption", string.Empty);

                // On devices without vibration the option shows as off and cannot be changed.
                if (!SystemInfo.supportsVibration)
                {
                        vibrateToggle.isOn = false;
                        vibrateToggle.interactable = false;
                }

                playerName.characterLimit = mMaxPlayerNameLength;

                mSfxDelay = 0;
                // The restored effect and music volumes are applied directly here, because the
                // slider handlers are still blocked by loaded.
                Sfx.SetSfxVolume(soundEffectSlider.value);
                Sfx.SetMusicVolume(soundMusicSlider.value);

                loaded = true;

                // Release builds hide the IAmRich and FPS toggles; AppStart likewise forces
                // IAPManager off in those builds.
                if(MainUI.mIsReleaseVersion)
                {
                        iAmRichToggle.gameObject.SetActive(false);
                        showFPS.gameObject.SetActive(false);
                }
        }


        void Update()
        {           
                if (mSfxDelay > 0)
                {                                
                        mSfxDelay -= Time.deltaTime;
                }              
        }

        /// <summary>
        /// Applies the stored sound, vibration, shadow and IAP settings at startup without needing
        /// this panel. In release builds IAPManager is set to false whatever the stored IAmRich
        /// value.
        /// </summary>
        public static void AppStart()
        {
                Sfx.SetMusicVolume(PlayerPrefs.GetFloat("musicOption", 0.5f));
                HintSounds.SP.SetVolume(PlayerPrefs.GetFloat("voiceOption", 1));
                Sfx.SetSfxVolume(PlayerPrefs.GetFloat("effectOption", 0.5f));

                BladeGame.mNeedVibrate = PlayerPrefs.GetInt("vibration", 1) == 1 ? true : false;
                BladeGame.mNeedShadow = PlayerPrefs.GetInt("shadowOption", 1) == 1 ? true : false;

                if (MainUI.mIsReleaseVersion)
                {
                        IAPManager.Set(false);
                }
                else
                {
                        IAPManager.Set(PlayerPrefs.GetInt("IAmRich", 1) == 1 ? true : false);
                }
        }

        /// <summary>
        /// Acts only when the stored name is empty, all spaces or exactly "Player". It then takes
        /// the device name and cuts it to 20 characters, so a 25-character name keeps its first 20.
        /// It clears "Unknown", "unknown" and "&lt;unknown&gt;", cleans and trims the result and
        /// stores it, falling back to "Player" if nothing is left.
        /// </summary>
        public static void SetPlayerName()
        {
                string playerName = PlayerPrefs.GetString("nameOption", string.Empty);

                if (playerName == "Player")
                        playerName = string.Empty;

                // Only space characters are removed for this emptiness test, so other whitespace
                // counts as content.
                string playerName_Check = playerName.Replace(" ", string.Empty);

                if (playerName_Check == string.Empty)
                {
                        playerName = SystemInfo.deviceName;

                        //if player name is greter than characterLimet then trim it down 
                        if (playerName.Length > mMaxPlayerNameLength)
                                playerName = playerName.Substring(0, mMaxPlayerNameLength);

                        if (playerName == "Unknown" || playerName == "unknown" || playerName == "<unknown>")
                                playerName = string.Empty;

                        playerName = WWWConnection.GetCorrectedString(playerName);
                        playerName = playerName.Trim();

                        //if it is still empty then name it in general terms
                        if (playerName == string.Empty)
                                PlayerPrefs.SetString("nameOption", "Player");
                        else
                                PlayerPrefs.SetString("nameOption", playerName);


                }
        }

        /// <summary>
        /// A LastNotSentHighScorePos of -1 means nothing is queued. Otherwise the label shows pos +
        /// 1 scores, capped at five: pos 0 gives "Upload 1 highscore", pos 2 gives 3 and pos 9
        /// gives 5.
        /// </summary>
        void OnEnable()
        {
                int pos = PlayerPrefs.GetInt("LastNotSentHighScorePos", -1);

                if (pos == -1)
                {
                        uploadPastScores.interactable = false;
                        uploadPastScores.GetComponentInChildren<Text>().text = "No unsent highscores";
                }
                else
                {
                        uploadPastScores.interactable = true;

                        if (pos > 4)
                                pos = 5;
                        else
                                pos++;

                        if (pos == 1)
                                uploadPastScores.GetComponentInChildren<Text>().text = "Upload " + pos + " highscore";
                        else
                                uploadPastScores.GetComponentInChildren<Text>().text = "Upload " + pos + " highscores";
                }



        }

        /// <summary>
        /// Disables the button until the callback arrives, then sends the string stored in slot pos
        /// % 5. Nothing is sent when the queue is empty.
        /// </summary>
        public void UploadHighScore()
        {
                uploadPastScores.interactable = false;

                int pos = PlayerPrefs.GetInt("LastNotSentHighScorePos", -1);

                if (pos != -1)
                        Game.mGame.mWWWConnection.SendUrl(PlayerPrefs.GetString("NotSentHighScore" + pos % 5),
                            new WWWConnection.SendURLCompletedCallback(OnUploadingCompleted));
        }

        /// <summary>
        /// On success the queue position moves down by one and the next slot is uploaded. This
        /// continues until a slot with pos % 5 == 0 has been sent, which resets the position to -1;
        /// for pos 2 the slots go 2, 1, 0 and then the queue is cleared. A failure leaves the
        /// position unchanged, so the same slot is retried next time.
        /// </summary>
        void OnUploadingCompleted(bool succeed = false)
        {
                uploadPastScores.interactable = true;

                if (succeed)
                {
                        int pos = PlayerPrefs.GetInt("LastNotSentHighScorePos", -1);
                        if (pos != -1)
                        {
                                if (pos % 5 == 0)
                                {
                                        pos = -1;
                                        PlayerPrefs.SetInt("LastNotSentHighScorePos", pos);

                                        uploadPastScores.GetComponentInChildren<Text>().text = "No unsent highscores";
                                        uploadPastScores.interactable = false;
                                }
                                else
                                {
                                        pos--;
                                        PlayerPrefs.SetInt("LastNotSentHighScorePos", pos);

                                        uploadPastScores.GetComponentInChildren<Text>().text = "Upload " + pos + " highscore";
                                        UploadHighScore();
                                }
                        }
                }
                else
                {
                        // The connectivity check only chooses the message: both cases show the
                        // failure title, and the offline case adds a description.
                        StartCoroutine(MyTools.CheckInternetConnection((bool isConnected) =>
                        {
                                if (isConnected)
                                {
                                        InfoWindow.SP.InfoWriteOutTitle("Uploading failed", null);
                                }
                                else
                                {
                                        InfoWindow.SP.InfoWriteOutTitle("Uploading failed", null);
                                        InfoWindow.SP.InfoWriteOutDesciption("No Internet Connection");
                                }
                        }));
                }

        }

        /// <summary>
        /// All three slider handlers do nothing before loaded is set; after that each one saves its
        /// value and applies it immediately.
        /// </summary>
        public void ChangeSoundMusic()
        {
                if (loaded)
                {
                        PlayerPrefs.SetFloat("musicOption", soundMusicSlider.value);

                        Sfx.SetMusicVolume(soundMusicSlider.value);                      
                }

        }

        public void ChangeSoundVoice()
        {
                if (loaded)
                {
                        PlayerPrefs.SetFloat("voiceOption", soundVoiceSlider.value);

                        HintSounds.SP.SetVolume(soundVoiceSlider.value);
                        // A sample voice clip plays on each change at the new volume.
                        HintSounds.SP.SoundPlayer(voiceTestSound, 0, HintSounds.HintType.DropThemAll);
                }
        }

        public void ChangeSoundEffect()
        {
                if (loaded)
                {
                        PlayerPrefs.SetFloat("effectOption", soundEffectSlider.value);

                        Sfx.SetSfxVolume(soundEffectSlider.value);

                        // Limits the test sound to once per 0.2 s while the slider is dragged; the
                        // volume itself is still saved on every change.
                        if (mSfxDelay <= 0)
                        {
                                mSfxDelay = 0.2f;
                                Sfx.PlaySfx("Glass");
                        }
                }
        }

        public void ChangeVibrate()
        {
                PlayerPrefs.SetInt("vibration", vibrateToggle.isOn ? 1 : 0);
                BladeGame.mNeedVibrate = vibrateToggle.isOn;

                // A single vibration confirms the setting when it is turned on.
                if (BladeGame.mNeedVibrate)
                        Handheld.Vibrate();
        }

        public void ChangeShadow()
        {
                PlayerPrefs.SetInt("shadowOption", shadowToggle.isOn ? 1 : 0);
                BladeGame.mNeedShadow = shadowToggle.isOn;
        }
        public void ChangeReplayKit()
        {
                PlayerPrefs.SetInt("ReplayKit", replayKitToggle.isOn ? 1 : 0);
        }

        /// <summary>
        /// Saves the flag and passes it straight to IAPManager; on the next start AppStart
        /// reapplies it only outside release builds.
        /// </summary>
        public void IAmRich()
        {
                PlayerPrefs.SetInt("IAmRich", iAmRichToggle.isOn ? 1 : 0);
                IAPManager.Set(iAmRichToggle.isOn);
        }

        /// <summary>
        /// Cuts the name to 20 characters and cleans it. It then stores "Player" for a blank name,
        /// or the name trimmed of spaces, and updates the field to show what was saved.
        /// </summary>
        public void ChangeName()
        {
                if (playerName.text.Length > mMaxPlayerNameLength)
                        playerName.text = playerName.text.Substring(0, mMaxPlayerNameLength);

                playerName.text = WWWConnection.GetCorrectedString(playerName.text);

                if (playerName.text.Replace(" ", string.Empty) == string.Empty)
                {
                        PlayerPrefs.SetString("nameOption", "Player");
                        playerName.text = "Player";
                }
                else
                {
                        playerName.text = playerName.text.Trim(new char[] { ' ' });
                        PlayerPrefs.SetString("nameOption", playerName.text);
                }
        }

        /// <summary>
        /// Strips commas and '#' from the name field.
        /// </summary>
        public void CharacterCheck()
        {
                playerName.text = playerName.text.Replace(",", string.Empty);
                playerName.text = playerName.text.Replace("#", string.Empty);
        }

        /// <summary>
        /// Saves the name through ChangeName whenever the panel is disabled.
        /// </summary>
        void OnDisable()
        {
                ChangeName();
        }

        public void RestorePurchases()
        {
                IAPManager.RestorePurchases();
        }




}
