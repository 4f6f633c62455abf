/*
 * Plays the Sfx sound named in nameOfSfx, which defaults to "Glass", when invoked.
 */
using UnityEngine;

public class PlaySfx : MonoBehaviour {

	public string nameOfSfx = "Glass";
	public void playGlassFsx()
	{
		Sfx.PlaySfx ( nameOfSfx, false );
	}
}
