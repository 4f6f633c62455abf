/*
 * Builds the hard stage shown to players as Forest of Knives, while getName returns a different
 * string, Many Blades. createStage opens a creator stream and loads an empty rule table. It then
 * places nine FinalButtons with ids 11 to 19, creates eight Base blades with ids 101 to 108
 * through the shared BladeGame, and closes the stream. Since the table has no rows, no id in this
 * stage is referenced by a table entry.
 */
using UnityEngine;

public class Creator_ManyBlades : StageCreator
{
	public Creator_ManyBlades(){
	}
	
	public override string getName() {
		return "Many Blades";
	}
	
	public override string getDispName() {
		return "Forest of Knives";
	}

    
    public override string getHint()
    {
        return "Pick and choose your blades carefully, the order makes a difference.";
    }
	
	public override int getDifficulty() {
		return LevelDifficulty.Hard;
	}

	/// <summary>
	/// Every object is created between OpenCreatorStream(this) and CloseCreatorStream, after the
	/// rule table has been loaded.
	/// </summary>
	public override void		createStage()
	{
		StreamCreator.OpenCreatorStream(this);
	

		 
		// The array is empty, so ary.Length / 6 is 0 and loadRuleTableL is called with a count of
		// zero.
		int[] ary = new int[]{ 
		
		};
		
		RouteManager.mRouteManager.loadRuleTableL(ary.Length/6, ary);

		// The nine buttons form a grid of screen fractions. Button 11 is at the centre (0.5, 0.5).
		// Buttons 17 and 12 sit at the middle top and bottom, y 0.15 and 0.85. Buttons 18 and 19
		// sit at the middle left and right, x 0.2 and 0.8. Buttons 13 to 16 sit at the four
		// diagonal points 0.3 and 0.7.
		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
		new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.85f));
		new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.3f, Game.mScreenY * 0.3f));
		new FinalButton(14, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.3f, Game.mScreenY * 0.7f));
		new FinalButton(15, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.7f, Game.mScreenY * 0.3f));
		new FinalButton(16, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.7f, Game.mScreenY * 0.7f));
		new FinalButton(17, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.15f));
		new FinalButton(18, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.19999999f, Game.mScreenY * 0.5f));
		new FinalButton(19, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.8f, Game.mScreenY * 0.5f));

		// Each blade has equal start and end positions, so only its rotation differs between the
		// two ends. Angles are written as f*2*π/2, which equals f*π. For example, -0.18 gives
		// about -0.565 radians and -0.55 gives about -1.728 radians.
		BladeDesc	tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 1.1f;
			tDesc.mPos0.set(Game.mScreenX * -0.1f, Game.mScreenY * 0.75f);
			tDesc.mPos1.set(Game.mScreenX * -0.1f, Game.mScreenY * 0.75f);
			tDesc.mRot0 = -0.18f*2*3.1415926f/2  ;
			tDesc.mRot1 = -0.55f*2*3.1415926f/2  ;
			tDesc.mLayer = RenderLayer.Layer1;
			tDesc.mMoveBackTime = 1.5f;
			
			BladeGame.mBladeGame.createBlade(101, BladeType.Base, tDesc);
		}
		
		// The eight blades form mirrored pairs across x = 0.5: 101/104, 105/108, 102/103 and
		// 106/107. In each pair the second blade uses 1 minus the first blade's x factor, negated
		// angles and mFlip set. A change to one side needs the matching change on the other to
		// keep the layout symmetric.
		tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 1.1f;
			tDesc.mPos0.set(Game.mScreenX * 0.75f, Game.mScreenY * -0.1f);
			tDesc.mPos1.set(Game.mScreenX * 0.75f, Game.mScreenY * -0.1f);
			tDesc.mRot0 = 0.8f*2*3.1415926f/2  ;
			tDesc.mRot1 = 1f*2*3.1415926f/2;
			// Each of render layers 1 to 8 is used by exactly one of the eight blades. For
			// example, 101 is on layer 1, 103 on layer 2 and 102 on layer 8.
			tDesc.mLayer = RenderLayer.Layer8;
			tDesc.mMoveBackTime = 1.5f;
			
			BladeGame.mBladeGame.createBlade(102, BladeType.Base, tDesc);
		}
		
		tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 1.1f;
			tDesc.mPos0.set(Game.mScreenX * 0.25f, Game.mScreenY * -0.1f);
			tDesc.mPos1.set(Game.mScreenX * 0.25f, Game.mScreenY * -0.1f);
			tDesc.mRot0 = -0.8f*2*3.1415926f/2  ;
			tDesc.mRot1 = -1*2*3.1415926f/2;
			tDesc.mLayer = RenderLayer.Layer2;
			tDesc.mMoveBackTime = 1.5f;
			tDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(103, BladeType.Base, tDesc);
		}
		
		
		tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 1.1f;
			tDesc.mPos0.set(Game.mScreenX * 1.1f, Game.mScreenY * 0.75f);
			tDesc.mPos1.set(Game.mScreenX * 1.1f, Game.mScreenY * 0.75f);
			tDesc.mRot0 = 0.18f*2*3.1415926f/2  ;
			tDesc.mRot1 = 0.55f*2*3.1415926f/2  ;
			tDesc.mLayer = RenderLayer.Layer7;
			tDesc.mMoveBackTime = 1.5f;
			tDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(104, BladeType.Base, tDesc);
		}
		
		tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 1.1f;
			tDesc.mPos0.set(Game.mScreenX * -0.1f, Game.mScreenY * 0.25f);
			tDesc.mPos1.set(Game.mScreenX * -0.1f, Game.mScreenY * 0.25f);
			tDesc.mRot0 = -0.82f*2*3.1415926f/2  ;
			tDesc.mRot1 = -0.45f*2*3.1415926f/2  ;
			tDesc.mLayer = RenderLayer.Layer3;
			tDesc.mMoveBackTime = 1.5f;

			BladeGame.mBladeGame.createBlade(105, BladeType.Base, tDesc);
		}
		
		tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 1.1f;
			tDesc.mPos0.set(Game.mScreenX * 0.75f, Game.mScreenY * 1.1f);
			tDesc.mPos1.set(Game.mScreenX * 0.75f, Game.mScreenY * 1.1f);
			tDesc.mRot0 = 0.2f*2*3.1415926f/2  ;
			tDesc.mRot1 = 0f*2*3.1415926f/2;
			tDesc.mLayer = RenderLayer.Layer6;
			tDesc.mMoveBackTime = 1.5f;

			BladeGame.mBladeGame.createBlade(106, BladeType.Base, tDesc);
		}
		
		tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 1.1f;
			tDesc.mPos0.set(Game.mScreenX * 0.25f, Game.mScreenY * 1.1f);
			tDesc.mPos1.set(Game.mScreenX * 0.25f, Game.mScreenY * 1.1f);
			tDesc.mRot0 = -0.2f*2*3.1415926f/2  ;
			tDesc.mRot1 = -0f*2*3.1415926f/2;
			tDesc.mLayer = RenderLayer.Layer4;
			tDesc.mMoveBackTime = 1.5f;
			tDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(107, BladeType.Base, tDesc);
		}
		
		tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 1.1f;
			tDesc.mPos0.set(Game.mScreenX * 1.1f, Game.mScreenY * 0.25f);
			tDesc.mPos1.set(Game.mScreenX * 1.1f, Game.mScreenY * 0.25f);
			tDesc.mRot0 = 0.82f*2*3.1415926f/2  ;
			tDesc.mRot1 = 0.45f*2*3.1415926f/2;
			tDesc.mLayer = RenderLayer.Layer5;
			tDesc.mMoveBackTime = 1.5f;
			tDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(108, BladeType.Base, tDesc);
		}
		
		// Closes the stream opened at the top of createStage, after all buttons and blades have
		// been created.
		StreamCreator.CloseCreatorStream();
	}
}
