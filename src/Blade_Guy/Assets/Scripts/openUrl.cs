/*
 * Records a custom analytics event carrying the free-version flag, then opens the configured url
 * through Application.OpenURL.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;

public class OpenUrl : MonoBehaviour
{
		public string url = "http://www.sho.com/order?s_cid=da-dexter-5576";

		public void OpenLink ()
		{
        string name = "Stream Showtime";
        Dictionary<string, object> cutSlot = new Dictionary<string, object>();
        cutSlot.Add("Free Version", MainUI.mIsFreeVersion);
        Analytics.CustomEvent(name, cutSlot);
        Application.OpenURL (url);
		}

}
