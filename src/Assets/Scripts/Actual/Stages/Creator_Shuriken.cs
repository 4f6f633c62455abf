/*
 * Builds the "Shuriken" stage. createStage loads a twelve-row rule table into RouteManager and
 * creates a timer, a counter and one FinalButton. It then adds four auto-spinning saws around a
 * shared centre and one tactical knife below them. All creation sits between OpenCreatorStream and
 * CloseCreatorStream.
 */
using UnityEngine;

public class Creator_Shuriken : StageCreator
{
    public Creator_Shuriken()
    {
    }

    public override string getName()
    {
        return "Shuriken";
    }
    public override string getDispName()
    {
        return "Shuriken";
    }
    public override string getHint()
	{
        return "You have to be patient with blades. Wait for your opening, it will come.";
	}
	public override int getDifficulty()
	{
        return LevelDifficulty.Hard;
    }
    public override void createStage()
    {
        //---- init global data pool ----
        StreamCreator.OpenCreatorStream(this);

        // The 72 values give 12 rows, and 50 and 20 are the timer's and counter's numbers below.
        // Each of 105–108 appears twice: once in a row whose third value is 1 and once where it is
        // 2. The last values of those two sets differ by one.
        int[] route_matrix = new int[]
		{
			1, 1, 0, 50, 3, 4,
			50, 4, 0, 20, 5, 0,
			50, 4, 0, 50, 3, 4,
			20, 14, 1, 105, 29, 106560,
			20, 14, 1, 106, 29, 106560,
			20, 14, 1, 107, 29, 106560,
			20, 14, 1, 108, 29, 106560,
			20, 14, 2, 105, 29, 106561,
			20, 14, 2, 106, 29, 106561,
			20, 14, 2, 107, 29, 106561,
			20, 14, 2, 108, 29, 106561,
			20, 14, 2, 20, 3, 0,
		};
		
		RouteManager.mRouteManager.loadRuleTableL( route_matrix.Length / 6, route_matrix );
    
        new StageTimer( 50, ExecuteLayer.Layer0, RenderLayer.Layer0 );
        new StageCounter( 20, ExecuteLayer.Layer0, RenderLayer.Layer0 );

        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.5f, Game.mScreenY * 0.30f));

        // Four blades at angles 0, π/2, π and 3π/2 form a cross around (0.5 × mScreenX, 0.4 ×
        // mScreenY). Here they are saws turning the other way, with mJustRot −0.05.
        for ( int i = 0; i < 4; i++ ) {
			BladeDesc blade_desc = new BladeDesc();
			if( blade_desc != null ) {
				blade_desc.mScale = 0.42f;
                blade_desc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.40f);
                blade_desc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.40f);
                blade_desc.mRot1 = blade_desc.mRot0 = i * Mathf.PI / 2.0f;
				blade_desc.mLayer = RenderLayer.Layer5 + i;
				blade_desc.mLockTime = 1;
				blade_desc.mMoveBackTime = 1;
				blade_desc.mJustRot = -0.05f;
                blade_desc.mAuto = true;
				// Blade indexes and render layers both step up from 5 with i.
				BladeGame.mBladeGame.createBlade( CleaverIndex.CLEAVER_5 + i, BladeType.Saw, blade_desc );
			}
		}

		BladeDesc blade_desc_0 = new BladeDesc();
		if( blade_desc_0 != null ) {
			blade_desc_0.mScale = 1;
			blade_desc_0.mPos0.set( Game.mScreenX * 0.5f, Game.mScreenY * 1.1f );
			blade_desc_0.mPos1.set( Game.mScreenX * 0.5f, Game.mScreenY * 1.1f );
			// −0.02 × 8 = −0.16, so the knife swings from −0.16 to 0.25 rad, a 0.41 rad arc,
			// without leaving (0.5, 1.1) of the screen factors.
			blade_desc_0.mRot0 = -0.02f * 8.0f; blade_desc_0.mRot1 = 0.25f;
			blade_desc_0.mLayer = RenderLayer.Layer3;
			// The knife uses lock 2.5 and move-back 2.
			blade_desc_0.mLockTime = 2.5f;
			blade_desc_0.mMoveBackTime = 2;
			BladeGame.mBladeGame.createBlade( BaseIndex.BASE_3, BladeType.TacticalKnife, blade_desc_0 );
		}

		StreamCreator.CloseCreatorStream();
    }
}
