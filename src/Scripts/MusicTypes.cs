/// <summary>
/// Music categories; None is zero, the default for an unset MusicTypes value.
/// </summary>
public enum MusicTypes
{
	None,
	MainScreenMusic,
	OtherMusic
}
