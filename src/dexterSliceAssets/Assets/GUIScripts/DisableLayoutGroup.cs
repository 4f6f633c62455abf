/*
 * When enabled, lets the LayoutGroup and ContentSizeFitter run for two frames, then turns them off
 * so the arranged layout stays fixed; disabling turns both back on.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class DisableLayoutGroup : MonoBehaviour {

	float lastPosY;

	void OnEnable() {
		StartCoroutine (StopUIReArrange ());
	}

	void OnDisable() {
		GetComponent<LayoutGroup> ().enabled = true;
		GetComponent<ContentSizeFitter> ().enabled = true;
	}

	IEnumerator StopUIReArrange(){
		yield return null;
		yield return null;
		GetComponent<LayoutGroup> ().enabled = false;
		GetComponent<ContentSizeFitter> ().enabled = false;
	}

}
