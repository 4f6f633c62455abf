/// <summary>
/// Float point that also carries a cutter flag.
/// </summary>
public class XPoint
{
	public float mX ;
	public float mY ;
	public bool mIsCutter ;
}
