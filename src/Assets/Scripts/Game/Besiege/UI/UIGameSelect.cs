/*
 * Switches to the other-music track whenever this screen is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIGameSelect : MonoBehaviour
{
    public Button continueButton;

    public void OnEnable()
    {
        MainUI.SP.SwitchMusic(MusicTypes.OtherMusic);
    }
}
