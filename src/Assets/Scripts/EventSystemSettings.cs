/*
 * Scales the event system's drag threshold to the screen resolution once, at startup.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class EventSystemSettings : MonoBehaviour
{
	[SerializeField]
	private EventSystem eventSystem;
	[SerializeField]
	private Canvas canv;

	[SerializeField]
	private float referencePixelDrag = 0.1f;

	/// <summary>
	/// The threshold is sqrt(width*height)*referencePixelDrag, rounded up and never below 4, so a
	/// 1920x1080 screen gives 1440*0.1 = 144 pixels.
	/// </summary>
	private void Awake()
	{
		//Scale Drag depending on screen size
		eventSystem.pixelDragThreshold = Mathf.Max(4, Mathf.CeilToInt(Mathf.Pow(Screen.width * Screen.height, 0.5f) * referencePixelDrag));
	}
}
