/*
 * Builds a Normal stage of four tactical knives, one placed just past the middle of each screen
 * edge, around FinalButtons at the center and the four quarter points. createStage opens the
 * creator stream, loads an eight-row rule table, places buttons 10 to 14, spawns blades 101 to 104
 * and closes the stream. All four blades share scale 0.6, the move-back time tpTime and mAuto.
 * Their mPos0 equals mPos1, so each one only sweeps between its two rotations. The rule rows name
 * blades 101 to 104 in two groups: four rows starting 1, 1, 0 and four whose first field is the
 * blade's own id.
 */
using UnityEngine;

/* get name
 * get hint
 * get difficulty
 * create stage
*/
public class Creator_SquareTacticalKnife : StageCreator
{
    public Creator_SquareTacticalKnife()
    {
    }


    public override string getName()
    {
        return "Square Tactical Knife";
    }

    public override string getDispName()
    {
        return "Knife Wag the Dog";
    }

    public override string getHint()
    {
        return "It's easier to dodge those blades on the inward swing.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Normal;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        // buttons
        //---------
        int[] route;

        route = new int[]
		{
			1, 1, 0, 101, 19, 0,
			1, 1, 0, 102, 19, 0,
			1, 1, 0, 103, 19, 0,
			1, 1, 0, 104, 19, 0,

            101, 13, 0, 101, 19, 0,
            102, 13, 0, 102, 19, 0,
            103, 13, 0, 103, 19, 0,
            104, 13, 0, 104, 19, 0,
		};
        // The 48 ints give eight rows.
        RouteManager.mRouteManager.loadRuleTableL(route.Length / 6, route);

        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.25f, Game.mScreenY * 0.25f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.75f, Game.mScreenY * 0.25f));
        new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.25f, Game.mScreenY * 0.75f));
        new FinalButton(14, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.75f, Game.mScreenY * 0.75f));

        // blades
        //---------
        float tpTime = 1.7f;
        BladeDesc tempDesc;

        if ((tempDesc = new BladeDesc()) != null)
        {
            tempDesc.mScale = 0.6f;
            // This blade sits just left of the screen at mid height. Blades 102 to 104 sit the
            // same 0.05 past the right, top and bottom edges.
            tempDesc.mPos0 = new VectF(Game.mScreenX * -0.05f, Game.mScreenY * 0.5f);
            tempDesc.mPos1 = new VectF(Game.mScreenX * -0.05f, Game.mScreenY * 0.5f);
            // The blade sweeps from -0.85π to -0.15π, a 0.7π arc centred on -π/2. Blades 102 to
            // 104 use the same span centred on π/2, π and 2π.
            tempDesc.mRot0 = -2.670354f;
            tempDesc.mRot1 = -0.47123894f;
            tempDesc.mLayer = RenderLayer.Layer1;
            tempDesc.mLockTime = 0.0f;
            tempDesc.mMoveBackTime = tpTime;
            tempDesc.mAuto = true;
            // Ids 101 to 104 appear in both row groups of the rule table, so they must not be
            // renumbered alone.
            BladeGame.mBladeGame.createBlade(101, BladeType.TacticalKnife, tempDesc);
        }

        if ((tempDesc = new BladeDesc()) != null)
        {
            tempDesc.mScale = 0.6f;
            tempDesc.mPos0 = new VectF(Game.mScreenX * 1.05f, Game.mScreenY * 0.5f);
            tempDesc.mPos1 = new VectF(Game.mScreenX * 1.05f, Game.mScreenY * 0.5f);
            tempDesc.mRot0 = 0.47123894f;
            tempDesc.mRot1 = 2.670354f;
            tempDesc.mLayer = RenderLayer.Layer2;
            tempDesc.mLockTime = 0.0f;
            tempDesc.mMoveBackTime = tpTime;
            tempDesc.mAuto = true;
            BladeGame.mBladeGame.createBlade(102, BladeType.TacticalKnife, tempDesc);
        }

        if ((tempDesc = new BladeDesc()) != null)
        {
            tempDesc.mScale = 0.6f;
            tempDesc.mPos0 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * -0.05f);
            tempDesc.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * -0.05f);
            tempDesc.mRot0 = 2.042035f;
            tempDesc.mRot1 = 4.2411504f;
            tempDesc.mLayer = RenderLayer.Layer3;
            tempDesc.mLockTime = 0.0f;
            tempDesc.mMoveBackTime = tpTime;
            tempDesc.mAuto = true;
            BladeGame.mBladeGame.createBlade(103, BladeType.TacticalKnife, tempDesc);
        }

        if ((tempDesc = new BladeDesc()) != null)
        {
            tempDesc.mScale = 0.6f;
            tempDesc.mPos0 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 1.05f);
            tempDesc.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 1.05f);
            tempDesc.mRot0 = 5.183628f;
            // The range is written as 1.65π to 2.35π, passing 2π instead of being given as -0.35π
            // to 0.35π.
            tempDesc.mRot1 = 7.3827424f;
            tempDesc.mLayer = RenderLayer.Layer4;
            tempDesc.mLockTime = 0.0f;
            tempDesc.mMoveBackTime = tpTime;
            tempDesc.mAuto = true;
            BladeGame.mBladeGame.createBlade(104, BladeType.TacticalKnife, tempDesc);
        }

        StreamCreator.CloseCreatorStream();
    }


}
