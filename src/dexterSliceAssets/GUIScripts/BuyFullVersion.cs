/*
 * Shows a buy button; pressing it logs an analytics custom event and opens a store page through
 * Application.OpenURL.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

/// <summary>
/// Awake also runs in the editor, so the button is activated there too.
/// </summary>
[ExecuteInEditMode()]
public class BuyFullVersion : MonoBehaviour {


	public GameObject buyButton;
	
	void Awake() {
		buyButton.SetActive(true);
	}
	
	public void OpenLink() {
		Analytics.CustomEvent("Buy Dexter Slice .Free", new Dictionary<string, object>());
		Application.OpenURL("market://details?id=YOUR_APP_PACKAGE_ID");
	}
}
