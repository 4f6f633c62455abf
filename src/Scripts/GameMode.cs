/// <summary>
/// Game modes; NOP is zero and therefore the default value of an unset GameMode.
/// </summary>
public enum GameMode
{
	NOP,
	Play,
	Replay
}
