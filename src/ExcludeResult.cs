/// <summary>
/// Collision result: time, cutter flag, new center and normal, all zeroed on construction.
/// </summary>
public class ExcludeResult
{
	public float mTimeF ;
	public bool mIsCutter ;
	public VectF mNewCenterF ;
	public VectF mNormalF ;
	
	public ExcludeResult() {
		mIsCutter = false ;
		mNewCenterF = new VectF() ;
		mNormalF = new VectF() ;
		mTimeF = 0 ;
	}
}
