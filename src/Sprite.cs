/*
 * Draws a textured quad with Graphics.DrawMeshNow and supports rotation, scale, offset, tint and
 * frames cut from a horizontal strip. loadSprite must run first, because every other method edits
 * the mesh and arrays it builds. Vertex positions are rebuilt only in writeOffset, from the
 * current width, height, scale and offset. Frame changes pass through setFrameData, which swaps in
 * the frame's UVs and size.
 */
using UnityEngine;

public class Sprite
{
	/// <summary>
	/// Quad corners ordered top-left, top-right, bottom-left, bottom-right, matching mUV and the
	/// two triangles in mTriangles.
	/// </summary>
	private Vector3[] mVertices;

	private Vector2[] mUV;

	private int[] mTriangles;

	private Vector3[] mNormals;

	private Color[] mColors;

	private Mesh mMesh;

	private Material mMaterial;

	/// <summary>
	/// Texture size in pixels. mWidth and mHeight instead hold the size of the current frame or UV
	/// region.
	/// </summary>
	private float mFullWidth;

	private float mFullHeight;

	public float mWidth;

	public float mHeight;

	/// <summary>
	/// Effective vertex scale: the base scale times the factor passed to setScale.
	/// </summary>
	public float mScaleX = 1f;

	public float mScaleY = 1f;

	public float mBaseScaleX = 1f;

	private float mBaseScaleY = 1f;

	/// <summary>
	/// Rotation in degrees, used to build mRotate. mAlphaRotation keeps the value in radians as it
	/// was passed in.
	/// </summary>
	private float mRotation;

	private float mAlphaRotation;

	private Quaternion mRotate;

	/// <summary>
	/// Anchor offset in unscaled pixels; writeOffset multiplies it by the scale.
	/// </summary>
	public float mOX;

	public float mOY;

	/// <summary>
	/// A value of 1 means no frame animation, and mFrameData is then unused.
	/// </summary>
	private int mFrames = 1;

	private FrameData[] mFrameData;

	private int mActFrame;

	public Sprite()
	{
	}

	/// <summary>
	/// aWrapMode is cast to TextureWrapMode, where 0 is Repeat. If the texture fails to load, the
	/// sizes stay 0, the mesh is still built and isOk returns false.
	/// </summary>
	public void loadSprite(string aName, int aWrapMode = 0)
	{
		Texture2D texture = Resources.Load(aName, typeof(Texture2D)) as Texture2D;
		if (texture != null)
		{
			texture.wrapMode = (TextureWrapMode)aWrapMode;
			this.mFullWidth = this.mWidth = texture.width;
			this.mFullHeight = this.mHeight = texture.height;
		}
		this.mVertices = new Vector3[4];
		this.mUV = new Vector2[] { new Vector2(0f, 1f), new Vector2(1f, 1f), new Vector2(0f, 0f), new Vector2(1f, 0f) };
		this.mTriangles = new int[] { 0, 1, 2, 2, 1, 3 };
		this.mNormals = new Vector3[] { -Vector3.forward, -Vector3.forward, -Vector3.forward, -Vector3.forward };
		this.mColors = new Color[] { Color.white, Color.white, Color.white, Color.white };
		this.mMaterial = new Material(Shader.Find("Mobile/Particles/Alpha Blended"));
		this.mMaterial.mainTexture = texture;
		this.mMesh = new Mesh();
		this.mMesh.vertices = this.mVertices;
		this.mMesh.uv = this.mUV;
		this.mMesh.triangles = this.mTriangles;
		this.mMesh.normals = this.mNormals;
		this.mMesh.colors = this.mColors;
		this.setRotation(0f);
		this.writeOffset(0f, 0f);
	}

	/// <summary>
	/// The game's y axis grows downward, so y is negated and z is fixed at 50. SetPass activates
	/// the material before the immediate draw.
	/// </summary>
	public void render(VectF aPos)
	{
		Vector3 pos;
		pos.x = aPos.mX;
		pos.y = aPos.mY * -1f;
		pos.z = 50f;
		this.mMaterial.SetPass(0);
		Graphics.DrawMeshNow(this.mMesh, pos, this.mRotate);
	}

	public float getWidth()
	{
		return this.mBaseScaleX * this.mWidth;
	}

	public bool isOk()
	{
		return this.mMaterial.mainTexture != null;
	}

	/// <summary>
	/// aAlpha is in radians; for example, Game.PI/2 gives 90 degrees about -Z.
	/// </summary>
	public void setRotation(float aAlpha)
	{
		this.mAlphaRotation = aAlpha;
		this.mRotation = this.mAlphaRotation * 180f / Game.PI;
		this.mRotate = Quaternion.AngleAxis(this.mRotation, -Vector3.forward);
	}

	public float getRotation()
	{
		return this.mAlphaRotation;
	}

	/// <summary>
	/// An offset of (w/2, h/2) makes the quad span 0..w and 0..h, which anchors it at the
	/// bottom-left. For multi-frame sprites, only the frame data changes, so the new offset shows
	/// at the next frame change.
	/// </summary>
	public void setOffsetBottomLeft()
	{
		if (this.mFrames == 1)
		{
			this.writeOffset(this.mFullWidth / 2f, this.mFullHeight / 2f);
		}
		else
		{
			for (int i = 0; i < this.mFrames; i++)
			{
				this.mFrameData[i].mOffsetX = this.mFrameData[i].mWidth / 2f;
				this.mFrameData[i].mOffsetY = this.mFrameData[i].mHeight / 2f;
			}
		}
	}

	/// <summary>
	/// An offset of (w/2, -h/2) makes y span -h..0, which anchors the quad at the top-left.
	/// </summary>
	public void setOffsetTopLeft()
	{
		if (this.mFrames == 1)
		{
			this.writeOffset(this.mFullWidth / 2f, this.mFullHeight / -2f);
		}
		else
		{
			for (int i = 0; i < this.mFrames; i++)
			{
				this.mFrameData[i].mOffsetX = this.mFrameData[i].mWidth / 2f;
				this.mFrameData[i].mOffsetY = this.mFrameData[i].mHeight / -2f;
			}
		}
	}

	public void setOffsetCenter()
	{
		if (this.mFrames == 1)
		{
			this.writeOffset(0f, 0f);
		}
		else
		{
			for (int i = 0; i < this.mFrames; i++)
			{
				this.mFrameData[i].mOffsetX = 0f;
				this.mFrameData[i].mOffsetY = 0f;
			}
		}
	}

	/// <summary>
	/// Unlike the preset methods, this also rewrites the vertices immediately, using the current
	/// mWidth and mHeight.
	/// </summary>
	public void setOffset(float aOX, float aOY)
	{
		if (this.mFrames > 1)
		{
			for (int i = 0; i < this.mFrames; i++)
			{
				this.mFrameData[i].mOffsetX = aOX;
				this.mFrameData[i].mOffsetY = aOY;
			}
		}
		this.writeOffset(aOX, aOY);
	}

	public void getOffset(out float aOX, out float aOY)
	{
		aOX = this.mOX;
		aOY = this.mOY;
	}

	/// <summary>
	/// Example: width 64, height 32, scale 2 and offset (16, 0) give a 128x64 quad. Vertex 0 then
	/// lands at x = -64 + 32 = -32 and y = 32.
	/// </summary>
	private void writeOffset(float aOX, float aOY)
	{
		this.mOX = aOX;
		this.mOY = aOY;
		float scaledWidth = this.mScaleX * this.mWidth;
		float scaledHeight = this.mScaleY * this.mHeight;
		this.mVertices[0].x = -0.5f * scaledWidth + this.mOX * this.mScaleX;
		this.mVertices[0].y = 0.5f * scaledHeight + this.mOY * this.mScaleY;
		this.mVertices[1].x = 0.5f * scaledWidth + this.mOX * this.mScaleX;
		this.mVertices[1].y = 0.5f * scaledHeight + this.mOY * this.mScaleY;
		this.mVertices[2].x = -0.5f * scaledWidth + this.mOX * this.mScaleX;
		this.mVertices[2].y = -0.5f * scaledHeight + this.mOY * this.mScaleY;
		this.mVertices[3].x = 0.5f * scaledWidth + this.mOX * this.mScaleX;
		this.mVertices[3].y = -0.5f * scaledHeight + this.mOY * this.mScaleY;
		this.mMesh.vertices = this.mVertices;
		this.mMesh.RecalculateBounds();
	}

	public void setBaseScale(float aSX, float aSY)
	{
		this.mBaseScaleX = aSX;
		this.mBaseScaleY = aSY;
	}

	/// <summary>
	/// Example: a base scale of 0.5 and aSX of 2 give mScaleX 1. setBaseScale alone does not move
	/// any vertex.
	/// </summary>
	public void setScale(float aSX, float aSY)
	{
		this.mScaleX = this.mBaseScaleX * aSX;
		this.mScaleY = this.mBaseScaleY * aSY;
		this.writeOffset(this.mOX, this.mOY);
	}

	/// <summary>
	/// The base scale is multiplied in again, so base 0.5 with mScaleX 1 returns 0.5.
	/// </summary>
	public float getScaleX()
	{
		return this.mScaleX * this.mBaseScaleX;
	}

	public float getScaleY()
	{
		return this.mScaleY * this.mBaseScaleY;
	}

	/// <summary>
	/// Splits the texture into aTileX equal columns. For example, 256 pixels and 4 tiles give
	/// 64-wide frames with U ranges 0–0.25, 0.25–0.5 and so on. Values below 2 leave the sprite
	/// unchanged.
	/// </summary>
	public void setAnimHorizontalTiled(int aTileX)
	{
		if (aTileX < 2)
		{
			return;
		}
		this.mFrames = aTileX;
		if (this.mFrames > 1)
		{
			this.mFrameData = new FrameData[this.mFrames];
			if (this.mFrameData != null)
			{
				float frameUWidth = 1f / this.mFrames;
				float frameWidth = this.mFullWidth / this.mFrames;
				for (int i = 0; i < this.mFrames; i++)
				{
					this.mFrameData[i] = new FrameData();
					this.mFrameData[i].mU0 = frameUWidth * i;
					this.mFrameData[i].mV0 = 0f;
					this.mFrameData[i].mU1 = frameUWidth * (i + 1);
					this.mFrameData[i].mV1 = 1f;
					this.mFrameData[i].mWidth = frameWidth;
					this.mFrameData[i].mHeight = this.mFullHeight;
					this.mFrameData[i].mOffsetX = 0f;
					this.mFrameData[i].mOffsetY = 0f;
				}
				this.setFrameData();
			}
			else
			{
				this.mFrames = 1;
			}
		}
	}

	/// <summary>
	/// Copies the active frame's U range, V range, size and offset into the mesh, with V1 going to
	/// the top vertices. Single-frame sprites are left unchanged.
	/// </summary>
	private void setFrameData()
	{
		if (this.mFrames > 1)
		{
			this.mUV[0].x = this.mFrameData[this.mActFrame].mU0;
			this.mUV[0].y = this.mFrameData[this.mActFrame].mV1;
			this.mUV[1].x = this.mFrameData[this.mActFrame].mU1;
			this.mUV[1].y = this.mFrameData[this.mActFrame].mV1;
			this.mUV[2].x = this.mFrameData[this.mActFrame].mU0;
			this.mUV[2].y = this.mFrameData[this.mActFrame].mV0;
			this.mUV[3].x = this.mFrameData[this.mActFrame].mU1;
			this.mUV[3].y = this.mFrameData[this.mActFrame].mV0;
			this.mWidth = this.mFrameData[this.mActFrame].mWidth;
			this.mHeight = this.mFrameData[this.mActFrame].mHeight;
			this.mMesh.uv = this.mUV;
			this.writeOffset(this.mFrameData[this.mActFrame].mOffsetX, this.mFrameData[this.mActFrame].mOffsetY);
		}
	}

	/// <summary>
	/// Shows a sub-rectangle of the texture with its own size and offset. The next frame change
	/// overwrites it.
	/// </summary>
	public void setUVData(float aU0, float aV0, float aU1, float aV1, float aWidth, float aHeight, float aOX, float aOY)
	{
		this.mUV[0].x = aU0;
		this.mUV[0].y = aV1;
		this.mUV[1].x = aU1;
		this.mUV[1].y = aV1;
		this.mUV[2].x = aU0;
		this.mUV[2].y = aV0;
		this.mUV[3].x = aU1;
		this.mUV[3].y = aV0;
		this.mWidth = aWidth;
		this.mHeight = aHeight;
		this.mMesh.uv = this.mUV;
		this.writeOffset(aOX, aOY);
	}

	/// <summary>
	/// Swaps the left and right U values to mirror the image; calling it twice restores the
	/// original.
	/// </summary>
	public void flipX()
	{
		float x = this.mUV[0].x;
		this.mUV[0].x = this.mUV[1].x;
		this.mUV[1].x = x;
		x = this.mUV[2].x;
		this.mUV[2].x = this.mUV[3].x;
		this.mUV[3].x = x;
		this.mMesh.uv = this.mUV;
		this.writeOffset(this.mOX, this.mOY);
	}

	/// <summary>
	/// Negative values are ignored, and values past the end clamp to the last frame; for example, 7
	/// with 4 frames selects 3.
	/// </summary>
	public void setFrame(int aFrame)
	{
		if (aFrame >= 0)
		{
			if (aFrame < this.mFrames)
			{
				this.mActFrame = aFrame;
			}
			else
			{
				this.mActFrame = this.mFrames - 1;
			}
			this.setFrameData();
		}
	}

	public int getFrame()
	{
		return this.mActFrame;
	}

	/// <summary>
	/// Stops at the last frame, whereas incrementL wraps around to frame 0.
	/// </summary>
	public void increment()
	{
		if (this.mActFrame < this.mFrames - 1)
		{
			this.mActFrame++;
		}
		this.setFrameData();
	}

	public void incrementL()
	{
		this.mActFrame++;
		if (this.mActFrame >= this.mFrames)
		{
			this.mActFrame = 0;
		}
		this.setFrameData();
	}

	/// <summary>
	/// Stops at frame 0, whereas decrementL wraps around to the last frame.
	/// </summary>
	public void decrement()
	{
		if (this.mActFrame > 0)
		{
			this.mActFrame--;
		}
		this.setFrameData();
	}

	public void decrementL()
	{
		this.mActFrame--;
		if (this.mActFrame < 0)
		{
			this.mActFrame = this.mFrames - 1;
		}
		this.setFrameData();
	}

	/// <summary>
	/// Copies only the mesh colors. aDest's mColors array keeps its old values, so aDest's later
	/// setAlpha calls start from those old values.
	/// </summary>
	public void getColorInfo(Sprite aDest)
	{
		aDest.mMesh.colors = this.mColors;
	}

	public void colorize(float aR, float aG, float aB, float aA)
	{
		this.mColors[0] = new Color(aR, aG, aB, aA);
		this.mColors[1] = new Color(aR, aG, aB, aA);
		this.mColors[2] = new Color(aR, aG, aB, aA);
		this.mColors[3] = new Color(aR, aG, aB, aA);
		this.mMesh.colors = this.mColors;
	}

	/// <summary>
	/// Sets every channel to the alpha value; for example, 0.5 gives (0.5, 0.5, 0.5, 0.5).
	/// </summary>
	public void setAlphaFade(float aAlpha)
	{
		this.colorize(aAlpha, aAlpha, aAlpha, aAlpha);
	}

	/// <summary>
	/// Keeps the first vertex's RGB and sets the new alpha on all four vertices.
	/// </summary>
	public void setAlpha(float aAlpha)
	{
		this.colorize(this.mColors[0].r, this.mColors[0].g, this.mColors[0].b, aAlpha);
	}
}
