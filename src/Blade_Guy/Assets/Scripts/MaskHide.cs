/*
 * Opens and closes menu panels that replace one another. Show waits 0.1 s, activates this panel
 * and deactivates every active entry of previousMenu, remembering the last such index; Hide
 * reactivates that remembered menu and deactivates this panel. The static inProgress flag blocks
 * both calls during Show's delay, and MainUI also holds it while a game starts.
 */
using UnityEngine;
using System.Collections;

public class MaskHide : MonoBehaviour
{
	public static bool inProgress=false;
	public int layer;
	public int previousMenuId;
	[HideInInspector]
	public bool fadingout;
	public GameObject[] previousMenu;

	public static int currentLayer=0;

	void Awake ()
	{

	}

	public void Hide()
	{
		if (!inProgress)
		{
			StopAllCoroutines();
			fadingout=true;
			previousMenu[previousMenuId].SetActive(true);
			// currentLayer is decremented here but set straight to layer when a panel is shown.
			currentLayer--;
			StartCoroutine(FadeOut());
		}
	}


	public void Show()
	{
		if (!inProgress)
		{
			StopAllCoroutines();
			inProgress=true;
			Invoke("ShowDelayed",0.1f);
		}
	}

	public void ShowInstant()
	{
		if (!inProgress)
		{
			StopAllCoroutines();
			gameObject.SetActive(true);
			fadingout=false;
			currentLayer=layer;
			for(int i=0;i<previousMenu.Length;i++)
			{
				if (previousMenu[i].activeSelf)
				{
					previousMenu[i].SetActive(false);
					previousMenuId=i;
				}
			}
		}
	}

	void ShowDelayed()
	{
		gameObject.SetActive(true);
		fadingout=false;
		currentLayer=layer;
		StartCoroutine(FadeIn());
		inProgress=false;
	}

	IEnumerator FadeOut ()
	{
		gameObject.SetActive (false);

		fadingout=false;
		yield return null;
	}

	IEnumerator FadeIn ()
	{
		gameObject.SetActive (true);
		for(int i=0;i<previousMenu.Length;i++)
		{
			if (previousMenu[i].activeSelf)
			{
				previousMenu[i].SetActive(false);
				previousMenuId=i;
			}
		}
		yield return null;
	}


}
