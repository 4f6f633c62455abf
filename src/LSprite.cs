/*
 * Draws one textured quad with Unity's immediate-mode GL calls, placed in pixel coordinates.
 * loadSprite must run first. It loads the texture, builds a 1000 by 1000 unit quad and sets a base
 * scale so the quad comes out at the texture's pixel size. setScale and setRotation rebuild the
 * transform, setOffset moves the pivot, and the frame methods pick a sub-rectangle of the texture
 * and resize the quad to match it. render(VectF) positions and draws in one call; render() draws
 * with the matrix that setPosition last fixed.
 */
using UnityEngine;

public class LSprite {
	
	private Material		mMaterial;
	
	/// <summary>
	/// Number of animation frames. At 1 the whole texture is shown, and frame changes leave the UVs
	/// alone.
	/// </summary>
	private int 			mFrames		= 1;
	/// <summary>
	/// Texture size in pixels, kept while mWidth and mHeight change to the current frame's size.
	/// </summary>
	private float 			mFullWidth;
	private float 			mFullHeight;
	public float 			mWidth;	
	public float 			mHeight;
	
	/// <summary>
	/// Pixel size divided by 1000, which maps the 1000-unit quad to pixels; a 256 by 128 texture
	/// gives 0.256 and 0.128.
	/// </summary>
	private Vector3			mBaseScale	= new Vector3(1,1,1);
	
	private Vector3[] 		mVertices;	
	private Vector3[] 		mUV;
	private Color 			mColor;	
	
	private FrameData[] 	mFrameData;
	private int 			mActFrame;
	
	private float 			mOX;
	private float 			mOY;
	
	/// <summary>
	/// The user scale last passed to setScale, applied again when a frame change alters mBaseScale.
	/// </summary>
	private float 			mLastScaleX;
	private float 			mLastScaleY;
	
	private Vector3 		mScale		= new Vector3(1,1,1);
	private Vector3 		mPosition	= new Vector3(0,0,0);
	/// <summary>
	/// Translation column written into mMtx; z stays at -10 and w must be 1.
	/// </summary>
	private Vector4 		mTrf		= new Vector4(0,0,-10,1);
	private Quaternion 		mRotation	= Quaternion.identity;
	private float 			mRotAngle;
	private Matrix4x4 		mMtx 		= Matrix4x4.identity;
	private Matrix4x4 		mPivot 		= Matrix4x4.identity;
	/// <summary>
	/// Complete matrix for render(); only setPosition updates it.
	/// </summary>
	private Matrix4x4 		mStaticMtx	= Matrix4x4.identity;
	
	public LSprite () { }

	public void loadSprite(string aName, int aWrapMode = 0)
	{
		Texture2D texture = Resources.Load(aName, typeof(Texture2D)) as Texture2D;
		if (texture != null) {
			texture.wrapMode = (TextureWrapMode)aWrapMode;
			// If the texture is missing, the sizes keep their old values (0 on a new sprite) and
			// isOk returns false.
			mFullWidth = mWidth = texture.width;
			mFullHeight = mHeight = texture.height;
		}
		mMaterial = new Material(Shader.Find("Mobile/Particles/Alpha Blended"));
		mMaterial.mainTexture = texture;
		// Corners in triangle-strip order: top-left, top-right, bottom-left, bottom-right. mUV and
		// every method that writes UVs follow the same order.
		mVertices = new Vector3[] { new Vector3(-500, 500, 0), new Vector3(500, 500, 0), new Vector3(-500, -500, 0), new Vector3(500, -500, 0) };
		mUV = new Vector3[] { new Vector3(0, 1, 0), new Vector3(1, 1, 0), new Vector3(0, 0, 0), new Vector3(1, 0, 0) };
		mColor = Color.white;
		// Scaling the 1000-unit quad by size/1000 makes it exactly width by height pixels before
		// user scale.
		mBaseScale = new Vector3(mWidth / 1000, mHeight / 1000, 1);
		setScale(1, 1);
		setOffset(0, 0);
	}
	
	
	//-------------------------------------------------------------------------------
	
	public void render(VectF aPos)
	{
		mMaterial.SetPass(0);
		
		GL.LoadIdentity();
		
		// Turns screen pixels, measured from the top-left with y down, into centered coordinates
		// with y up; with Game.mScreenX 800 and Game.mScreenY 600, (400, 300) becomes (0, 0).
		mTrf.x = mPosition.x =  aPos.mX - Game.mScreenX / 2;
		mTrf.y = mPosition.y =  Game.mScreenY / 2 - aPos.mY;		
		
		// Only the translation column is replaced, so the rotation and scale from setMtx stay.
		mMtx.SetColumn(3, mTrf);
		
		// The pivot is applied first, in the quad's unscaled units, so the sprite rotates and
		// scales about its anchored point.
		Matrix4x4 T = mMtx*mPivot;
		
		GL.MultMatrix(T);
		
			GL.Begin(GL.TRIANGLE_STRIP);
			GL.Color(mColor);
			GL.TexCoord(mUV[0]);
    		GL.Vertex(mVertices[0]);
			GL.Color(mColor);
			GL.TexCoord(mUV[1]);
			GL.Vertex(mVertices[1]);
			GL.Color(mColor);
			GL.TexCoord(mUV[2]);
			GL.Vertex(mVertices[2]);
			GL.Color(mColor);
			GL.TexCoord(mUV[3]);
			GL.Vertex(mVertices[3]);
			GL.End();
	}
	
	public void render()
	{
		mMaterial.SetPass(0);
		GL.LoadIdentity();

		// Uses mStaticMtx, so setScale or setRotation called after setPosition have no effect here
		// until setPosition runs again.
		GL.MultMatrix(mStaticMtx);
		
			GL.Begin(GL.TRIANGLE_STRIP);
			// One Color call sets the color for all four vertices that follow.
			GL.Color(mColor);
			GL.TexCoord(mUV[0]);
			GL.Vertex(mVertices[0]);
			GL.TexCoord(mUV[1]);
			GL.Vertex(mVertices[1]);
			GL.TexCoord(mUV[2]);
			GL.Vertex(mVertices[2]);
			GL.TexCoord(mUV[3]);
			GL.Vertex(mVertices[3]);
			GL.End();
		
	}

	//-------------------------------------------------------------------------------

	public void setPosition(VectF aPos)
	{
		// Same screen-to-centered conversion as render(VectF), baked into mStaticMtx together with
		// the pivot.
		mTrf.x = mPosition.x =  aPos.mX - Game.mScreenX / 2;
		mTrf.y = mPosition.y =  Game.mScreenY / 2 - aPos.mY;
		
		mMtx.SetColumn(3, mTrf);
		mStaticMtx = mMtx * mPivot;
	}	
	
	//-------------------------------------------------------------------------------

	public void setOffsetBottomLeft()
	{
		if (mFrames == 1) {		
			// Moving the center up and right by half the size puts the bottom-left corner on the
			// position, since y points up.
			setOffset(mFullWidth/2, mFullHeight/2);
		}
		else {
			// For animated sprites each frame gets its own half-size offset, and then the current
			// frame's offset is applied.
			for (int i=0;i<mFrames;++i){
				mFrameData[i].mOffsetX = mFrameData[i].mWidth/2;
				mFrameData[i].mOffsetY = mFrameData[i].mHeight/2;				
			}
			setFrameData();
		}		
	}
	//-------------------------------------------------------------------------------

	public void setOffsetTopLeft()
	{
		if (mFrames == 1) {		
			// A negative y offset moves the center down, so the top-left corner lands on the
			// position.
			setOffset(mFullWidth/2, -mFullHeight/2);
		}
		else {
			for (int i=0;i<mFrames;++i){
				mFrameData[i].mOffsetX = mFrameData[i].mWidth/2;
				mFrameData[i].mOffsetY =-mFrameData[i].mHeight/2;				
			}
			setFrameData();
		}			
	}
	//-------------------------------------------------------------------------------

	public void setOffsetCenter()
	{
		if (mFrames == 1){		
			setOffset(0, 0);
		}
		else {
			for (int i=0;i<mFrames;++i){
				mFrameData[i].mOffsetX = 0;
				mFrameData[i].mOffsetY = 0;				
			}
			setFrameData();
		}			
	}
	//-------------------------------------------------------------------------------

	public void setOffset(float aOX, float aOY)
	{
		mOX = aOX;
		mOY = aOY;
		// Dividing by mBaseScale turns a pixel offset into unscaled quad units. An offset of 128
		// with base scale 0.256 becomes 500, which the scale maps back to 128 pixels at user scale
		// 1. mBaseScale must already match the current frame.
		mPivot.SetColumn(3, new Vector4(mOX/mBaseScale.x, mOY/mBaseScale.y, 0, 1));
	}	

	//-------------------------------------------------------------------------------

	public void colorize(float aR, float aG, float aB, float aA)
	{
		mColor = new Color(aR, aG, aB, aA); 
	}	
	
	//-------------------------------------------------------------------------------

	private void setMtx()
	{
		// Rebuilds rotation and scale around mPosition; render and setPosition then overwrite the
		// translation column.
		mMtx.SetTRS(mPosition, mRotation, mScale);
	}
	
	//-------------------------------------------------------------------------------

	public void setScale(float aSX, float aSY)
	{
		mLastScaleX = aSX;
		mLastScaleY = aSY;

		// User scale multiplies the pixel base scale, so scale 2 on a 100-pixel frame draws 200
		// pixels.
		mScale.x = mBaseScale.x * mLastScaleX;
		mScale.y = mBaseScale.y * mLastScaleY;		
		
		setMtx();
	}
	
	//-------------------------------------------------------------------------------

	public void setRotation(float aAlpha)
	{
		// aAlpha is in radians. It is turned into degrees and applied about the negated forward
		// axis.
		mRotAngle = aAlpha * 180 / Mathf.PI;		
		mRotation = Quaternion.AngleAxis(mRotAngle, -Vector3.forward);		
		
		setMtx();
	}
	//-------------------------------------------------------------------------------

	public void setAnimHorizontalTiled(int aTileX)
	{
		// Fewer than two tiles leaves the sprite unchanged.
		if (aTileX < 2)
			return;
			
		mFrames = aTileX;
		
		mFrameData = new FrameData[mFrames];
		
		if (mFrameData != null)
		{
			// Each frame covers an equal share of the width. A 512-pixel texture in 4 tiles gives
			// 128-pixel frames with U ranges 0–0.25, 0.25–0.5 and so on.
			float fU0  = 1.0f / mFrames;
			float fWith = mFullWidth / mFrames;
			
			for (int i=0;i<mFrames;++i)
			{
				mFrameData[i] = new FrameData();
				
				mFrameData[i].mU0 = fU0 * i;
				mFrameData[i].mV0 = 0.0f;
				
				mFrameData[i].mU1 = fU0 * (i+1);
				mFrameData[i].mV1 = 1.0f;
				
				mFrameData[i].mWidth = fWith;
				mFrameData[i].mHeight = mFullHeight;
				
				mFrameData[i].mOffsetX = 0.0f;
				mFrameData[i].mOffsetY = 0.0f;				
			}	
			
			setFrameData();
		}
		else {
			mFrames = 1;
		}		
	}
	//-------------------------------------------------------------------------------

	public void setAnimTiled(int aTileX, int aSizeX, int aTileY, int aSizeY)
	{
		if (aTileX < 2 || aTileY < 2)
			return;
		// The grid is checked against the current mWidth and mHeight, which become one frame's
		// size after setFrameData or setUVData. A grid smaller than the texture uses only its
		// top-left part.
		if (aTileX * aSizeX > mWidth || aTileY * aSizeY > mHeight)
			return;
			
		mFrames = aTileX * aTileY;
		
		mFrameData = new FrameData[mFrames];
		
		if (mFrameData != null)
		{
			float fU0  = aSizeX / mFullWidth;
			float fV0  = aSizeY / mFullHeight;
			
			for (int i=0;i<aTileY;++i)
			{				
				for (int j=0;j<aTileX;++j)
				{
					// Frames are numbered row by row from the top. On a 4 by 4 grid of 64-pixel
					// cells in a 256-pixel texture, frame 5 has U 0.25–0.5 and V 0.5–0.75, because
					// V counts up from the bottom.
					int index = j + i*aTileX;
					
					mFrameData[index] = new FrameData();
				
					mFrameData[index].mU0 = fU0 * j;
					mFrameData[index].mV0 = 1.0f - fV0 * (i+1);
					
					mFrameData[index].mU1 = fU0 * (j+1);
					mFrameData[index].mV1 = 1.0f - fV0 * i;
					
					mFrameData[index].mWidth = aSizeX;
					mFrameData[index].mHeight = aSizeY;
					
					mFrameData[index].mOffsetX = 0.0f;
					mFrameData[index].mOffsetY = 0.0f;								
				}
			}	
			
			setFrameData();
		}
		else {
			mFrames = 1;
		}		
	}	
	//-------------------------------------------------------------------------------
		
	private void setFrameData()
	{
		// Single-frame sprites keep their UVs, size and offset.
		if (mFrames >1)
		{
			// Top vertices take V1 and bottom vertices take V0, matching the corner order of
			// mVertices.
			mUV[0].x = mFrameData[mActFrame].mU0;
			mUV[0].y = mFrameData[mActFrame].mV1;		
			mUV[1].x = mFrameData[mActFrame].mU1;
			mUV[1].y = mFrameData[mActFrame].mV1;		
			mUV[2].x = mFrameData[mActFrame].mU0;
			mUV[2].y = mFrameData[mActFrame].mV0;		
			mUV[3].x = mFrameData[mActFrame].mU1;
			mUV[3].y = mFrameData[mActFrame].mV0;		
					
			mWidth = mFrameData[mActFrame].mWidth;
			mHeight = mFrameData[mActFrame].mHeight;
			
			// The base scale must change before setOffset, which divides by it, and before
			// setScale, which multiplies it in.
			mBaseScale.x = mWidth / 1000;
			mBaseScale.y = mHeight / 1000;
						
			setOffset(mFrameData[mActFrame].mOffsetX, mFrameData[mActFrame].mOffsetY);
			
			setScale(mLastScaleX, mLastScaleY);

		}
	}
	//-------------------------------------------------------------------------------

	public void setUVData(float aU0, float aV0, float aU1, float aV1, float aWidth, float aHeight, float aOX, float aOY)
	{
		// Sets UVs and size directly, with the same corner mapping as setFrameData; on a
		// multi-frame sprite the next frame change overwrites them.
		mUV[0].x = aU0;
		mUV[0].y = aV1;		
		mUV[1].x = aU1;
		mUV[1].y = aV1;		
		mUV[2].x = aU0;
		mUV[2].y = aV0;		
		mUV[3].x = aU1;
		mUV[3].y = aV0;		
				
		mWidth = aWidth;
		mHeight = aHeight;		
		
		mBaseScale.x = mWidth / 1000;
		mBaseScale.y = mHeight / 1000;
						
		setOffset(aOX, aOY);
		
		setScale(mLastScaleX, mLastScaleY);
		
	}
	
	//-------------------------------------------------------------------------------

	public void flipX()
	{
		// Mirrors the image by swapping the left and right U values. setFrameData rewrites mUV, so
		// any frame change undoes the flip.
		float tmp = mUV[0].x;
		mUV[0].x = mUV[1].x;
		mUV[1].x = tmp;
		
		tmp = mUV[2].x;
		mUV[2].x = mUV[3].x;
		mUV[3].x = tmp;
		
	}	
	//-------------------------------------------------------------------------------
	
	public void setFrame(int  aFrame)
	{
		// Negative frames are ignored, and frames past the end clamp to the last one.
		if(aFrame >= 0) {
			if(aFrame < mFrames) {
				mActFrame = aFrame;
			}
			else {
				mActFrame = mFrames-1;
			}
			setFrameData();			
		}		
	}
	//-------------------------------------------------------------------------------

	public int getFrame()
	{
		return mActFrame;
	}
	//-------------------------------------------------------------------------------

	public void increment()
	{
		// Stops at the last frame; incrementL wraps to 0 instead.
		if (mActFrame < mFrames-1)
			mActFrame++;
			
		setFrameData();			
	}	
	//-------------------------------------------------------------------------------

	public void incrementL()
	{
		mActFrame++;
		
		if (mActFrame >= mFrames)
			mActFrame = 0;
		
		setFrameData();			
	}	
	//-------------------------------------------------------------------------------

	public void decrement()
	{
		// Stops at frame 0; decrementL wraps to the last frame instead.
		if (mActFrame > 0)
			mActFrame--;
		
		setFrameData();			
	}	
	//-------------------------------------------------------------------------------

	public void decrementL()
	{
		mActFrame--;
		
		if (mActFrame < 0)
			mActFrame = mFrames -1;
		
		setFrameData();			
	}
	//-------------------------------------------------------------------------------

	public void setAlphaFade(float aAlpha)
	{
		// Sets red, green and blue to the alpha value as well, dropping any tint set by colorize.
		colorize(aAlpha, aAlpha, aAlpha, aAlpha);
	}
	//-------------------------------------------------------------------------------

	public void setAlpha(float aAlpha)
	{
		// Keeps the current tint and changes only alpha.
		colorize(mColor.r, mColor.g, mColor.b, aAlpha);
	}	
	
	//-------------------------------------------------------------------------------

	public bool isOk()
	{
		// True once loadSprite has found its texture. loadSprite must have run first, because
		// mMaterial is null until then.
		return mMaterial.mainTexture != null; 	
	}
	//-------------------------------------------------------------------------------	
}
