/*
 * Deactivates its own GameObject when AnimationEnd is invoked.
 */
using UnityEngine;

public class LevelNameAnimationEnd : MonoBehaviour 
{

	public void AnimationEnd()
	{
		gameObject.SetActive ( false ) ;
	}
}
