/*
 * Starts the named stage through MainUI half a second after Start, but only when the stage name is
 * longer than one character.
 */
using UnityEngine;

public class TestUI : MonoBehaviour
{
    public string AutoStartThisStage = string.Empty;

    // Use this for initialization
    void Start()
    {
        if (AutoStartThisStage.Length > 1)
        {
            Invoke("StartStage", 0.5f);
        }
    }

    void StartStage()
    {
        gameObject.GetComponent<MainUI>().StartGame(AutoStartThisStage);
    }

}
