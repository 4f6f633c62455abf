/*
 * On start, plays the "ReplayUIblue" animation if skin 0 is enabled.
 */
using UnityEngine;

public class ReplayUIBlueText : MonoBehaviour {

	private void Start() {
		if (Game.mGame.mGameSave.IsSkinEnabled(0)) {
			gameObject.GetComponent<Animation>().Play("ReplayUIblue");
		}
	}
}
