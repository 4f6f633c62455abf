/*
 * Builds the "Rotator" stage. createStage loads an eight-row rule table into RouteManager and
 * places four FinalButtons. It then adds four auto-spinning tactical knives around one centre and
 * a single saw off to the side. All creation sits between OpenCreatorStream and
 * CloseCreatorStream.
 */
using UnityEngine;

public class Creator_Rotator : StageCreator
{
	public Creator_Rotator()
	{
	}
	
	public override string getName()
	{
		return "Rotator";
	}
    public override string getDispName()
    {
        return "Fan Blades";
    }
    public override string getHint()
    {
        return "That saw blade is the key to your control.";
    }
    public override int getDifficulty()
	{
        return LevelDifficulty.Hard;
    }
	public override void createStage()
	{
		//---- init global data pool ----
		StreamCreator.OpenCreatorStream(this);

		// Two sets of four rows pair 101 with each of 105–108. The sets differ only in the second
		// and fifth columns (17/10 versus 13/9). The 48 values give 8 rows.
		int[] route_matrix = new int[]
		{
			101, 17, 0, 105, 10, 0,
			101, 17, 0, 106, 10, 0,
			101, 17, 0, 107, 10, 0,
			101, 17, 0, 108, 10, 0,

			101, 13, 0, 105, 9, 0,
			101, 13, 0, 106, 9, 0,
			101, 13, 0, 107, 9, 0,
			101, 13, 0, 108, 9, 0,
		};
		
		RouteManager.mRouteManager.loadRuleTableL( route_matrix.Length / 6, route_matrix );
                
        // Button 10 sits apart from the ring of buttons, low on the centre line.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.5f, Game.mScreenY * 0.88f));
                 
        // Buttons 11–13 sit 120° apart on a circle of radius 450 around the knives' centre (0.5 ×
        // mScreenX, 0.4 × mScreenY). For i = 1, x = 0.5·mScreenX − 225 and y = 0.4·mScreenY +
        // 389.7.
        for( int i = 0; i < 3; i++ ) {
            float rad = i * (Mathf.PI * 2 / 3);
            float dis = 450;
            new FinalButton((ushort)(11 + i), ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f + dis * Mathf.Cos(rad), Game.mScreenY * 0.40f + dis * Mathf.Sin(rad)));
        }

        for ( int i = 0; i < 4; i++ ) {
			BladeDesc blade_desc = new BladeDesc();
			if( blade_desc != null ) {
				blade_desc.mScale = 0.42f;
                blade_desc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.40f);
                blade_desc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.40f);
                // Start angles of 0, π/2, π and 3π/2 put the four knives in a cross. All of them
                // turn by the same mJustRot of 0.1.
                blade_desc.mRot1 = blade_desc.mRot0 = i * Mathf.PI / 2.0f;
				blade_desc.mLayer = RenderLayer.Layer5 + i;
				blade_desc.mLockTime = 1;
				blade_desc.mMoveBackTime = 1;
				blade_desc.mJustRot = 0.1f;
                blade_desc.mAuto = true;
                BladeGame.mBladeGame.createBlade( CleaverIndex.CLEAVER_5 + i, BladeType.TacticalKnife, blade_desc );
			}
		}

		BladeDesc blade_desc_0 = new BladeDesc();
		if( blade_desc_0 != null ) {
			blade_desc_0.mScale = 0.85f;
            // The saw runs from 1.3 to 1.7 of mScreenX at y 0.92, rotated π/2 and flipped, with
            // lock and move-back of 1.
            blade_desc_0.mPos0.set(Game.mScreenX * 1.3f, Game.mScreenY * 0.92f);
            blade_desc_0.mPos1.set(Game.mScreenX * 1.7f, Game.mScreenY * 0.92f);
            blade_desc_0.mRot1 = blade_desc_0.mRot0 = Mathf.PI / 2.0f;
			blade_desc_0.mLayer = RenderLayer.Layer1;
			blade_desc_0.mLockTime = 1;
			blade_desc_0.mMoveBackTime = 1;
			blade_desc_0.mFlip = true;
			BladeGame.mBladeGame.createBlade( SawIndex.SAW_1, BladeType.Saw, blade_desc_0 );
		}

		StreamCreator.CloseCreatorStream();
	}
}
