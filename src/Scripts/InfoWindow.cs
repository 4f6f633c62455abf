using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// When pressing on the players name, here we'are 
/// </summary>
public class InfoWindow : MonoBehaviour 
{
    /// <summary>
    /// Singleton- class
    /// </summary>
    public static InfoWindow SP;

    /// <summary>
    /// Info window
    /// </summary>
    public GameObject infoCanvas;

    /// <summary>
    /// Name 
    /// </summary>
    public Text title;

    /// <summary>
    /// Description
    /// </summary>
    public Text description;

    /// <summary>
    /// GameObject for one-Button window
    /// </summary>
    public GameObject oneButton;

    /// <summary>
    /// GameObject for two-Bitton window
    /// </summary>
    public GameObject twoButton;

    /// <summary>
    /// Only button for two-Bittonwindow
    /// </summary>
    public Button twoButtonTrigger;

    /// <summary>
    /// Own animation which only activates  InfoBladeWindow in Con> 4.6
    /// </summary>
    Animator anim;

    void Start()
    {
        // SP is set in Start, so callers that run before this Start find it null.
        SP = this;
        anim = gameObject.GetComponent<Animator>();
    }

    /// <summary>
    /// Writes out the Title. 
    /// Additionally activates own script animation. And if want you can add
    /// an extra function to the window(two-button window)
    /// </summary>
    /// <param name="text"> the name, which has written out </param>
    /// <param name="call"></param>
    public void InfoWriteOutTitle(string text , UnityAction call = null )
    {
        // if call is there, than it is the second script
        bool isTwoButton = !(call == null);

        // Exactly one of the two button layouts is active.
        twoButton.SetActive(isTwoButton);
        oneButton.SetActive(!isTwoButton);

        //Add the Function -from the script which called this Method
        if (isTwoButton)
        {
            // Old listeners are cleared so only the latest call runs. Without this, every earlier
            // opening would fire too.
            twoButtonTrigger.onClick.RemoveAllListeners();
            twoButtonTrigger.onClick.AddListener(call);
        }
        
        //Activates this window.
        if (infoCanvas.activeSelf == false)
        {
            // The description is cleared only when the window was closed. If the window is already
            // open, the previous description stays until it is overwritten.
            infoCanvas.SetActive(true);
            //Reset the wrong description
            description.text = string.Empty;
        }

        //Write out the title
        title.text = text;
        
        //Activates own animation script
        anim.SetTrigger("InfoBladeIn");
    }

    /// <summary>
    /// Description has a different name but same function as the first function
    /// </summary>
    /// <param name="text"></param>
    public void InfoWriteOutDesciption(string text)
    {
        if (infoCanvas.activeSelf == false)
        {
            // Mirrors the title method: opening the window this way clears the title. This method
            // fires no animation trigger.
            infoCanvas.SetActive(true);
            //Reset the wrong description
            title.text = string.Empty;
        }

        description.text = text;
    }

    /// <summary>
    /// Resets the window to the original and deactivates it.
    /// </summary>
    public void DeActivateInfoWindow()
    {
        // Texts are left as they are here. The next opening clears the other field.
        infoCanvas.SetActive(false);
        anim.SetTrigger("Default");
    }
}
