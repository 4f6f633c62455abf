/// <summary>
/// Plain mutable point holding float X and Y coordinates.
/// </summary>
public class PointSimple
{
	public float mX ;
	public float mY ;
}
