/*
 * Builds the "Impossible Mission 2" stage as two matching columns of blades. createStage loads a
 * 25-row rule table into RouteManager and creates six counters and two FinalButtons. It then
 * builds four base blades, one above and one below each button's x. All creation sits between
 * OpenCreatorStream and CloseCreatorStream. The counters are built with the numbers 20, 21 and
 * 23–26, which also appear in the table next to 103–106.
 */
using UnityEngine;

public class Creator_ImpossibleMission2 : StageCreator
{
    public Creator_ImpossibleMission2()
    {
    }

    public override string getName()
    {
        return "Impossible Mission 2";
    }

    public override string getDispName()
    {
        return "Codebreaker";
    }

    public override string getHint()
    {
        return "One by one isn't going to cut it.  It's got to be all or nothing.";
    }
    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }

    public override void createStage()
    {
        //---- init global data pool ----
        StreamCreator.OpenCreatorStream(this);

        // Four blocks of four rows share one shape. The rows for 103, 104, 105 and 106 pair that
        // number with 23, 24, 25 or 26 in turn, and with 20 in their other rows.
        int[] route_matrix = new int[]
		{
			103, 17, 0, 20, 5, 0,
			103, 21, 0, 23, 3, 0,
			103, 4, 0, 20, 6, 0,
			103, 13, 0, 23, 5, 0,

			104, 17, 0, 20, 5, 0,
			104, 21, 0, 24, 3, 0,
			104, 4, 0, 20, 6, 0,
			104, 13, 0, 24, 5, 0,

			105, 17, 0, 20, 5, 0,
			105, 21, 0, 25, 3, 0,
			105, 4, 0, 20, 6, 0,
			105, 13, 0, 25, 5, 0,

			106, 17, 0, 20, 5, 0,
			106, 21, 0, 26, 3, 0,
			106, 4, 0, 20, 6, 0,
			106, 13, 0, 26, 5, 0,

			20, 14, 4, 21, 5, 0,
			21, 14, 1, 23, 3, 10,
			21, 14, 1, 24, 3, 10,
			21, 14, 1, 25, 3, 10,
			21, 14, 1, 26, 3, 10,
			23, 14, 11, 103, 29, 122944,
			24, 14, 11, 104, 29, 122945,
			25, 14, 11, 105, 29, 122944,
			26, 14, 11, 106, 29, 122945,
		};
		
        // 150 / 6 gives 25 rows. The last nine rows pair 20 with 21, 21 with each of 23–26, and
        // each of 23–26 with its own 103–106. The final four of those differ only in that pair and
        // in a last value that alternates between two constants.
        RouteManager.mRouteManager.loadRuleTableL( route_matrix.Length / 6, route_matrix );
                        
        // There is one counter for each of 20, 21, 23, 24, 25 and 26 from the table.
        new StageCounter( 20, ExecuteLayer.Layer0, RenderLayer.Layer0 );
        new StageCounter( 21, ExecuteLayer.Layer0, RenderLayer.Layer0 );
        new StageCounter( 23, ExecuteLayer.Layer0, RenderLayer.Layer0 );
        new StageCounter( 24, ExecuteLayer.Layer0, RenderLayer.Layer0 );
        new StageCounter( 25, ExecuteLayer.Layer0, RenderLayer.Layer0 );
        new StageCounter( 26, ExecuteLayer.Layer0, RenderLayer.Layer0 );

        // The buttons at 0.3 and 0.7 of mScreenX match the x of the two blade columns below.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.3f, Game.mScreenY * 0.5f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.7f, Game.mScreenY * 0.5f));

        {
            // The surrounding braces scope each column, so blade_desc can be declared again for
            // the right-hand pair.
            BladeDesc blade_desc = new BladeDesc();
            if (blade_desc != null)
            {
                blade_desc.mScale = 0.8f;
                // BASE_3 moves from 1.10 to 1.25 of mScreenY at x 0.30 with angle 0.
                blade_desc.mPos0.set( Game.mScreenX * 0.30f, Game.mScreenY * 1.10f );
                blade_desc.mPos1.set( Game.mScreenX * 0.30f, Game.mScreenY * 1.25f );
                blade_desc.mRot1 = blade_desc.mRot0 = 0;
                blade_desc.mLayer = RenderLayer.Layer3;
                blade_desc.mLockTime = 0.7f;
                blade_desc.mMoveBackTime = 0.8f;
                BladeGame.mBladeGame.createBlade(BaseIndex.BASE_3, BladeType.Base, blade_desc);
            }

            blade_desc = new BladeDesc();
            if (blade_desc != null)
            {
                blade_desc.mScale = 0.8f;
                // BASE_4 is the lower pair reflected through half of mScreenY (1 − 1.10 = −0.10, 1
                // − 1.25 = −0.25) and turned to angle π.
                blade_desc.mPos0.set(Game.mScreenX * 0.30f, -Game.mScreenY * 0.10f );
                blade_desc.mPos1.set(Game.mScreenX * 0.30f, -Game.mScreenY * 0.25f );
                blade_desc.mRot1 = blade_desc.mRot0 = Mathf.PI;
                blade_desc.mLayer = RenderLayer.Layer4;
                blade_desc.mLockTime = 0.7f;
                blade_desc.mMoveBackTime = 0.8f;
                // Flip is set on BASE_4 and BASE_5 but not on BASE_3 or BASE_6. Each column
                // therefore has one flipped blade, on opposite sides in the two columns.
                blade_desc.mFlip = true;
                BladeGame.mBladeGame.createBlade(BaseIndex.BASE_4, BladeType.Base, blade_desc);
            }
        }
        {

            // The right column repeats the left one at x 0.70, with BASE_5 below and BASE_6 above.
            BladeDesc blade_desc = new BladeDesc();
            if (blade_desc != null)
            {
                blade_desc.mScale = 0.8f;
                blade_desc.mPos0.set(Game.mScreenX * 0.70f, Game.mScreenY * 1.10f);
                blade_desc.mPos1.set(Game.mScreenX * 0.70f, Game.mScreenY * 1.25f);
                blade_desc.mRot1 = blade_desc.mRot0 = 0;
                blade_desc.mLayer = RenderLayer.Layer5;
                blade_desc.mLockTime = 0.7f;
                blade_desc.mMoveBackTime = 0.8f;
                blade_desc.mFlip = true;
                BladeGame.mBladeGame.createBlade(BaseIndex.BASE_5, BladeType.Base, blade_desc);
            }

            blade_desc = new BladeDesc();
            if (blade_desc != null)
            {
                blade_desc.mScale = 0.8f;
                blade_desc.mPos0.set(Game.mScreenX * 0.70f, -Game.mScreenY * 0.10f );
                blade_desc.mPos1.set(Game.mScreenX * 0.70f, -Game.mScreenY * 0.25f );
                blade_desc.mRot1 = blade_desc.mRot0 = Mathf.PI;
                blade_desc.mLayer = RenderLayer.Layer6;
                blade_desc.mLockTime = 0.7f;
                blade_desc.mMoveBackTime = 0.8f;
                BladeGame.mBladeGame.createBlade(BaseIndex.BASE_6, BladeType.Base, blade_desc);
            }
        }

        StreamCreator.CloseCreatorStream();
	}
}
