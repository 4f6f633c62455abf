/*
 * Appends the current pack's name as a second line to the menu title captured in Awake, at font
 * size 50 with tighter line spacing. Unrecognised pack ids show the title alone at size 66. P1/FP
 * and P2/BP share names, P3 to P5 index the free pack names, P6 uses the in-development name and
 * DC shows Daily Challenge.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class UIMenuName : MonoBehaviour
{
    private Text text;
    private string menuMainName;

    private static Dictionary<string, int> dt;

    private void Awake()
    {
        text = this.gameObject.GetComponent<Text>();
        // Storing the title once keeps repeated enables from stacking pack names.
        menuMainName = text.text;
    }

    private void OnEnable()
    {
        text.fontSize = 50;
        text.lineSpacing = 0.76f;

        string packName;

        switch (Game.mActualPackId)
        {
            case "P1": case "FP": packName = "\n" + MainUI.mFreePackNames[0]; break;
            case "P2": case "BP": packName = "\n" + MainUI.mFreePackNames[1]; break;
            case "P3": packName = "\n" + MainUI.mFreePackNames[2]; break;
            case "P4": packName = "\n" + MainUI.mFreePackNames[3]; break;
            case "P5": packName = "\n" + MainUI.mFreePackNames[4]; break;
            case "P6": packName = "\n" + MainUI.mInDevPackName; break;
            case "DC": packName = "\nDaily Challenge"; break;
            default:
                text.fontSize = 66;
                text.lineSpacing = 1f;
                packName = string.Empty;
                break;
        }

        text.text = menuMainName + packName;
    }
}
