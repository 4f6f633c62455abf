/*
 * Logs a "Rate Game" analytics event with the free-version flag, opens the game's store page, and
 * records in PlayerPrefs that the rating link was used.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.Analytics;

public class RateUrl : MonoBehaviour
{
        public void OpenLink()
        {
                string eventName = "Rate Game";
                Dictionary<string, object> paramaters = new Dictionary<string, object>();

                paramaters.Add("Free Version", MainUI.mIsFreeVersion);

                Analytics.CustomEvent(eventName, paramaters);

                Application.OpenURL("market://details?id=com.example.slicegame");
                PlayerPrefs.SetInt("RatedApp", 1);
        }
}
