using UnityEngine;

/// <summary>
/// Builds the "KeepOnMoving" stage at Hard difficulty. createStage loads a four-row rule table that
/// names only blades 106 and 107, and places final buttons 10 and 11. It creates a Saw, 104, that
/// turns in place at the upper left, and two silent, automatic bone knives, 107 and 106. A loop
/// then adds three Base blades, 101 to 103, fanned around one point.
/// </summary>
public class Creator_KeepOnMoving : StageCreator {
    public Creator_KeepOnMoving() {
    }

    public override string getName () {
        return ("KeepOnMoving");
    }

    public override string getDispName () {
        return("Perpetual Motion");
    }

    public override string getHint() {
        return ("I know it's tempting to try and solve each piece one at a time, but you're going to want to work on this as a whole.");
    }
    
    public override int getDifficulty () {
        return LevelDifficulty.Hard;
    }
    
    public override void createStage () {
        StreamCreator.OpenCreatorStream(this);

        int[] ddata = new int[]{
        1,1,      0, 
           107,19, 0,
        1,1,      0, 
           106,19,  0,
           107,13, 0, 
           107,19, 0,
           106,13, 0, 
           106,19, 0 
        }; 
        // The 24 ints give 4 rows.
        RouteManager.mRouteManager.loadRuleTableL(ddata.Length / 6, ddata);

        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.2f, Game.mScreenY * 0.74f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX / 2, Game.mScreenY * 0.78f));

        BladeDesc bd = new BladeDesc();
        if (bd != null) {
            bd.mScale = 1;
            // Saw 104 does not move, since mPos0 equals mPos1. It only rotates from -PIh + 0.8 to
            // -PIh + 0.1.
            bd.mPos0 = new VectF(-Game.mScreenX * 0.2f, Game.mScreenY * 1);   
            bd.mPos1 = new VectF(-Game.mScreenX * 0.2f, Game.mScreenY * 1);
            bd.mRot0 = -PIh + 0.8f;
            bd.mRot1 = -PIh + 0.1f;
            bd.mLayer = RenderLayer.Layer4;
            bd.mLockTime = 0;
            bd.mMoveBackTime = 0.5f;
            bd.mFlip = true;
            BladeGame.mBladeGame.createBlade(104, BladeType.Saw, bd);
        }
        
        bd = new BladeDesc();
        if (bd != null) {
            bd.mScale = 1;
            // Bone knives 107 and 106 share rotations of 0.4 to -0.3 and a move-back time of 3.5.
            // They differ in x (0.8 against 0.3 of the width), in layer and in flip.
            bd.mPos0 = new VectF(Game.mScreenX * 0.8f, Game.mScreenY * 1.6f);   
            bd.mPos1 = new VectF(Game.mScreenX * 0.8f, Game.mScreenY * 1.6f);
            bd.mRot0 = 0.4f;
            bd.mRot1 = -0.3f;
            bd.mLayer = RenderLayer.Layer7;
            bd.mLockTime = 0;
            bd.mMoveBackTime = 3.5f;
            bd.mFlip = true;
            bd.mSilent = true;
            bd.mAuto = true;
            BladeGame.mBladeGame.createBlade(107, BladeType.BoneKnife, bd);
        }
        
        bd = new BladeDesc();
        if (bd != null) {
            bd.mScale = 1;
            bd.mPos0 = new VectF(Game.mScreenX * 0.3f, Game.mScreenY * 1.6f);   
            bd.mPos1 = new VectF(Game.mScreenX * 0.3f, Game.mScreenY * 1.6f);
            bd.mRot0 = 0.4f;
            bd.mRot1 = -0.3f;
            bd.mLayer = RenderLayer.Layer6;
            bd.mLockTime = 0;
            bd.mMoveBackTime = 3.5f;
            bd.mSilent = true;
            bd.mAuto = true;
            BladeGame.mBladeGame.createBlade(106, BladeType.BoneKnife, bd);
        }

        // d1 is each loop blade's start distance from the point (mScreenX / 2, mScreenY * 0.7). d2
        // is how much farther out its second position lies.
        float d1 = 1450, d2 = 500;
        for (int i = 0; i < 3; i++) {
            bd = new BladeDesc();
            // The rotations are PI - 0.45, PI and PI + 0.45 for i = 0, 1 and 2, so the blades are
            // spaced 0.45 apart.
            bd.mRot1 = bd.mRot0 = PI + (i - 1) * 0.45f;
            // x uses Sin and y uses Cos of the rotation, so each blade lies on the ray it points
            // along. mPos1 adds d2 on the same ray, which puts it 1450 + 500 = 1950 from the
            // point, against 1450 for mPos0.
            bd.mPos0.set(Game.mScreenX / 2 + d1 * Mathf.Sin(bd.mRot0), Game.mScreenY * 0.7f + d1 * Mathf.Cos(bd.mRot0));
            bd.mPos1.set(bd.mPos0.mX + d2 * Mathf.Sin(bd.mRot0), bd.mPos0.mY + d2 * Mathf.Cos(bd.mRot0));
            bd.mLayer = (RenderLayer) (1 + i);
            // For i = 0, 1 and 2, lock times are 2.9, 2.5 and 2.1, move-back times are 0.9, 0.8
            // and 0.7, and render layers are 1, 2 and 3.
            bd.mLockTime = 2.9f - i * 0.4f;
            bd.mMoveBackTime = 0.9f - i * 0.1f;
            BladeGame.mBladeGame.createBlade(101 + i, BladeType.Base, bd);
        }
        
        StreamCreator.CloseCreatorStream();
    }
}
