/*
 * Describes one animation frame: its UV rectangle in the texture, its pixel size and its pivot
 * offset.
 */
using UnityEngine;

public class FrameData
{
public float mU0;
public float mV0;
public float mU1;
public float mV1;
public float mWidth;
public float mHeight;
public float mOffsetX;
public float mOffsetY;

	public FrameData()
	{
		
	}
};
