using UnityEngine;

/// <summary>
/// Builds the "Multi Pull" stage at Hard difficulty. createStage places six bone knives spaced
/// evenly by angle around the screen centre, four counters from 20 to 23, final button 10 and a
/// twelve-row rule table. For k = 0 to 3, the table's rows pair blade 101 + k with counter 20 + k,
/// then that counter with blade 103 + k. Those rows carry values built from d3 and the target
/// blade's own angle, the same d3 that pushes blades 103 to 106 outward when they are created.
/// </summary>
public class Creator_MultiPull : StageCreator {
    public Creator_MultiPull() {
    }

    public override string getName() {
        return ("Multi Pull");
    }
    
    public override string getDispName () {
        return ("Two Hands, ALL Fingers");
    }
    
    public override string getHint () {
        return("Trigger them all, then get to work on the solution.");
    }
    
    public override int getDifficulty () {
        return LevelDifficulty.Hard;
    }
    
    public override void createStage() {
        // blades sets both the loop count and the angle step, PIx2 / blades. The table names
        // blades up to 106, which exists only while blades is at least 6, and uses angle * 2 to
        // angle * 5, the rotations of blades 103 to 106.
        int blades = 6;
        float d1 = 1500, d2 = 700, d3 = 850;
        float angle = PIx2 / blades;

        StreamCreator.OpenCreatorStream(this);

        // Each row's last value packs the truncated offset above the low eight bits and 175 below
        // them. For example, an offset that truncates to 736 gives 736 << 8 = 188416, plus 175 =
        // 188591. A negative offset also keeps 175 in its low byte. The 28 rows use Sin and the 29
        // rows use Cos, matching how positions below take x from Sin and y from Cos.
        int[] ddata = new int[]{
        101,21,      0,
           20, 5,     0,
           20,14,     1,  103,28, ((int)(d3 * Mathf.Sin(angle * 2)) << 8) + 175,           
           20,14,     1,  103,29, ((int)(d3 * Mathf.Cos(angle * 2)) << 8) + 175,

        102,21,      0,
           21, 5,     0,
           21,14,     1,  104,28, ((int)(d3 * Mathf.Sin(angle * 3)) << 8) + 175,           
           21,14,     1,  104,29, ((int)(d3 * Mathf.Cos(angle * 3)) << 8) + 175,

        103,21,      0,
           22, 5,     0,
           22,14,     1,  105,28, ((int)(d3 * Mathf.Sin(angle * 4)) << 8) + 175,           
           22,14,     1,  105,29, ((int)(d3 * Mathf.Cos(angle * 4)) << 8) + 175,

        104,21,      0,
           23, 5,     0,
           23,14,     1,  106,28, ((int)(d3 * Mathf.Sin(angle * 5)) << 8) + 175,           
           23,14,     1,  106,29, ((int)(d3 * Mathf.Cos(angle * 5)) << 8) + 175}; 
        // The 72 ints give 12 rows, three per counter.
        RouteManager.mRouteManager.loadRuleTableL(ddata.Length / 6, ddata);

        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(22, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(23, ExecuteLayer.Layer0, RenderLayer.Layer0);

        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX / 2, Game.mScreenY * 0.5f));

        for (int i = 0; i < blades; i++) {
            BladeDesc bd = new BladeDesc();
            if (bd != null) {
                bd.mScale = 1;
                // Blade i points at i * angle. Because its positions step along that same Sin/Cos
                // direction, mPos1 lies d2 = 700 farther out than mPos0 on one ray from the
                // centre.
                bd.mRot1 = bd.mRot0 = i * angle;
                bd.mPos0.set(Game.mScreenX / 2 + d1 * Mathf.Sin(bd.mRot0), Game.mScreenY / 2 + d1 * Mathf.Cos(bd.mRot0));
                bd.mPos1.set(bd.mPos0.mX + d2 * Mathf.Sin(bd.mRot0), bd.mPos0.mY + d2 * Mathf.Cos(bd.mRot0));
                // Blades 103 to 106 (i = 2 to 5) start a further d3 = 850 out along their own ray.
                // Blades 101 and 102 stay at d1.
                if (i > 1) {
                    bd.mPos0.mX += d3 * Mathf.Sin(bd.mRot0);
                    bd.mPos1.mX += d3 * Mathf.Sin(bd.mRot0);
                    bd.mPos0.mY += d3 * Mathf.Cos(bd.mRot0);
                    bd.mPos1.mY += d3 * Mathf.Cos(bd.mRot0);
                }
                bd.mLayer = (RenderLayer) (1 + i);
                // Odd i adds 2.5, giving lock times of 0, 3.25, 1.5, 4.75, 3 and 6.25 for i = 0 to
                // 5. The blades with even i are flipped.
                bd.mLockTime = (i & 1) * 2.5f + i * 0.75f;
                bd.mMoveBackTime = 1;
                bd.mFlip = ((i & 1) == 0);
                BladeGame.mBladeGame.createBlade(101 + i, BladeType.BoneKnife, bd);
            }
        }

        StreamCreator.CloseCreatorStream();        
    }
}
