/*
 * On Start, including in edit mode, sets the RawImage's UV x to |hash mod maxX|, a per-instance
 * value below maxX.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class ScratchRandomizer : MonoBehaviour
{
	public float maxX = 0.57f;

	void Start () 
	{
		RawImage rawImg = gameObject.GetComponent<RawImage>();
		Rect uv = rawImg.uvRect; 
		uv.x = Mathf.Abs(gameObject.GetHashCode()%maxX);
		rawImg.uvRect = uv;
	}
}
