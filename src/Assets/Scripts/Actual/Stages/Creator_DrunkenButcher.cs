/*
 * Builds the "Drunken Butcher" stage. createStage loads an eight-row rule table into RouteManager,
 * then makes one counter, five FinalButtons and a single auto bone knife, all between
 * OpenCreatorStream and CloseCreatorStream. The counter and buttons are unnamed objects whose only
 * effects come from their constructors.
 */
using UnityEngine;

public class Creator_DrunkenButcher : StageCreator
{
    public Creator_DrunkenButcher()
    {
    }

    public override string getName()
    {
        return "Drunken Butcher";
    }
    public override string getDispName()
    {
        return "Drunken Butcher";
    }
    public override string getHint()
    {
        return "Look at that one go, no control at all. Keep your focus and you can get through this.";
    }
    public override int getDifficulty()
    {
        return LevelDifficulty.Normal;
    }
    public override void createStage()
    {
        //---- init global data pool ----
        StreamCreator.OpenCreatorStream(this);

        // The 48 values are read six at a time as 8 rows, and 20 is also the counter's number
        // below. The last two rows share their first three values.
        int[] route_matrix = new int[]
		{
			1, 1, 0, 108, 19, 0,
			108, 13, 0, 108, 19, 0,
			108, 13, 0, 20, 5, 0,
			20, 14, 1, 108, 33, 205164,
			20, 14, 2, 108, 32, 128364,
			20, 14, 3, 108, 33, 0,
			20, 14, 4, 108, 32, 0,
			20, 14, 4, 20, 3, 0,
		};
        
        RouteManager.mRouteManager.loadRuleTableL( route_matrix.Length / 6, route_matrix );
        
        new StageCounter( 20, ExecuteLayer.Layer0, RenderLayer.Layer0 );

        // Button 10 sits low on the left. Buttons 11–14 form a 2×2 grid at x 0.49/0.74 and y
        // 0.3/0.5 of the screen factors.
        new FinalButton( 10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.15f, Game.mScreenY * 0.88f ) );
        new FinalButton( 11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.49f, Game.mScreenY * 0.3f ) );
        new FinalButton( 12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.49f, Game.mScreenY * 0.5f ) );
        new FinalButton( 13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.74f, Game.mScreenY * 0.3f ) );
        new FinalButton( 14, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.74f, Game.mScreenY * 0.5f ) );

        BladeDesc blade_desc = new BladeDesc();
        if (blade_desc != null)
        {
            blade_desc.mScale = 1;
            blade_desc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 1.0f);
            blade_desc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 1.0f);
            // Both positions are the same point at (0.5 × mScreenX, 1.0 × mScreenY), so the knife
            // only swings, from −0.35 to 0.35 rad. That is a 0.7 rad arc, about 40°.
            blade_desc.mRot0 = -0.35f; blade_desc.mRot1 = 0.35f;
            blade_desc.mLayer = RenderLayer.Layer8;
            // The lock time is almost zero (0.01) against a 0.7 move-back.
            blade_desc.mLockTime = 0.01f;
            blade_desc.mMoveBackTime = 0.7f;
            blade_desc.mAuto = true;
            BladeGame.mBladeGame.createBlade(CleaverIndex.CLEAVER_8, BladeType.BoneKnife, blade_desc);
        }

        StreamCreator.CloseCreatorStream();         
    }
}
