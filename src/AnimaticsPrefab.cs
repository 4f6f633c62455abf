/*
 * Forwards UI button events to the static Animatics picture-press and cancel handlers.
 */
using UnityEngine;

public class AnimaticsPrefab : MonoBehaviour {

	public void PicturePressed()
	{
		Animatics.PicturePressed ( );
	}

	public void CancelAnim()
	{
		Animatics.Cancel ();
	}
}
