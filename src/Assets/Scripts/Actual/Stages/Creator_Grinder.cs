/*
 * Builds the "Grinder" stage. createStage loads an eight-row rule table into RouteManager and
 * places five FinalButtons. It then creates four spinning cleavers on the centre, two saws beyond
 * opposite sides and two base blades. All creation sits between OpenCreatorStream and
 * CloseCreatorStream. The two base blades mirror each other through the centre (0.5 × mScreenX,
 * 0.5 × mScreenY) in both position and angle.
 */
using UnityEngine;

public class Creator_Grinder : StageCreator
{
	public Creator_Grinder()
	{
	}
	
	public override string getName()
	{
		return "Grinder";
	}
    public override string getDispName()
    {
        return "Meat Grinder";
    }
    public override string getHint()
    {
        return "Those big blades look quite important, but they're all for show.";
    }
    public override int getDifficulty()
	{
        return LevelDifficulty.Hard;
    }
	public override void createStage()
	{
		//---- init global data pool ----
		StreamCreator.OpenCreatorStream(this);

		// There are two rows each for 105, 106, 107 and 108. Each pair is identical except for the
		// fifth column (25 or 26) and the last value (705 or −200). The 48 values give 8 rows.
		int[] route_matrix = new int[]
		{
			1, 1, 0, 105, 25, 705,
			1, 1, 0, 105, 26, -200,
			1, 1, 0, 106, 25, 705,
			1, 1, 0, 106, 26, -200,
			1, 1, 0, 107, 25, 705,
			1, 1, 0, 107, 26, -200,
			1, 1, 0, 108, 25, 705,
			1, 1, 0, 108, 26, -200,
		};
		
		RouteManager.mRouteManager.loadRuleTableL( route_matrix.Length / 6, route_matrix );
                
        // Button 10 sits at the centre and buttons 11–14 near the four corners.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.8f, Game.mScreenY * 0.9f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.2f, Game.mScreenY * 0.1f));
        new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.87f, Game.mScreenY * 0.1f));
        new FinalButton(14, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.13f, Game.mScreenY * 0.9f));
                 
        // The four cleavers share one centre point. Each gets the angle i·π/2 (0, 1.571, 3.142 and
        // 4.712 rad), so they start as a cross, and all spin by the same mJustRot of 0.01.
        for( int i = 0; i < 4; i++ ) {
			BladeDesc blade_desc = new BladeDesc();
			if( blade_desc != null ) {
				blade_desc.mScale = 1;
                blade_desc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                blade_desc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                blade_desc.mRot1 = blade_desc.mRot0 = i * Mathf.PI / 2.0f;
				blade_desc.mLayer = RenderLayer.Layer5 + i;
				blade_desc.mLockTime = 1.0f;
				blade_desc.mMoveBackTime = 1.0f;
				blade_desc.mJustRot = 0.01f;
                blade_desc.mAuto = true;
				// Blade indexes (CLEAVER_5 + i) and layers (Layer5 + i) step with i together.
				BladeGame.mBladeGame.createBlade( CleaverIndex.CLEAVER_5 + i, BladeType.Cleaver, blade_desc );
			}
		}
	
		BladeDesc blade_desc_s0 = new BladeDesc();
		if( blade_desc_s0 != null ) {
			blade_desc_s0.mScale = 0.75f;
            // This saw runs from 1.4 to 1.85 of mScreenX at y 0.94, rotated π/2 and flipped. It
            // uses lock 2 and move-back 3.
            blade_desc_s0.mPos0.set(Game.mScreenX * 1.4f, Game.mScreenY * 0.94f);
            blade_desc_s0.mPos1.set(Game.mScreenX * 1.85f, Game.mScreenY * 0.94f);
            blade_desc_s0.mRot1 = blade_desc_s0.mRot0 = Mathf.PI / 2.0f;
			blade_desc_s0.mLayer = RenderLayer.Layer1;
			blade_desc_s0.mLockTime = 2;
			blade_desc_s0.mMoveBackTime = 3;
            blade_desc_s0.mFlip = true;
			BladeGame.mBladeGame.createBlade( SawIndex.SAW_1, BladeType.Saw, blade_desc_s0 );
		}
		
		BladeDesc blade_desc_s1 = new BladeDesc();
		if( blade_desc_s1 != null ) {
			blade_desc_s1.mScale = 0.75f;
            // This saw is on the opposite side. It runs from −0.38 to −0.88 of mScreenX at y 0.14,
            // with angle −π/2 and no flip.
            blade_desc_s1.mPos0.set(-Game.mScreenX * 0.38f, Game.mScreenY * 0.14f);
            blade_desc_s1.mPos1.set(-Game.mScreenX * 0.88f, Game.mScreenY * 0.14f);
            blade_desc_s1.mRot1 = blade_desc_s1.mRot0 = -Mathf.PI / 2.0f;
			blade_desc_s1.mLayer = RenderLayer.Layer2;
			blade_desc_s1.mLockTime = 2;
			blade_desc_s1.mMoveBackTime = 3;
			BladeGame.mBladeGame.createBlade( SawIndex.SAW_2, BladeType.Saw, blade_desc_s1 );
		}

		BladeDesc blade_desc_b0 = new BladeDesc();
		if( blade_desc_b0 != null ) {
			blade_desc_b0.mScale = 0.5f;
            blade_desc_b0.mPos0.set(Game.mScreenX * 0.62f, Game.mScreenY * 0.38f);
            blade_desc_b0.mPos1.set(Game.mScreenX * 0.62f, Game.mScreenY * 0.38f);
            // mRot1 is set to mRot0 + 0.5, so this blade turns from −0.6 to −0.1 rad.
            blade_desc_b0.mRot0 = -0.6f;
            blade_desc_b0.mRot1 = blade_desc_b0.mRot0 + 0.5f;
			blade_desc_b0.mLayer = RenderLayer.Layer3;
			// The lock is long (4.1) against a move-back of 1.
			blade_desc_b0.mLockTime = 4.1f;
			blade_desc_b0.mMoveBackTime = 1;
			BladeGame.mBladeGame.createBlade( BaseIndex.BASE_3, BladeType.Base, blade_desc_b0 );
		}
		BladeDesc blade_desc_b1 = new BladeDesc();
		if( blade_desc_b1 != null ) {
			blade_desc_b1.mScale = 0.5f;
            blade_desc_b1.mPos0.set(Game.mScreenX * 0.38f, Game.mScreenY * 0.62f);
            blade_desc_b1.mPos1.set(Game.mScreenX * 0.38f, Game.mScreenY * 0.62f);
            // This is the point mirror of the previous base. Its position is (1 − 0.62, 1 − 0.38)
            // of the screen factors and its angle is shifted by π, so it turns from 2.542 to 3.042
            // rad.
            blade_desc_b1.mRot0 = Mathf.PI - 0.6f;
            blade_desc_b1.mRot1 = blade_desc_b1.mRot0 + 0.5f;
			blade_desc_b1.mLayer = RenderLayer.Layer4;
			blade_desc_b1.mLockTime = 4.1f;
			blade_desc_b1.mMoveBackTime = 1;
			BladeGame.mBladeGame.createBlade( BaseIndex.BASE_4, BladeType.Base, blade_desc_b1 );
		}
		
		StreamCreator.CloseCreatorStream();
	}
}
