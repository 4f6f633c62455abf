/*
 * Builds the "Tighten" stage. createStage loads a four-row rule table into RouteManager and places
 * one FinalButton near the top. It then adds two tactical knives low on the screen and two large
 * cleavers that travel inward from either side. All creation sits between OpenCreatorStream and
 * CloseCreatorStream.
 */
using UnityEngine;

public class Creator_Tighten : StageCreator
{
	public Creator_Tighten()
	{
	}
	
	public override string getName()
	{
		return "Tighten";
	}
    public override string getDispName()
    {
        return "Toe the Line";
    }
    public override string getHint()
    {
        return "Don't be in such a rush, they didn't give you much room to work with.";
    }
    public override int getDifficulty()
	{
        return LevelDifficulty.Hard;
    }
	public override void createStage()
	{
		//---- init global data pool ----
		StreamCreator.OpenCreatorStream(this);

		// The 24 values give 4 rows. The 10 in the first and last rows is the same number the
		// FinalButton below is built with.
		int[] route_matrix = new int[]
		{
			1, 1, 0, 10, 3, 0,
			1, 1, 0, 105, 23, 103,
			1, 1, 0, 105, 32, 43622,
			103, 17, 0, 10, 3, 1,
		};
		
		RouteManager.mRouteManager.loadRuleTableL( route_matrix.Length / 6, route_matrix );
                
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.1f));

        BladeDesc blade_desc = new BladeDesc();
		if( blade_desc != null ) {
			blade_desc.mScale = 1;
			// BASE_3 runs along the centre line from 0.93 to 1.7 of mScreenY, with a 3 lock and a
			// 2 move-back.
			blade_desc.mPos0.set( Game.mScreenX * 0.5f, Game.mScreenY * 0.93f );
			blade_desc.mPos1.set( Game.mScreenX * 0.5f, Game.mScreenY * 1.7f );
			blade_desc.mRot1 = blade_desc.mRot0 = 0;
			blade_desc.mLayer = RenderLayer.Layer3;
			blade_desc.mLockTime = 3;
			blade_desc.mMoveBackTime = 2;
            blade_desc.mFlip = true;
			BladeGame.mBladeGame.createBlade( BaseIndex.BASE_3, BladeType.TacticalKnife, blade_desc );
		}

		blade_desc = new BladeDesc();
		if( blade_desc != null ) {
			blade_desc.mScale = 1;
			// BASE_2 stays at (0.46, 1.1) of the screen factors and only turns, from 0 to −0.5
			// rad.
			blade_desc.mPos0.set( Game.mScreenX * 0.46f, Game.mScreenY * 1.1f );
			blade_desc.mPos1.set( Game.mScreenX * 0.46f, Game.mScreenY * 1.1f );
			blade_desc.mRot0 = 0.0f;
			blade_desc.mRot1 = -0.5f;
			blade_desc.mLayer = RenderLayer.Layer2;
			blade_desc.mLockTime = 3;
            blade_desc.mMoveBackTime = 2;
            blade_desc.mFlip = true;
            BladeGame.mBladeGame.createBlade( BaseIndex.BASE_2, BladeType.TacticalKnife, blade_desc );
		}
        
        blade_desc = new BladeDesc();
		if( blade_desc != null ) {
			// Both cleavers use scale 1.4 and the same y of 1.54. CLEAVER_5 moves right from −0.15
			// to 0.11 of mScreenX, with lock and move-back of 0.7.
			blade_desc.mScale = 1.4f;
            blade_desc.mPos0.set( -Game.mScreenX * 0.15f, Game.mScreenY * 1.54f );
            blade_desc.mPos1.set( Game.mScreenX * 0.11f, Game.mScreenY * 1.54f );
            blade_desc.mRot1 = blade_desc.mRot0 = 0;
			blade_desc.mLayer = RenderLayer.Layer5;
			blade_desc.mLockTime = 0.7f;
			blade_desc.mMoveBackTime = 0.7f;
			BladeGame.mBladeGame.createBlade( CleaverIndex.CLEAVER_5, BladeType.Cleaver, blade_desc );
		}
      
        blade_desc = new BladeDesc();
		if( blade_desc != null ) {
			blade_desc.mScale = 1.4f;
			// CLEAVER_6 moves left from 1.3 to 1.1 of mScreenX and is flipped. Its timings (2
			// lock, 5 move-back) differ from CLEAVER_5's.
			blade_desc.mPos0.set( Game.mScreenX * 1.3f, Game.mScreenY * 1.54f );
			blade_desc.mPos1.set( Game.mScreenX * 1.1f, Game.mScreenY * 1.54f );
			blade_desc.mRot1 = blade_desc.mRot0 = 0;
			blade_desc.mLayer = RenderLayer.Layer6;
			blade_desc.mLockTime = 2;
			blade_desc.mMoveBackTime = 5;
            blade_desc.mFlip = true;
			BladeGame.mBladeGame.createBlade( CleaverIndex.CLEAVER_6, BladeType.Cleaver, blade_desc );
		}
		
		StreamCreator.CloseCreatorStream();
		}
	}
