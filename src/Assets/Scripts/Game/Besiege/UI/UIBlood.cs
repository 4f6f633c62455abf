/*
 * Swaps the RawImage texture between the normal and blue blood textures, depending on whether the
 * blue skin is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Blood image specific.
/// </summary>
public class UIBlood : MonoBehaviour
{
    public Texture bloodSprite;
    public Texture blueBloodSprite;


    private void Awake()
    {
        // Calling OnEnable from Awake sets the texture before the first frame as well.
        this.OnEnable();
    }
    
    private void OnEnable()
    {
        if (Game.mGame.mGameSave.IsSkinEnabled(Skin.Blue))
            this.gameObject.GetComponent<RawImage>().texture = blueBloodSprite;
        else
            this.gameObject.GetComponent<RawImage>().texture = bloodSprite;
    }
}
