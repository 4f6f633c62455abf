/*
 * Sets a RawImage's uvRect so the image shows the part of a background texture that lies behind it
 * on screen. It assumes the background is scaled to screen width and centred vertically, with
 * equal overflow cut at top and bottom.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class GlassUV : MonoBehaviour {
    Camera cam;
		
	public float bgWidth;
	public float bgHeight;
	public float offsetX;
	public float offsetY;
	public float zoom = 0.95f;
	public bool gameTexture;
	
	RawImage Background;
	RectTransform Trf;
	
	void Start () {
		Background = gameObject.GetComponent<RawImage>();
		if(gameTexture==true) {
			Background.texture = RenderTextureReSize.gameTexture;
		}
		Trf = gameObject.GetComponent<RectTransform>();
		cam = Game.mGame.mUICamera.GetComponent<Camera>();
	}
	void LateUpdate () {
		Vector3[] corner = new Vector3[4];
		Trf.GetWorldCorners(corner);
		Vector3 min = RectTransformUtility.WorldToScreenPoint(cam, corner[0]);
		Vector3 max = RectTransformUtility.WorldToScreenPoint(cam, corner[2]);
		float minScreenX = min.x / Screen.width;
		float maxScreenX = max.x / Screen.width;
		float scale = Screen.width / bgWidth;
		float imageHeight = bgHeight * scale;
		// For example, a 1080x2400 background on a 1080x1920 screen gives scale 1, 240 px cut at
		// each side and blacksPercent 0.1, so screen y maps into v from 0.1 to 0.9.
		float blacksHeight = (imageHeight - Screen.height)/2f;
		float blacksPercent = blacksHeight/imageHeight;
		float remainPercent = 1f - 2f*blacksPercent;
		float minScreenY = blacksPercent + remainPercent* min.y / Screen.height;
		float yheight = remainPercent * (max.y - min.y)/Screen.height;
		// Offsets are in units of the rect's own UV size, doubled; zoom then scales the size but
		// not the origin.
		float moveX = - offsetX * (maxScreenX-minScreenX)*2.0f;
		float moveY = + offsetY * yheight *2.0f;
		
		Background.uvRect = new Rect(new Vector2(minScreenX-moveX,minScreenY-moveY),new Vector2(maxScreenX-minScreenX-moveX,yheight-moveY)*zoom);
	}
}
