/// <summary>
/// Touch phases numbered from 1, so a default-zero TouchEvent matches no named member.
/// </summary>
public enum TouchEvent
{
	Begin = 1,
	Move = 2,
	Cancel = 3
}
