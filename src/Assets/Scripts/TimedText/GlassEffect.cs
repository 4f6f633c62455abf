/*
 * Maps a RawImage's texture onto a UI element so that the element shows the part of the background
 * that lies behind it on screen, shrunk around its centre by zoom. Start works out how the
 * background is cropped to the screen. Each mesh rebuild converts the element's corners to screen
 * positions and then to background UVs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI;

[ExecuteInEditMode]
public class GlassEffect : UnityEngine.UI.BaseMeshEffect
{


	#region IMeshModifier implementation

	Camera cam;
	private RawImage Background;
	public float bgWidth;
	public float bgHeight;
	float mBottom;
	float mMid;

	public float offsetX;
	public float offsetY;
	float mTX;
	float mTY;
	public float zoom = 0.95f;

	Vector2[] mUV = new Vector2[4];

	RectTransform Trf;

	public bool gameTexture;

	void Start ()
	{
		this.Background = this.gameObject.GetComponent<UnityEngine.UI.RawImage>();
		if(gameTexture)
		{
		this.Background.texture = RenderTextureReSize.gameTexture;
		}
		Trf = this.gameObject.GetComponent<RectTransform>();
		this.cam = Game.mGame.mUICamera.GetComponent<Camera>();
		var scale = UnityEngine.Screen.width / this.bgWidth;
		var actualHeight = this.bgHeight * scale;
		var cut = actualHeight - UnityEngine.Screen.height;

		// Example: bgWidth 1000, bgHeight 2000 on a 1080×1920 screen gives scale 1.08, height 2160
		// and cut 240, so mBottom is about 0.056 and mMid about 0.889, the visible vertical band
		// of the texture.
		this.mBottom = cut / actualHeight / 2;
		this.mMid = 1.0f - this.mBottom * 2;

		this.mTX = -this.offsetX;
		this.mTY = this.offsetY;

	}

	void Update ()
	{
		// Marks the graphic dirty after the transform moves, so ModifyMesh recomputes the UVs for
		// the new corners.
		if (this.Background.transform.hasChanged)
		{
			this.Background.SetAllDirty();
		}
	}

	void Calculate ()
	{
		Vector3[] trfC = new Vector3[4];
		Trf.GetWorldCorners(trfC);

		var cCenter = new Vector2 (0, 0);

		for (int i = 0; i<4; i++) {
				Vector3 scrPoint = RectTransformUtility.WorldToScreenPoint (cam, trfC [i]);

				mUV [i].x = scrPoint.x / Screen.width - mTX;
				mUV [i].y = mBottom + mMid * scrPoint.y / Screen.height - mTY;

				cCenter += mUV [i];
		}

		cCenter /= 4.0f;

		// Pulls every UV toward the centre; with zoom 0.95 the image appears about 1/0.95 times
		// larger.
		for (int i = 0; i<4; i++) {
				var p = mUV [i] - cCenter;
				mUV [i] = cCenter + p * zoom;
		}
		}

	public override void ModifyMesh (VertexHelper helper)
	{
		if (!IsActive () || helper.currentVertCount == 0)
			return;

		Calculate ();

		var vertex = new UIVertex ();
		for (int i = 0; i < helper.currentVertCount; i++) {
			helper.PopulateUIVertex (ref vertex, i);
			var uv = vertex.uv0;
			// Vertex i takes the UV of world corner i, in GetWorldCorners order: bottom-left,
			// top-left, top-right, bottom-right.
			uv.x = mUV [i].x;
			uv.y = mUV [i].y;
			vertex.uv0 = uv;
			helper.SetUIVertex (vertex, i);
		}
	}
	#endregion
}
