/*
 * Activates each linked GameObject when this component is enabled, and deactivates the non-null
 * ones when it is disabled.
 */
using UnityEngine;

public class LinkedGameObject : MonoBehaviour 
{
	public GameObject[] linked;

	private void OnEnable()
	{
		foreach( GameObject obj in linked )
		{
			obj.SetActive ( true );
		}
	}

	private void OnDisable()
	{
		foreach( GameObject obj in linked )
		{
			if ( obj != null )
			{
				obj.SetActive ( false );
			}
		}
	}
}
