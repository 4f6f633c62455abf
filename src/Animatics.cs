using UnityEngine;
using UnityEngine.UI;

// The prologue / epilogue: the pictures of Resources/animatics/intro or /outro shown one by one
// on the AnimaticsPrefab object; a press shows the next, after the last (or on Cancel) it closes.
public static class Animatics
{
	private static GameObject mScreen = null;
	private static Object[] mPictures;
	private static int mPicture;

	public static void StartIntro()
	{
		Start("animatics/intro", HintSounds.HintType.Prologue);
	}

	public static void StartOutro()
	{
		Start("animatics/outro", HintSounds.HintType.Epilogue);
	}

	private static void Start(string aPath, HintSounds.HintType aVoice)
	{
		// Clearing first means a second Start replaces the running screen and stops its sound,
		// rather than leaving the old screen up beside the new one.
		Cancel();
		mPictures = Resources.LoadAll(aPath, typeof(Texture2D));
		// An empty folder opens nothing: mScreen stays null, so IsActive is false and presses are
		// ignored.
		if (mPictures.Length == 0) {
			return;
		}
		mScreen = new GameObject("Animatics", typeof(RectTransform), typeof(RawImage), typeof(Button), typeof(AnimaticsPrefab));
		mScreen.GetComponent<Button>().onClick.AddListener(mScreen.GetComponent<AnimaticsPrefab>().PicturePressed);
		mPicture = 0;
		ShowPicture();
		if (HintSounds.SP != null) {
			HintSounds.SP.PlaySound(aVoice);
		}
	}

	private static void ShowPicture()
	{
		RawImage lImage = mScreen.GetComponent<RawImage>();
		lImage.texture = mPictures[mPicture] as Texture;
	}

	public static void PicturePressed()
	{
		if (!IsActive()) {
			return;
		}
		// The index advances before the check, so a press on the last of 5 pictures (index 4)
		// makes it 5 and closes the screen.
		if (++mPicture < mPictures.Length) {
			ShowPicture();
		} else {
			Cancel();
		}
	}

	public static void Cancel()
	{
		if (mScreen != null) {
			Object.Destroy(mScreen);
			if (HintSounds.SP != null) {
				HintSounds.SP.StopAllSounds();
			}
		}
		mScreen = null;
	}

	public static bool IsActive()
	{
		return mScreen != null;
	}
}
