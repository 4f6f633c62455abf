/*
 * In Awake, destroys the GameObject unless destroyIfNotFree equals the free-version flag, so the
 * object is kept only when both are true or both are false.
 */
using UnityEngine;


public class DestroyIfFree : MonoBehaviour
{
	public bool destroyIfNotFree;
	void Awake ()
	{
		if( MainUI.mIsFreeVersion && !destroyIfNotFree)
		{
			Destroy(gameObject);
		}
		else if( destroyIfNotFree && !MainUI.mIsFreeVersion )
		{
			Destroy(gameObject);
		}
	}
}
