using UnityEngine;
using UnityEngine.UI;
using System.IO;

/// <summary>
/// Creating the Level Out the LevelButtonoOne
/// </summary>
public class LevelListOut : MonoBehaviour 
{
    // Template for the Level Window
    public GameObject levelTemplate;
    // Template for the Free Level Window
    public GameObject levelFreeTemplate;
    // Parent for the Levels
    public GameObject levelParent;
    // Scrollrect of the Parent
    public ScrollRect levelScrollRect;
    // Image for the represateneds difficulty rate
    public UnityEngine.Sprite[] difficultyImages;
    // Image for the Restart / No-Restart indicator
    public UnityEngine.Sprite[] replayImages;
    // Because we heave not only the free and DCPack, we need save where we standings
    private string lastPackID;
    
    /// <summary>
    /// Creates the different difficulty levels
    /// </summary>
    void OnEnable()
    {
        //Because we have no different componnents (like free and no-free) we have to rest the scrolrect
        if (Game.mActualPackId != lastPackID)
        {
            // The scroll position resets only when the pack changed, so returning to the same pack
            // keeps it.
            levelScrollRect.verticalNormalizedPosition = 0;
        }
        lastPackID = Game.mActualPackId;

        // The folder is checked once, and the per-stage replay file is looked up only when it
        // exists.
        bool hasReplayFiles = Directory.Exists(Path.Combine(Application.persistentDataPath, "Replays"));

        //Get all Stages
        string[] stages = Game.mGame.mPackMan.GetStages(Game.mActualPackId);

        //Check the completefollow levels
        for (int i = 0; i < stages.Length; i++)
        {
            // A per-iteration copy for the lambdas. Capturing i would give stages.Length after the
            // loop and index past the array.
            int id = i;//Closure t problem

            //Creating a new Free-level template for a Free-Level
            GameObject levelPre = Instantiate(levelFreeTemplate, levelParent.transform,false); 
            //Get its levelButton script
            LevelButton levelButton = levelPre.GetComponent<LevelButton>();

            //Process a information and show it in the levelButton template
            int diff = 0;
            string packName = string.Empty;
            string difficultyRating = string.Empty;

            // The result is ignored. For an unknown stage, name and rating stay empty and diff
            // stays 0, which shows the first difficulty sprite.
            StageBank.GetStageInfo(stages[id], ref packName, ref difficultyRating, ref diff);

            levelButton.nameText.text = packName;

            //Special for the DailyChallengePack add the current Pack name
            if (Game.mActualPackId == "DC")
            {
                string currentPackName = Game.mGame.mPackMan.GetPackNameForLevel(stages[id]);

                // With no pack name, only the stage title is shown.
                if(currentPackName != null)
                {
                    levelButton.nameText.lineSpacing = 1;
                    levelButton.nameText.text = levelButton.nameText.text + "\n<size=46>"
                        +Game.mGame.mPackMan.GetPackNameForLevel(stages[id]) + "</size>"; 
                }
            }

            //Adding the title and description
            levelButton.description.onClick.AddListener(() => { InfoWindow.SP.InfoWriteOutTitle(packName); });
            // Listeners run in the order added: title first, which opens the window and clears the
            // description, then the description, then the hint.
            levelButton.description.onClick.AddListener(() => { InfoWindow.SP.InfoWriteOutDesciption(difficultyRating); });
            levelButton.description.onClick.AddListener(() => { HintSounds.SP.PlayHintOfALevel(stages[id]); });

            // diff must be a valid index into difficultyImages.
            levelButton.difficulty.sprite = difficultyImages[diff];

            //Showing the best time so far , in form of seconds.
            float bestTime = PlayerPrefs.GetFloat("RTime"+ stages[id]);
            //Get replay indicator
            if (hasReplayFiles  && File.Exists(GameRecorder.GetReplayPath(stages[id])))
            {
                levelButton.replayButton.onClick.AddListener(() => { MainUI.SP.StartGame("*Rec" + stages[id]); });
                // Index 1 or 2 depending on whether skin 0 is enabled, so replayImages needs three
                // entries.
                levelButton.replay.sprite = replayImages[1 + (Game.mGame.mGameSave.IsSkinEnabled(0)? 1:0)];
            }
            else
            {
                levelButton.replayButton.interactable = false;
                levelButton.replay.sprite = replayImages[0];
            }

            //Show Time
            if (bestTime > 0)
            {
                levelButton.bestTime.text = MyTools.FormatTime(bestTime, 44);
            }
            else
            {
                levelButton.bestTime.text = "Not Completed";
            }

            //Start the game
            levelButton.levelButton.onClick.AddListener(() => { MainUI.SP.StartGame(stages[id]); });

            //Show levelName
            levelButton.levelName = stages[id];
        }
    }

    /// <summary>
    /// Clear all levels
    /// </summary>
    void OnDisable()
    {
        // Destroy is deferred to the end of the frame, so childCount stays fixed and every child
        // is reached. OnEnable rebuilds the list each time and relies on this clearing.
        for (int i = 0; i < levelParent.transform.childCount; i++)
        {
            Destroy(levelParent.transform.GetChild(i).gameObject);
        }
    }
}
