/// <summary>
/// Blade kinds in declared order; Max (6) equals the number of kinds before it.
/// </summary>
public enum BladeType
{
	Base,
	Cleaver,
	Saw,
	BoneKnife,
	Drill,
	TacticalKnife,
	Max
}
