/*
 * Builds the "Impossible Mission" stage. createStage loads an eight-row rule table into
 * RouteManager, then adds one counter, one FinalButton at the centre and one flipped tactical
 * knife, all between OpenCreatorStream and CloseCreatorStream.
 */
using UnityEngine;

public class Creator_ImpossibleMission : StageCreator
{
    public Creator_ImpossibleMission()
    {
    }

    public override string getName()
    {
        return "Impossible Mission";
    }

    public override string getDispName()
    {
        return "Secret Action";
    }

    public override string getHint()
    {
        return "It's all about how you move the blade, not about how far you move the blade.";
    }
    public override int getDifficulty()
    {
        return LevelDifficulty.Nightmare;
    }

    public override void createStage()
    {
        //---- init global data pool ----
        StreamCreator.OpenCreatorStream(this);

        // Six rows begin with 102, and 20, the counter's number below, appears in six rows. The 48
        // values give 8 rows.
        int[] route_matrix = new int[]
		{
			1, 1, 0, 102, 3, 500,
			102, 21, 0, 20, 3, 0,
			102, 13, 0, 20, 5, 0,
			102, 13, 0, 102, 3, 500,
			102, 22, 0, 20, 5, 0,
			102, 17, 0, 20, 3, 0,
			102, 4, 0, 20, 3, 0,
			20, 14, 2, 102, 29, 86080,
		};

		RouteManager.mRouteManager.loadRuleTableL( route_matrix.Length / 6, route_matrix );
        
        new StageCounter( 20, ExecuteLayer.Layer0, RenderLayer.Layer0 );
        
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
        
		BladeDesc blade_desc = new BladeDesc();
		if( blade_desc != null ) {
			blade_desc.mScale = 1;
			// The knife only moves from 1.1 to 1.2 of mScreenY along the centre line, a 0.1 span.
			// It uses lock 2 and move-back 1.
			blade_desc.mPos0.set( Game.mScreenX * 0.5f, Game.mScreenY * 1.1f );
			blade_desc.mPos1.set( Game.mScreenX * 0.5f, Game.mScreenY * 1.2f );
			blade_desc.mRot1 = blade_desc.mRot0 = 0;
			blade_desc.mLayer = RenderLayer.Layer2;
			blade_desc.mLockTime = 2;
			blade_desc.mMoveBackTime = 1;
			blade_desc.mFlip = true;
			BladeGame.mBladeGame.createBlade( BaseIndex.BASE_2, BladeType.TacticalKnife, blade_desc );
		}
		
		StreamCreator.CloseCreatorStream();
	}
}
