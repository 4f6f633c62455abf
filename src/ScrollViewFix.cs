/*
 * On Start, if the ScrollRect's vertical scrollbar object is inactive, sets the RectTransform's
 * left offset to leftIfNoScrollbar and keeps its bottom offset.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollViewFix : MonoBehaviour 
{
	public int leftIfNoScrollbar;

	void Start () 
	{
		if ( !gameObject.GetComponent <ScrollRect> ().verticalScrollbar.gameObject.activeSelf )
		{
			gameObject.GetComponent <RectTransform> ().offsetMin = new Vector2( leftIfNoScrollbar, gameObject.GetComponent <RectTransform> ().offsetMin.y );
		}
	}
}
