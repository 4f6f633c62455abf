/// <summary>
/// Layer0 to Layer2 count up from zero, LayerMax is 3, and the remaining members jump to 9, 14, 20
/// and 21.
/// </summary>
public enum ExecuteLayer
{
	Layer0,
	Layer1,
	Layer2,
	LayerMax,
	Layer9 = 9, Layer14 = 14, Layer20 = 20, Layer21 = 21
}
