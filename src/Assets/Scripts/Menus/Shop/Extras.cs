/*
 * Builds the Extras shop list each time the panel is enabled and clears it when the panel is
 * disabled. Init creates one prefab item per index, and SetupItem fills each item's texts, unlock
 * gate and button label from its index. Clicks come back through OnButtonclick with that index.
 * Indices 2 and 3 start the intro and outro animatics, and any other index toggles the matching
 * skin bit in GameSave. Every click saves the game, then finds the item by name and runs SetupItem
 * again so its label matches the new state.
 */
using UnityEngine;
using UnityEngine.UI;

public class Extras : MonoBehaviour {

    /// <summary>
    /// Prefix for item object names; OnButtonclick depends on it to find an item again as "Extras_"
    /// plus its index.
    /// </summary>
    private static readonly string mItemName = "Extras_";

    public GameObject parentOfItems;
    public GameObject items;

    public Extras()
    {
    }

    void OnEnable()
    {
        Init();
    }

    void OnDisable()
    {
        Close();
    }

    void Init()
    {
        MainUI.SP.SwitchMusic(MusicTypes.MainScreenMusic);

        // Builds only indices 2 and 3; SetupItem also has branches for 0 and 1.
        for (int i = 2; i < 4; ++i)
        {
            AddItem(i, gameObject);
        }
        // Moves whatever child is first under parentOfItems to the end of the sibling order, which
        // changes where it appears in the layout.
        parentOfItems.transform.GetChild(0).SetAsLastSibling();
    }

    public virtual void Close()
    {
        MyTools.DestroyChildren(parentOfItems);
    }

    public void AddItem(int aNdx, GameObject aListener)
    {
        GameObject item = MyTools.AddChildPrefabFromLink(parentOfItems, items, -1, true);
        item.name = mItemName + aNdx;

        SetupItem(aNdx, item, aListener);
    }

    /// <summary>
    /// The index sets the ButtonClick ID, and clicks call back with that ID. The "Text", "Desc" and
    /// "ButtonText" children must exist under the item.
    /// </summary>
    void SetupItem(int aNdx, GameObject aItem, GameObject aListener)
    {
        GameObject textObj = MyTools.FindObjectReq(aItem, "Text");
        GameObject descObj = MyTools.FindObjectReq(aItem, "Desc");
        GameObject buttonTextObj = MyTools.FindObjectReq(aItem, "ButtonText");
        ButtonClick lButtonClickAnim = aItem.GetComponent<ButtonClick>();

        lButtonClickAnim.ID = aNdx;
        lButtonClickAnim.Listener = aListener;

        // Indices 0 and 2 remove any unlock gate. Indices 1 and 3 configure PackUnlock with a pack
        // to complete and a level limit, so their items need that component.
        if (aNdx == 0)
        {
            textObj.GetComponent<Text>().text = "Blue Blood";
            descObj.GetComponent<Text>().text = "Maybe you're a little squeamish. Maybe blue's your color.";
            PackUnlock iPack0 = aItem.GetComponent<PackUnlock>();
            if (iPack0 != null)
            {
                aItem.GetComponent<PackUnlock>().enabled = true;
                aItem.GetComponent<PackUnlock>().Remove();
            }
        }
        else if (aNdx == 1)
        {
            textObj.GetComponent<Text>().text = "Golden Blades";
            descObj.GetComponent<Text>().text = "Clear all 120 levels to unlock these beauties.";

            aItem.GetComponent<PackUnlock>().infoWriteOutTitle = "Golden Blades Locked!";
            aItem.GetComponent<PackUnlock>().packIdToComplete = "All";
            aItem.GetComponent<PackUnlock>().limit = 120;

            aItem.GetComponent<PackUnlock>().enabled = true;
        }
        else if (aNdx == 2)
        {
            textObj.GetComponent<Text>().text = "Prologue";
            descObj.GetComponent<Text>().text = "So just what has our hero been up to lately?";
            PackUnlock iPack2 = aItem.GetComponent<PackUnlock>();
            if (iPack2 != null)
            {
                aItem.GetComponent<PackUnlock>().enabled = true;
                aItem.GetComponent<PackUnlock>().Remove();
            }
            buttonTextObj.SetActive(false);
        }
        else if (aNdx == 3)
        {
            textObj.GetComponent<Text>().text = "Epilogue";
            descObj.GetComponent<Text>().text = "Complete all levels to see how it all ends.";

            aItem.GetComponent<PackUnlock>().infoWriteOutTitle = "Epilogue Locked!";
            aItem.GetComponent<PackUnlock>().packIdToComplete = "FP";
            aItem.GetComponent<PackUnlock>().limit = 20;
            aItem.GetComponent<PackUnlock>().packToCompleteName = "O Negative";

            aItem.GetComponent<PackUnlock>().enabled = true;
            buttonTextObj.SetActive(false);
        }

        // The label follows the skin bit that has the same number as the item index.
        if (Game.mGame.mGameSave.IsSkinEnabled(aNdx))
        {
            buttonTextObj.GetComponent<Text>().text = "Disable";
        }
        else
        {
            buttonTextObj.GetComponent<Text>().text = "Enable";
        }
    }

    /// <summary>
    /// Ids 2 and 3 only play animatics; the other ids flip their skin bit, and skin 0 also switches
    /// the shop syringe merge.
    /// </summary>
    public void OnButtonclick(int aButtonId)
    {
        if (aButtonId == 2) // intro
        {
            Animatics.StartIntro();
        }
        else if (aButtonId == 3) // epilogue
        {
            Animatics.StartOutro();
        }
        else if (Game.mGame.mGameSave.IsSkinEnabled(aButtonId))
        {
            Game.mGame.mGameSave.SetSkin(aButtonId, false);
            if (aButtonId == 0)
                MainUI.SP.shopSyringeMerge(false);
        }
        else
        {
            Game.mGame.mGameSave.SetSkin(aButtonId, true);
            if (aButtonId == 0)
                MainUI.SP.shopSyringeMerge(true);
        }
        // Saves on every click, including the animatic ids, and flushes to disk.
        Game.mGame.mGameSave.Save();

        // Finds the item by its "Extras_" name and sets it up again so the button reads Enable or
        // Disable as the new state requires.
        GameObject item = MyTools.FindObjectReq(gameObject, mItemName + aButtonId);
        if (item != null)
        {
            SetupItem(aButtonId, item, gameObject);
        }
    }
}
