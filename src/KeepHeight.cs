/*
 * In Awake, multiplies a RectTransform's height by 0.5625 × screen height/width and moves it up by
 * half the change.
 */
using UnityEngine;

public class KeepHeight : MonoBehaviour 
{
	void Awake () 
	{
		RectTransform rt = gameObject.GetComponent<RectTransform>();

		float oldY = rt.sizeDelta.y;
		rt.sizeDelta = new Vector2(rt.sizeDelta.x, rt.sizeDelta.y*0.5625f*Screen.height/Screen.width);
		rt.anchoredPosition = new Vector2(rt.anchoredPosition.x, (rt.sizeDelta.y - oldY)/2 + rt.anchoredPosition.y);
	}
}
