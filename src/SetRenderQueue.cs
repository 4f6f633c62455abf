/*
 * In Awake, sets the renderer's material render queue to RenderQueue when a Renderer with a
 * material exists. Reading material gives the renderer its own material instance.
 */
using UnityEngine;

public class SetRenderQueue : MonoBehaviour
{
	public int RenderQueue = 3000;

	// Use this for initialization
	void Awake ()
	{
		if ( this.GetComponent<Renderer>() != null && this.GetComponent<Renderer>().material != null )
		{
			this.GetComponent<Renderer>().material.renderQueue = this.RenderQueue;
		}
	}

}
