/*
 * Implements an affine transform as a 3x3 matrix m plus a translation t, using the row-vector
 * convention: Trf maps a point p to p·m + t, so each row of m is a local axis, and GetAxisX/Y/Z
 * read rows 0 to 2. Rot_*, RotFromQuat and TurnZTo write only m and leave t as it was, while
 * MakeIdentity and CreateCP also zero t. Multiply, MultiplyAll, Scale and the XRot and XRotR
 * families change the matrix in place. The Trf variants, GetScale and GetRotation only read it.
 */
using UnityEngine;

public class Matrix 
{
	/// <summary>
	/// Row i is where the i-th unit vector lands before translation.
	/// </summary>
	public float[,] m;
	/// <summary>
	/// Added after the 3x3 part in Trf, composed by MultiplyAll and FullInvert, and zeroed by
	/// MakeIdentity and CreateCP.
	/// </summary>
	public Vect t;
	
	public Matrix()
	{
		m = new float[3,3];
		t = new Vect(0f, 0f, 0f);
	}
	
	/// <summary>
	/// Outputs row by row, so r1x is row 0, followed by the translation.
	/// </summary>
	public void Get(out float r11, out float r12, out float r13, 
	             out float r21, out float r22, out float r23, 
	             out float r31, out float r32, out float r33,
	             out float tr1, out float tr2, out float tr3)
	{
		r11 = m[0, 0];	
		r12 = m[0, 1];
		r13 = m[0, 2];
		r21 = m[1, 0];
		r22 = m[1, 1];
		r23 = m[1, 2];
		r31 = m[2, 0];
		r32 = m[2, 1];
		r33 = m[2, 2];
		tr1 = t.x;
		tr2 = t.y;
		tr3 = t.z;		
	}
	
	/// <summary>
	/// Writes the inverse of mtx's 3x3 part into this matrix through the adjugate divided by the
	/// determinant, and returns 0. Every cofactor is read before this.m is written, so mtx may be
	/// this; t is never touched. Example: diag(2,4,5) gives cofactors 20, 10 and 8 and a
	/// determinant of 40, so the result is diag(0.5, 0.25, 0.2).
	/// </summary>
	public int Invert3x3(Matrix mtx)
	{
		// 3×3行列の逆行列計算
		float m11 = mtx.m[1, 1] * mtx.m[2, 2] - mtx.m[1, 2] * mtx.m[2, 1];
		float m12 = -(mtx.m[1, 0] * mtx.m[2, 2] - mtx.m[2, 0] * mtx.m[1, 2]);
		float m13 = mtx.m[1, 0] * mtx.m[2, 1] - mtx.m[2, 0] * mtx.m[1, 1];		
		float m21 = -(mtx.m[0, 1] * mtx.m[2, 2] - mtx.m[2, 1] * mtx.m[0, 2]);	
		float m22 = mtx.m[0, 0] * mtx.m[2, 2] - mtx.m[2, 0] * mtx.m[0, 2];
		float m23 = -(mtx.m[0, 0] * mtx.m[2, 1] - mtx.m[2, 0] * mtx.m[0, 1]);
		float m31 = mtx.m[0, 1] * mtx.m[1, 2] - mtx.m[1, 1] * mtx.m[0, 2];
		float m32 = -(mtx.m[0, 0] * mtx.m[1, 2] - mtx.m[1, 0] * mtx.m[0, 2]);		
		float m33 = mtx.m[0, 0] * mtx.m[1, 1] - mtx.m[1, 0] * mtx.m[0, 1];		
		// Transposing the cofactors gives the adjugate.
		float im11 = m11, im12 = m21, im13 = m31;
		float im21 = m12, im22 = m22, im23 = m32;
		float im31 = m13, im32 = m23, im33 = m33;
		
		// Laplace expansion down column 0, reusing the adjugate's first row.
		float dett = im11 * mtx.m[0,0] + 
		             im12 * mtx.m[1,0] + 
		             im13 * mtx.m[2,0];
		// Exact comparison, so a nearly singular matrix passes and yields very large entries; an
		// exact zero leaves identity and returns 7.
		if(dett == 0f)
		{
			m[0,0] = 1f;
			m[0,1] = 0f;
			m[0,2] = 0f;
			m[1,0] = 0f;
			m[1,1] = 1f;
			m[1,2] = 0f;
			m[2,0] = 0f;
			m[2,1] = 0f;
			m[2,2] = 1f;
			return 7;			
		}
		float oodet = 1f / dett;
		m[0,0] = oodet * im11;
		m[0,1] = oodet * im12;
		m[0,2] = oodet * im13;
		m[1,0] = oodet * im21;
		m[1,1] = oodet * im22;
		m[1,2] = oodet * im23;
		m[2,0] = oodet * im31;
		m[2,1] = oodet * im32;
		m[2,2] = oodet * im33;
		return 0;		
	}
	
	/// <summary>
	/// Copies all nine entries and hands mtx.t to t.set, keeping this matrix's own t object.
	/// </summary>
	public void set(Matrix mtx)
	{
		int i, j;

		for(i=0; i<3; ++i)
		{
		   for(j=0; j<3; j++)
		   {
				m[i,j] = mtx.m[i,j];
		   }
		}
		t.set(mtx.t);
	}
	
	/// <summary>
	/// Inverts the whole affine map: if p' = p·M + T, then p = p'·M⁻¹ − T·M⁻¹. A singular input
	/// returns the nonzero code with m set to identity and t as it was; otherwise t is assigned the
	/// vector Trf returns.
	/// </summary>
	public int FullInvert(Matrix mtx)
	{
		int result = Invert3x3(mtx);
		if(result != 0)
		{
			return result;
		}
		// Trf adds t to its result, so t must be zero here for the line below to give −T·M⁻¹.
		t.zero();
		t = Trf(mtx.t * -1f);
		return 0;
	}

	/// <summary>
	/// Returns a new matrix holding the inverse 3x3 part and its constructor's zero t; the status
	/// code is dropped, so a singular input yields identity.
	/// </summary>
	public Matrix Invert3x3()
	{
		Matrix im = new Matrix();
		im.Invert3x3(this);
		return im;		
	}
	
	/// <summary>
	/// Sets this 3x3 part to m1·m2, which applies m1 and then m2 to a row vector. The products go
	/// into a temporary so that this may be m1 or m2; set then passes the temporary's zero
	/// translation to t.set.
	/// </summary>
	public void Multiply(Matrix m1, Matrix m2)
	{
		Matrix im = new Matrix();
		
		im.m[0, 0] = m1.m[0, 0] * m2.m[0, 0] + m1.m[0, 1] * m2.m[1, 0] + m1.m[0, 2] * m2.m[2, 0];
		im.m[0, 1] = m1.m[0, 0] * m2.m[0, 1] + m1.m[0, 1] * m2.m[1, 1] + m1.m[0, 2] * m2.m[2, 1];
		im.m[0, 2] = m1.m[0, 0] * m2.m[0, 2] + m1.m[0, 1] * m2.m[1, 2] + m1.m[0, 2] * m2.m[2, 2];

		im.m[1, 0] = m1.m[1, 0] * m2.m[0, 0] + m1.m[1, 1] * m2.m[1, 0] + m1.m[1, 2] * m2.m[2, 0];
		im.m[1, 1] = m1.m[1, 0] * m2.m[0, 1] + m1.m[1, 1] * m2.m[1, 1] + m1.m[1, 2] * m2.m[2, 1];
		im.m[1, 2] = m1.m[1, 0] * m2.m[0, 2] + m1.m[1, 1] * m2.m[1, 2] + m1.m[1, 2] * m2.m[2, 2];

		im.m[2, 0] = m1.m[2, 0] * m2.m[0, 0] + m1.m[2, 1] * m2.m[1, 0] + m1.m[2, 2] * m2.m[2, 0];
		im.m[2, 1] = m1.m[2, 0] * m2.m[0, 1] + m1.m[2, 1] * m2.m[1, 1] + m1.m[2, 2] * m2.m[2, 1];
		im.m[2, 2] = m1.m[2, 0] * m2.m[0, 2] + m1.m[2, 1] * m2.m[1, 2] + m1.m[2, 2] * m2.m[2, 2];

		set(im);
		return;
	}
	
	/// <summary>
	/// Composes full transforms, so the result maps p to (p·m1 + t1)·m2 + t2: m = m1·m2 and t =
	/// t1·m2 + t2. Example: m1 identity with t1 = (1,0,0), and m2 holding Rot_Z(π/2) with zero t,
	/// gives t = (0,−1,0).
	/// </summary>
	public void MultiplyAll(Matrix m1, Matrix m2)
	{
		Matrix im = new Matrix();
		
		im.m[0, 0] = m1.m[0, 0] * m2.m[0, 0] + m1.m[0, 1] * m2.m[1, 0] + m1.m[0, 2] * m2.m[2, 0];
		im.m[0, 1] = m1.m[0, 0] * m2.m[0, 1] + m1.m[0, 1] * m2.m[1, 1] + m1.m[0, 2] * m2.m[2, 1];
		im.m[0, 2] = m1.m[0, 0] * m2.m[0, 2] + m1.m[0, 1] * m2.m[1, 2] + m1.m[0, 2] * m2.m[2, 2];

		im.m[1, 0] = m1.m[1, 0] * m2.m[0, 0] + m1.m[1, 1] * m2.m[1, 0] + m1.m[1, 2] * m2.m[2, 0];
		im.m[1, 1] = m1.m[1, 0] * m2.m[0, 1] + m1.m[1, 1] * m2.m[1, 1] + m1.m[1, 2] * m2.m[2, 1];
		im.m[1, 2] = m1.m[1, 0] * m2.m[0, 2] + m1.m[1, 1] * m2.m[1, 2] + m1.m[1, 2] * m2.m[2, 2];

		im.m[2, 0] = m1.m[2, 0] * m2.m[0, 0] + m1.m[2, 1] * m2.m[1, 0] + m1.m[2, 2] * m2.m[2, 0];
		im.m[2, 1] = m1.m[2, 0] * m2.m[0, 1] + m1.m[2, 1] * m2.m[1, 1] + m1.m[2, 2] * m2.m[2, 1];
		im.m[2, 2] = m1.m[2, 0] * m2.m[0, 2] + m1.m[2, 1] * m2.m[1, 2] + m1.m[2, 2] * m2.m[2, 2];

		im.t.x = m1.t.x * m2.m[0,0] + m1.t.y * m2.m[1,0] + m1.t.z * m2.m[2,0] + m2.t.x;
		im.t.y = m1.t.x * m2.m[0,1] + m1.t.y * m2.m[1,1] + m1.t.z * m2.m[2,1] + m2.t.y;
		im.t.z = m1.t.x * m2.m[0,2] + m1.t.y * m2.m[1,2] + m1.t.z * m2.m[2,2] + m2.t.z;

		set(im);
		return;
	}	
	
	public Vect GetAxisX()
	{
		Vect v = new Vect();
		v.x = m[0, 0];
		v.y = m[0, 1];
		v.z = m[0, 2];
		return v;
	}
	
	public Vect GetAxisY()
	{
		Vect v = new Vect();
		v.x = m[1, 0];
		v.y = m[1, 1];
		v.z = m[1, 2];
		return v;		
	}
	
	public Vect GetAxisZ()
	{
		Vect v = new Vect();
		v.x = m[2, 0];
		v.y = m[2, 1];
		v.z = m[2, 2];
		return v;		
	}
	
	/// <summary>
	/// Each axis scale is the length of its row, which rotation does not change; Rot_Z on identity
	/// followed by Scale(2,3,1) gives 2, 3 and 1.
	/// </summary>
	public void GetScale(out float x, out float y, out float z)
	{
		x = Mathf.Sqrt(m[0, 0] * m[0, 0] + m[0, 1] * m[0, 1] + m[0, 2] * m[0, 2]);
		y = Mathf.Sqrt(m[1, 0] * m[1, 0] + m[1, 1] * m[1, 1] + m[1, 2] * m[1, 2]);
		z = Mathf.Sqrt(m[2, 0] * m[2, 0] + m[2, 1] * m[2, 1] + m[2, 2] * m[2, 2]);
	}

	/// <summary>
	/// Same as GetScale without the square roots.
	/// </summary>
	public void GetScale2(out float x, out float y, out float z)
	{
		x = m[0, 0] * m[0, 0] + m[0, 1] * m[0, 1] + m[0, 2] * m[0, 2];
		y = m[1, 0] * m[1, 0] + m[1, 1] * m[1, 1] + m[1, 2] * m[1, 2];
		z = m[2, 0] * m[2, 0] + m[2, 1] * m[2, 1] + m[2, 2] * m[2, 2];
	}

	/// <summary>
	/// Recovers Euler angles from the rotation part and ignores t. yang and xang come from row 2,
	/// the Z axis. Row 0 is then transformed by a matrix built with XRot(−xang) followed by
	/// YRot(−yang), and zang is read from the first two components of the result. For identity:
	/// yang = atan2(0,1) = 0, a = 1, xang = 0, row 0 stays (1,0,0), and zang = 0.
	/// </summary>
	public void GetRotation(out float xang, out float yang, out float zang)
	{
		float a;
		float b;
		float c;

		yang = Mathf.Atan2(-m[2, 0], m[2, 2]);
		a = Mathf.Sqrt(m[2, 0] * m[2, 0] + m[2, 2] * m[2, 2]);    /* cos(xang) */
		xang = Mathf.Atan2(m[2, 1], a);

		Matrix im = new Matrix();
		im.MakeIdentity();
		im.XRot(-xang);
		im.YRot(-yang);
		// a is reused here and now receives the first transformed component.
		im.Trf(m[0, 0], m[0, 1], m[0, 2], out a, out b, out c);
		zang = Mathf.Atan2(-b, a);
	}
	
	/// <summary>
	/// Unlike the Rot_ builders, this also zeroes t.
	/// </summary>
	public void MakeIdentity()
	{
		m[0,0] = 1f;  m[1,0] = 0f;  m[2,0] = 0f;
		m[0,1] = 0f;  m[1,1] = 1f;  m[2,1] = 0f;
		m[0,2] = 0f;  m[1,2] = 0f;  m[2,2] = 1f;
		t.zero();
	}
	
	/// <summary>
	/// Rotates the Y and Z axis rows within their plane: row1 ← row1·cos − row2·sin and row2 ←
	/// row1·sin + row2·cos. This acts on the local side, so t is unchanged. Row 1's new values wait
	/// in um/vm/wm until row 2 has used the old row 1. A zero angle returns at once.
	/// </summary>
	public void XRot(float xang)
	{
		float cosX, sinX, um, vm, wm;
		if(xang == 0f)
		{
			return;
		}
		cosX = Mathf.Cos(xang);
		sinX = Mathf.Sin(xang);

		um = m[1, 0] * cosX - m[2, 0] * sinX;
		vm = m[1, 1] * cosX - m[2, 1] * sinX;
		wm = m[1, 2] * cosX - m[2, 2] * sinX;	

		m[2, 0] = m[1, 0] * sinX + m[2, 0] * cosX;
		m[2, 1] = m[1, 1] * sinX + m[2, 1] * cosX;
		m[2, 2] = m[1, 2] * sinX + m[2, 2] * cosX;
		
		m[1, 0] = um;
		m[1, 1] = vm;
		m[1, 2] = wm;
	}

	/// <summary>
	/// Same scheme on rows 0 and 2: row0 ← row0·cos + row2·sin and row2 ← row2·cos − row0·sin.
	/// </summary>
	public void YRot(float yang)
	{
		float cosY, sinY, um, vm, wm;
		if(yang == 0f)
		{
			return;
		}
		cosY = Mathf.Cos(yang);
		sinY = Mathf.Sin(yang);
		
		um = m[0, 0] * cosY + m[2, 0] * sinY;
		vm = m[0, 1] * cosY + m[2, 1] * sinY;
		wm = m[0, 2] * cosY + m[2, 2] * sinY;
		
		m[2, 0] = -m[0, 0] * sinY + m[2, 0] * cosY;
		m[2, 1] = -m[0, 1] * sinY + m[2, 1] * cosY;
		m[2, 2] = -m[0, 2] * sinY + m[2, 2] * cosY;
		
		m[0, 0] = um;
		m[0, 1] = vm;
		m[0, 2] = wm;
	}
	
	/// <summary>
	/// Same scheme on rows 0 and 1, with the sign pattern of XRot.
	/// </summary>
	public void ZRot(float zang)
	{
		float cosZ, sinZ, um, vm, wm;
		if(zang == 0f)
		{
			return;
		}
		cosZ = Mathf.Cos(zang);
		sinZ = Mathf.Sin(zang);
		
		um = m[0, 0] * cosZ - m[1, 0] * sinZ;
		vm = m[0, 1] * cosZ - m[1, 1] * sinZ;
		wm = m[0, 2] * cosZ - m[1, 2] * sinZ;	

		m[1, 0] = m[0, 0] * sinZ + m[1, 0] * cosZ;
		m[1, 1] = m[0, 1] * sinZ + m[1, 1] * cosZ;
		m[1, 2] = m[0, 2] * sinZ + m[1, 2] * cosZ;
		
		m[0, 0] = um;
		m[0, 1] = vm;
		m[0, 2] = wm;
	}
	
	/// <summary>
	/// Rotates the output side instead: columns 1 and 2 and the matching t.y and t.z turn together,
	/// so every point Trf produces afterwards is rotated about X, translation included. The new
	/// column 1 and t.y wait in um/vm/wm/zd until column 2 and t.z have read the old values.
	/// </summary>
	public void XRotR(float xang)
	{
		if(xang == 0f)
		{
			return;
		}
		float cosX = Mathf.Cos(xang);
		float sinX = Mathf.Sin(xang);
		float um = m[0, 1] * cosX + m[0, 2] * sinX;
		float vm = m[1, 1] * cosX + m[1, 2] * sinX;
		float wm = m[2, 1] * cosX + m[2, 2] * sinX;	
		float zd = t.y * cosX + t.z * sinX;
		
		m[0, 2] = m[0, 2] * cosX - m[0, 1] * sinX;
		m[1, 2] = m[1, 2] * cosX - m[1, 1] * sinX;
		m[2, 2] = m[2, 2] * cosX - m[2, 1] * sinX;	
		t.z = t.z * cosX - t.y * sinX;
		
		m[0, 1] = um;
		m[1, 1] = vm;
		m[2, 1] = wm;
		t.y = zd;
	}
	
	/// <summary>
	/// Same as XRotR on columns 0 and 2 with t.x and t.z.
	/// </summary>
	public void YRotR(float yang)
	{
		if(yang == 0f)
		{
			return;
		}
		float cosY = Mathf.Cos(yang);
		float sinY = Mathf.Sin(yang);
		float um = m[0, 0] * cosY + m[0, 2] * sinY;
		float vm = m[1, 0] * cosY + m[1, 2] * sinY;
		float wm = m[2, 0] * cosY + m[2, 2] * sinY;	
		float zd = t.x * cosY + t.z * sinY;
		
		m[0, 2] = m[0, 2] * cosY - m[0, 0] * sinY;
		m[1, 2] = m[1, 2] * cosY - m[1, 0] * sinY;
		m[2, 2] = m[2, 2] * cosY - m[2, 0] * sinY;	
		t.z = t.z * cosY - t.x * sinY;
		
		m[0, 0] = um;
		m[1, 0] = vm;
		m[2, 0] = wm;
		t.x = zd;		
	}
	
	/// <summary>
	/// Same as XRotR on columns 0 and 1 with t.x and t.y.
	/// </summary>
	public void ZRotR(float zang)
	{
		if(zang == 0f)
		{
			return;
		}
		float cosZ = Mathf.Cos(zang);
		float sinZ = Mathf.Sin(zang);
		float um = m[0, 0] * cosZ + m[0, 1] * sinZ;
		float vm = m[1, 0] * cosZ + m[1, 1] * sinZ;
		float wm = m[2, 0] * cosZ + m[2, 1] * sinZ;	
		float zd = t.x * cosZ + t.y * sinZ;
		
		m[0, 1] = m[0, 1] * cosZ - m[0, 0] * sinZ;
		m[1, 1] = m[1, 1] * cosZ - m[1, 0] * sinZ;
		m[2, 1] = m[2, 1] * cosZ - m[2, 0] * sinZ;	
		t.y = t.y * cosZ - t.x * sinZ;
		
		m[0, 0] = um;
		m[1, 0] = vm;
		m[2, 0] = wm;
		t.x = zd;
	}
	
	/// <summary>
	/// Overwrites m with a pure rotation about X and leaves t alone; π/2 gives row 1 ≈ (0,0,−1) and
	/// row 2 ≈ (0,1,0).
	/// </summary>
	public void Rot_X(float xang)
	{
		m[0, 0] = 1f;
		m[1, 0] = m[2, 0] = m[2, 1] = m[1, 2] = m[0, 2] = m[0, 1] = 0f;
		m[1, 1] = m[2, 2] = Mathf.Cos(xang);
		m[2, 1] = Mathf.Sin(xang);
		// Reads the sine just stored, so this line must follow the one above.
		m[1, 2] = -m[2, 1];
	}

	/// <summary>
	/// Same for Y: m[2,0] = sin and m[0,2] = −sin.
	/// </summary>
	public void Rot_Y(float yang)
	{
		m[1, 1] = 1f;
		m[0, 1] = m[2, 1] = m[1, 0] = m[1, 2] = m[0, 2] = m[2, 0] = 0f;
		m[0, 0] = m[2, 2] = Mathf.Cos(yang);
		m[2, 0] = Mathf.Sin(yang);
		m[0, 2] = -m[2, 0];
	}

	public void Rot_Z(float zang)
	{
		m[2, 2] = 1f;
		m[0, 2] = m[2, 0] = m[1, 2] = m[2, 1] = m[0, 1] = m[1, 0] = 0f;
		m[0, 0] = m[1, 1] = Mathf.Cos(zang);
		m[1, 0] = Mathf.Sin(zang);
		m[0, 1] = -m[1, 0];
	}
	
	/// <summary>
	/// Equals Multiply(Rot_Y(yang), Rot_Z(zang)) in one pass; sinY holds −sin(yang) to match
	/// Rot_Y's signs. zang = 0 reproduces Rot_Y, and yang = 0 reproduces Rot_Z; t is not touched.
	/// </summary>
	public void Rot_YZ(float yang, float zang)
	{
		float sinY = -Mathf.Sin(yang);
		float sinZ = Mathf.Sin(zang);
		float cosY = Mathf.Cos(yang);
		float cosZ = Mathf.Cos(zang);

		m[0, 0] = cosY * cosZ;  m[0, 1] = -cosY * sinZ; m[0, 2] = sinY;
		m[1, 0] = sinZ;         m[1, 1] = cosZ;         m[1, 2] = 0f;
		m[2, 0] = -sinY * cosZ; m[2, 1] = sinY * sinZ;  m[2, 2] = cosY;
	}
	
	/// <summary>
	/// Equals Multiply(Rot_Z(zang), Rot_Y(yang)), the opposite order from Rot_YZ, with the same
	/// sinY sign and the same reductions at zero angles.
	/// </summary>
	public void Rot_ZY(float yang, float zang)
	{
		float sinY = -Mathf.Sin(yang);
		float sinZ = Mathf.Sin(zang);
		float cosY = Mathf.Cos(yang);
		float cosZ = Mathf.Cos(zang);
		
		m[0, 0] = cosZ * cosY; m[0, 1] = -sinZ;    m[0, 2] = cosZ * sinY;
		m[1, 0] = sinZ * cosY; m[1, 1] = cosZ;     m[1, 2] = sinZ * sinY;
		m[2, 0] = -sinY;       m[2, 1] = 0f;       m[2, 2] = cosY;
	}
	
	/// <summary>
	/// Gram–Schmidt on the axis rows. The part of Y along X is removed, with Vect * Vect used as
	/// the scalar product, both rows are normalized, and Z is rebuilt from their cross product,
	/// discarding the old Z row. Only X keeps its direction exactly; t is untouched.
	/// </summary>
	public void ReOrthogonalize()
	{
		Vect x, y;
		Vect z = new Vect();

		x = GetAxisX();
		y = GetAxisY();
		float dot = -(y * x) / (x * x);
		y += x * dot;
		x.Normalize();
		y.Normalize();
		z.CrossProduct(x, y);

		m[0, 0] = x.x;
		m[0, 1] = x.y;
		m[0, 2] = x.z;
		m[1, 0] = y.x;
		m[1, 1] = y.y;
		m[1, 2] = y.z;
		m[2, 0] = z.x;
		m[2, 1] = z.y;
		m[2, 2] = z.z;
	}
	
	/// <summary>
	/// Maps a point: sou's components weight the axis rows, and t is added last.
	/// </summary>
	public void Trf(Vect sou, Vect des)
	{
		des.x = sou.x * m[0, 0] + sou.y * m[1, 0] + sou.z * m[2, 0] + t.x;
		des.y = sou.x * m[0, 1] + sou.y * m[1, 1] + sou.z * m[2, 1] + t.y;
		des.z = sou.x * m[0, 2] + sou.y * m[1, 2] + sou.z * m[2, 2] + t.z;
	}

	public Vect Trf(Vect sou)
	{
		Vect p = new Vect();
		Trf(sou, p);
		return p;
	}
	
	public void Trf(float sx, float sy, float sz, out float dx, out float dy, out float dz)
	{
		Vect sou = new Vect(sx, sy, sz);
		Vect des = new Vect();
		Trf(sou, des);
		dx = des.x;
		dy = des.y;
		dz = des.z;
	}
	
	/// <summary>
	/// Multiplies by the transpose, treating sou as a column and leaving out t. Each component is
	/// sou's projection on an axis row, which undoes Trf3x3 when the rows are orthonormal.
	/// </summary>
	public void TranspTrf(Vect sou, out Vect des)
	{
		Vect tVect = new Vect();
		tVect.x = sou.x * m[0, 0] + sou.y * m[0, 1] + sou.z * m[0, 2];
		tVect.y = sou.x * m[1, 0] + sou.y * m[1, 1] + sou.z * m[1, 2];
		tVect.z = sou.x * m[2, 0] + sou.y * m[2, 1] + sou.z * m[2, 2];
		des = tVect;
	}
	
	/// <summary>
	/// Like Trf without translation, for directions and offsets.
	/// </summary>
	public void Trf3x3(Vect sou, out Vect des)
	{
		Vect tVect = new Vect();
		tVect.x = sou.x * m[0, 0] + sou.y * m[1, 0] + sou.z * m[2, 0];
		tVect.y = sou.x * m[0, 1] + sou.y * m[1, 1] + sou.z * m[2, 1];
		tVect.z = sou.x * m[0, 2] + sou.y * m[1, 2] + sou.z * m[2, 2];
		des = tVect;
	}

	public Vect Trf3x3(Vect sou)
	{
		Vect des = new Vect();
		Trf3x3(sou, out des);
		return des;
	}

	/// <summary>
	/// Scales each axis row, so the scaling applies in local space before rotation; t is unchanged.
	/// </summary>
	public void Scale(float x, float y, float z)
	{
		m[0, 0] *= x;
		m[0, 1] *= x;
		m[0, 2] *= x;
		m[1, 0] *= y;	
		m[1, 1] *= y;	
		m[1, 2] *= y;	
		m[2, 0] *= z;	
		m[2, 1] *= z;	
		m[2, 2] *= z;	
	}
	
	public void SetAxisX(Vect va)
	{
		m[0, 0] = va.x;
		m[0, 1] = va.y;
		m[0, 2] = va.z;
	}
	public void SetAxisY(Vect va)
	{
		m[1, 0] = va.x;
		m[1, 1] = va.y;
		m[1, 2] = va.z;
	}
	
	public void SetAxisZ(Vect va)
	{
		m[2, 0] = va.x;
		m[2, 1] = va.y;
		m[2, 2] = va.z;
	}
	
	/// <summary>
	/// Builds an orthonormal basis whose Z row points along vz: X comes from CrossProduct(up, Z),
	/// then Y from CrossProduct(Z, X), with (0,1,0) as the up helper. t is untouched.
	/// </summary>
	public void TurnZTo(Vect vz)
	{
		Vect vx = new Vect();
		Vect vy = new Vect();
		Vect vo = vz;
		vo.Normalize();
		vy.zero();
		vy.y = 1f;
		// Exact test: when Z is straight up or down, the helper becomes (1,1,0) so it is not
		// parallel to Z, but a nearly vertical vz still uses (0,1,0).
		if(vo.y == 1f || vo.y == -1f)
		{
			vy.x = 1f;
		}
		vx.CrossProduct(vy, vo);
		vx.Normalize();
		vy.CrossProduct(vo, vx);
		vy.Normalize();
		SetAxisX(vx);
		SetAxisY(vy);
		SetAxisZ(vo);
	}
	
	/// <summary>
	/// Fills m with the skew-symmetric matrix of omega and zeroes t, so Trf3x3(v) gives v × omega.
	/// For example, its x component is v.y·omega.z − v.z·omega.y.
	/// </summary>
	public void CreateCP(Vect omega)
	{
		m[0, 0] = 0f;
		m[0, 1] = -omega.z;
		m[0, 2] = omega.y;
		m[1, 0] = omega.z;
		m[1, 1] = 0f;
		m[1, 2] = -omega.x;
		m[2, 0] = -omega.y;
		m[2, 1] = omega.x;
		m[2, 2] = 0f;
		t.zero();
	}
	
	/// <summary>
	/// New matrix with rows and columns swapped and zero t; for a pure rotation this is the
	/// inverse.
	/// </summary>
	public Matrix Transpose3x3()
	{
		Matrix mt = new Matrix();
		mt.m[0,0] = m[0,0];
		mt.m[0,1] = m[1,0];
		mt.m[0,2] = m[2,0];
		mt.m[1,0] = m[0,1];
		mt.m[1,1] = m[1,1];
		mt.m[1,2] = m[2,1];
		mt.m[2,0] = m[0,2];
		mt.m[2,1] = m[1,2];
		mt.m[2,2] = m[2,2];
		return mt;
	}
	
	/// <summary>
	/// Converts a unit quaternion to rotation rows. Negating w in the products gives the transpose
	/// of the usual column-vector matrix, which matches the row-vector Trf; (0,0,0,1) yields
	/// identity, and t is untouched.
	/// </summary>
	public void RotFromQuat(float x, float y, float z, float w)
	{
		float xx = x * x;   float xy = x * y;   float xz = x * z;   float xw = -x * w;
		float yy = y * y;   float yz = y * z;   float yw = -y * w;
		float zz = z * z;   float zw = -z * w;
		m[0, 0] = 1f - 2f * (yy + zz);
		m[0, 1] = 2f * (xy - zw);
		m[0, 2] = 2f * (xz + yw);
		m[1, 0] = 2f * (xy + zw);
		m[1, 1] = 1f - 2f * (xx + zz);
		m[1, 2] = 2f * (yz - xw);
		m[2, 0] = 2f * (xz - yw);
		m[2, 1] = 2f * (yz + xw);
		m[2, 2] = 1f - 2f * (xx + yy);
	}
}
