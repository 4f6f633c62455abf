/*
 * Destroys its GameObject on request, or as soon as the component is disabled.
 */
using UnityEngine;

public class Destroy : MonoBehaviour 
{
	public void DestroySelf()
	{
		Destroy(gameObject);
	}

    private void OnDisable()
    {
        DestroySelf();   
    }
}
