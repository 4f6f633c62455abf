/*
 * Destroys its GameObject at Start whenever MainUI's release-version flag is set.
 */
using UnityEngine;

public class DestroyIfRelease : MonoBehaviour 
{
	void Start () 
	{
		if ( MainUI.mIsReleaseVersion )
		{
			Destroy(gameObject);
		}
	}
}
