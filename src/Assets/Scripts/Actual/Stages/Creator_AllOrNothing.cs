/*
 * Builds the "All Or Nothing" stage. The getters return a fixed name, hint and difficulty.
 * createStage lays out the whole stage in one pass between OpenCreatorStream and
 * CloseCreatorStream. It hands a six-column rule table to RouteManager, then builds a timer, a
 * counter, three FinalButtons stacked on the centre line and three blades. The timer, counter and
 * button objects are never stored, so anything they do comes from their constructors.
 */
using UnityEngine;

public class Creator_AllOrNothing : StageCreator
{
    public Creator_AllOrNothing()
    {
    }

    public override string getName()
    {
        return "All Or Nothing";
    }
    public override string getDispName()
    {
        return "Commitments";
    }
    public override string getHint()
    {
        return "If it seems a little too easy, you're being too trusting.";
    }
    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }
    public override void createStage()
    {
		//---- init global data pool ----
		StreamCreator.OpenCreatorStream(this);

        // This is a flat table read six ints per row, so 36 entries give 6 rows. The numbers 20
        // and 50 in it are the same ones the counter and timer below are built with.
        int[] route_matrix = new int[]
		{
			1, 1, 0, 107, 23, 108,
			10, 9, 0, 20, 5, 0,
			11, 9, 0, 20, 5, 0,
			20, 14, 1, 50, 25, 45,
			50, 4, 0, 108, 19, 0,
			108, 13, 0, 108, 19, 0,
		};

		// The row count comes from the array length, so rows can be added or removed without
		// touching this call, as long as every row keeps exactly six values.
		RouteManager.mRouteManager.loadRuleTableL( route_matrix.Length / 6, route_matrix );

        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);

        // Buttons 12, 11 and 10 share x = 0.5 × mScreenX and sit at 0.7, 0.5 and 0.3 of mScreenY.
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.7f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.3f));

		BladeDesc blade_desc = new BladeDesc();
		if( blade_desc != null ) {
            blade_desc.mScale = 1.0f;
            // Both points lie at 1.38 × mScreenX, so only y changes, going from 1.32 to 0.7 of
            // mScreenY at a fixed angle of π/2.
            blade_desc.mPos0.set(Game.mScreenX * 1.38f, Game.mScreenY * 1.32f);
            blade_desc.mPos1.set(Game.mScreenX * 1.38f, Game.mScreenY * 0.7f);
            blade_desc.mRot1 = blade_desc.mRot0 = Mathf.PI / 2.0f;
			blade_desc.mLayer = RenderLayer.Layer8;
			blade_desc.mLockTime = 0.7f;
			blade_desc.mMoveBackTime = 0.7f;
			BladeGame.mBladeGame.createBlade( CleaverIndex.CLEAVER_8, BladeType.Cleaver, blade_desc );
		}
		blade_desc = new BladeDesc();
		if( blade_desc != null ) {
			blade_desc.mScale = 1;
			// The starting y of −0.32 mirrors the first cleaver's 1.32 about half of mScreenY (1 −
			// 1.32 = −0.32). Of the two cleavers, only this one sets mFlip.
			blade_desc.mPos0.set( Game.mScreenX * 1.38f, -Game.mScreenY * 0.32f );
			blade_desc.mPos1.set( Game.mScreenX * 1.38f, Game.mScreenY * 0.2f );
			blade_desc.mRot1 = blade_desc.mRot0 = Mathf.PI / 2.0f;
			blade_desc.mLayer = RenderLayer.Layer7;
			blade_desc.mLockTime = 0.7f;
			blade_desc.mMoveBackTime = 0.7f;
            blade_desc.mFlip = true;
			BladeGame.mBladeGame.createBlade( CleaverIndex.CLEAVER_7, BladeType.Cleaver, blade_desc );
		}
		blade_desc = new BladeDesc();
		if( blade_desc != null ) {
			blade_desc.mScale = 1;
			// The knife stays on the centre line with no rotation and moves from 0.93 to 1.8 of
			// mScreenY.
			blade_desc.mPos0.set( Game.mScreenX * 0.5f,  Game.mScreenY * 0.93f );
			blade_desc.mPos1.set( Game.mScreenX * 0.5f, Game.mScreenY * 1.8f );
			blade_desc.mRot1 = blade_desc.mRot0 = 0;
			blade_desc.mLayer = RenderLayer.Layer5;
			blade_desc.mLockTime = 0.7f;
			blade_desc.mMoveBackTime = 0.7f;
            blade_desc.mFlip = true;
			BladeGame.mBladeGame.createBlade( BaseIndex.BASE_5, BladeType.TacticalKnife, blade_desc );
		}

		StreamCreator.CloseCreatorStream();
	}
}
