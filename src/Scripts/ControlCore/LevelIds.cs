/// <summary>
/// Integer ids and small enums for the level code: blade ids 100–113 and 120–121, stage element
/// ids, blade numbers, names and index sets, a PI alias, a pair of stream indexes and one-member
/// enums.
/// </summary>
public static class BD { public const int Blade0 = 100, Blade1 = 101, Blade2 = 102, Blade3 = 103, Blade4 = 104, Blade5 = 105, Blade6 = 106, Blade7 = 107, Blade8 = 108, Blade9 = 109, Blade10 = 110, Blade11 = 111, Blade12 = 112, Blade13 = 113, Blade20 = 120, Blade21 = 121; }
/// <summary>
/// Several names share a value (BladeCleaverRightUp and BladeSawLeftDown are both 101; BladeDrillD,
/// BladeTacticalKnifeLeftUp and BladeTacticalKnifeU are all 107), so code holding the int can't
/// tell them apart, and a switch can't list them as separate cases.
/// </summary>
public static class Stage { public const int BttnMid = 10, BttnLeftUp = 11, BttnLeftDown = 12, BttnRightUp = 13, BttnRightDown = 14, BttnU = 15, BttnL = 16, BttnR = 17, Counter = 20, BladeCleaverRightUp = 101, BladeCleaverRightDown = 102, BladeCleaverLeftUp = 103, BladeCleaverLeftDown = 104, BladeBoneKnifeUp = 105, BladeDrillU = 106, BladeDrillD = 107, BladeDrillR = 108, BladeDrillL = 109, BladeSawLeftDown = 101, BladeSawLeftUp = 102, BladeTacticalKnifeLeftDown = 106, BladeTacticalKnifeLeftUp = 107, BladeTacticalKnifeRightDown = 108, BladeTacticalKnifeRightUp = 109, BladeTacticalKnifeU = 107, BladeTacticalKnifeD = 108, BladeTacticalKnifeDummy = 109; }
public enum Audio { NoSound }
/// <summary>
/// Unnumbered members count on from 101, so Bn_110 is 110.
/// </summary>
public enum BladeNumbers { Bn_101 = 101, Bn_102, Bn_103, Bn_104, Bn_105, Bn_106, Bn_107, Bn_108, Bn_109, Bn_110 }
public static class BladeName { public const int Blade01_TopRight4 = 101, Blade02_CenterLeft = 102, Blade03_CenterRight = 103, Blade04_CenterMid = 104, Blade05_TopMid4 = 105, Blade06_TopLeft4 = 106, Blade08_BottomLeft4 = 108; }
public static class BaseIndex { public const int BASE_2 = 102, BASE_3 = 103, BASE_4 = 104, BASE_5 = 105, BASE_6 = 106; }
public static class CleaverIndex { public const int CLEAVER_2 = 102, CLEAVER_5 = 105, CLEAVER_6 = 106, CLEAVER_7 = 107, CLEAVER_8 = 108; }
public static class SawIndex { public const int SAW_1 = 101, SAW_2 = 102; }
public enum RuleLayer { Count = 6 }
public static class MathUtil { public const float PI = Game.PI; }
public static class Skin { public const int Blue = 0; }
public enum Language { HUN }
public static class StreamHelper { public enum StreamIndex { RouteIndex = 1, GlobalIndex = 999 } }
