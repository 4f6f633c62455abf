/*
 * Builds the hard stage named Rounder. createStage opens a creator stream and loads a flat integer
 * rule table into the shared RouteManager. It then places three FinalButtons, creates ten blades
 * through the shared BladeGame and closes the stream. The table names buttons 11 and 12 and blades
 * 101 and 103 to 110, so these ids must match the ones passed to FinalButton and createBlade. Six
 * TacticalKnife blades, 103 to 108, share the screen centre and differ only in angle, render layer
 * and mFlip.
 */
using UnityEngine;

public class Creator_Rounder : StageCreator
{
	public Creator_Rounder(){
	}
	
	public override string getName() {
		return "Rounder";
	}
	
	public override string getDispName() {
		return "Rounder";
	}

    
    public override string getHint()
    {
        return "no comment.";
    }
	
	public override int getDifficulty() {
		return LevelDifficulty.Hard;
	}

	/// <summary>
	/// The rule table is loaded before any object is created, and everything happens between
	/// OpenCreatorStream(this) and CloseCreatorStream.
	/// </summary>
	public override void		createStage()
	{
		StreamCreator.OpenCreatorStream(this);
	

		 
		// The code 26 rows give all six blades 103 to 108 the same value, 524. The code 25 rows
		// give 900 to blades 106 to 108 and 600 to blades 103 to 105. The last four groups name
		// blade 101, button 12, blade 110 and button 11, in that order.
		int[] ary = new int[]{ 

		1, 1, 0, 103, 26, 524, 
		1, 1, 0, 104, 26, 524, 
		1, 1, 0, 105, 26, 524, 
		1, 1, 0, 106, 26, 524,
		1, 1, 0, 107, 26, 524, 
		1, 1, 0, 108, 26, 524, 

		1, 1, 0, 106, 25, 900,
		1, 1, 0, 107, 25, 900,	
		1, 1, 0, 108, 25, 900, 
		1, 1, 0, 103, 25, 600,
		1, 1, 0, 104, 25, 600, 
		1, 1, 0, 105, 25, 600, 

		1, 1, 0, 11, 3, 0, 
		1, 1, 0, 12, 3, 0, 

		1, 1, 0, 103, 32, 256120 - 11,
		1, 1, 0, 104, 32, 256120 - 11,
		1, 1, 0, 105, 32, 256120 - 11,
		1, 1, 0, 106, 32, 256120 - 11,
		1, 1, 0, 107, 32, 256120 - 11,
		1, 1, 0, 108, 32, 256120 - 11,
		1, 1, 0, 109, 19, 0, 
		109, 13, 0, 
		109, 19, 0, 
		101, 17, 0,
		12, 3, 1,
		110, 17, 0,
		11, 3, 1,
		};
		
		// Integer division gives the row count. Here 21 six-value rows and 6 three-value groups
		// make 144 values, so 24 is passed. Any remainder after dividing by six would be dropped.
		RouteManager.mRouteManager.loadRuleTableL(ary.Length/6, ary);
		
		// Button 10 is the only one of the three buttons not named in the rule table. Buttons 11
		// and 12 each appear in a (3, 0) row and in a later (3, 1) group.
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.85f));
		new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.15f));
		
		// Blade 109 starts at three and four times the screen factors, far beyond the fractions
		// used for the other blades. It has both rotations at 0 and is drawn on layer 10, the
		// highest layer in this stage.
		BladeDesc	tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 0.6f;
			tDesc.mPos0.set(Game.mScreenX * 3, Game.mScreenY * 4);
			tDesc.mPos1.set(Game.mScreenX * 3, Game.mScreenY * 3);
			tDesc.mRot1 = tDesc.mRot0 = 0;
            tDesc.mLayer = RenderLayer.Layer10;

            tDesc.mMoveBackTime = 7.6f;
			tDesc.mAuto = true;
			tDesc.mSilent = true;
			
			BladeGame.mBladeGame.createBlade(109, BladeType.TacticalKnife, tDesc);
		}
		
		// Blade 101 keeps both ends at the same point and swings from -0.1 to about -3.04 radians.
		// It shares the mLockTime of 4999 with blade 110.
		tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 1.1f;
			tDesc.mPos0.set(Game.mScreenX * 0.05f, Game.mScreenY * 0.5f);
			tDesc.mPos1.set(Game.mScreenX * 0.05f, Game.mScreenY * 0.5f);
			tDesc.mRot0 = -0.1f;
			tDesc.mRot1 = -3.1415926f + 0.1f;
            tDesc.mLayer = RenderLayer.Layer2;

                             
			tDesc.mLockTime = 4999;
			tDesc.mMoveBackTime = 1;
			tDesc.mFlip = true;
			
			BladeGame.mBladeGame.createBlade(101, BladeType.Base, tDesc);
		}
		
		// Blade 110 is the largest blade, at scale 1.9. Its position moves between the two ends: x
		// goes from 0.1 to 0.1 - 0.91 = -0.81 and y goes from 2.2 to 0.95, both times the screen
		// factors. Its angle stays at -0.23*π, about -0.723 radians. Blade 110 appears in the
		// table just before button 11.
		tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 1.9f;
			tDesc.mPos0.set(Game.mScreenX * 0.1f, Game.mScreenY * 2.2f);
			tDesc.mPos1.set(Game.mScreenX * ( 0.1f - 0.91f), Game.mScreenY * 0.95f);
			tDesc.mRot0 = -0.23f*2*3.1415926f/2  ;
			tDesc.mRot1 = -0.23f*2*3.1415926f/2;
            tDesc.mLayer = RenderLayer.Layer1;
            tDesc.mLockTime = 4999;
			tDesc.mMoveBackTime = 1;
			tDesc.mFlip = true;
			
			BladeGame.mBladeGame.createBlade(110, BladeType.Cleaver, tDesc);
		}
		
		// Blade 102 is not named in the rule table. It sits at -0.8 times mScreenX, both of its
		// rotations are -π/2, and it has both mFlip and mAuto set.
		tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 0.8f;
			tDesc.mPos0.set(Game.mScreenX * -0.8f, Game.mScreenY * 0.466f);
			tDesc.mPos1.set(Game.mScreenX * -0.8f, Game.mScreenY * 0.466f);
			tDesc.mRot0 = -1.5707963f;
			tDesc.mRot1 = -1.5707963f;
            tDesc.mLayer = RenderLayer.Layer9;

			tDesc.mFlip = true;
			tDesc.mAuto = true;
			
			BladeGame.mBladeGame.createBlade(102, BladeType.Saw, tDesc);
		}
		
		
		// Blades 103 to 108 sit at the centre with fixed angles of 4π/3 (about 4.19), 0 and 2π/3
		// (about 2.09) radians, spaced 120 degrees apart. Blades 103 to 105 use these angles on
		// layers 5, 4 and 3. Blades 106 to 108 repeat the same three angles on layers 8, 7 and 6
		// with mFlip set.
		tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 0.8f;
			tDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
			tDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
			tDesc.mRot1 = tDesc.mRot0 = 3.1415926f*4f/3f;
            tDesc.mLayer = RenderLayer.Layer5;
			tDesc.mLockTime = 0.1f;
			tDesc.mMoveBackTime = 1.2f;
			tDesc.mJustRot = -0.01f;
			tDesc.mAuto = true;
			
			BladeGame.mBladeGame.createBlade(103, BladeType.TacticalKnife, tDesc);
		}
		
		tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 0.8f;
			tDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
			tDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
			tDesc.mRot1 = tDesc.mRot0 = 0;
            tDesc.mLayer = RenderLayer.Layer4;
			tDesc.mLockTime = 0.1f;
			tDesc.mMoveBackTime = 1.2f;
			tDesc.mJustRot = -0.01f;
			tDesc.mAuto = true;
			
			BladeGame.mBladeGame.createBlade(104, BladeType.TacticalKnife, tDesc);
		}
		
		tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 0.8f;
			tDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
			tDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
			tDesc.mRot1 = tDesc.mRot0 = 3.1415926f*2f/3f;
            tDesc.mLayer = RenderLayer.Layer3;
			tDesc.mLockTime = 0.1f;
			tDesc.mMoveBackTime = 1.2f;
			tDesc.mJustRot = -0.01f;
			tDesc.mAuto = true;
			
			BladeGame.mBladeGame.createBlade(105, BladeType.TacticalKnife, tDesc);
		}
		
		tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 0.8f;
			tDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
			tDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
			tDesc.mRot1 = tDesc.mRot0 = 3.1415926f*4f/3f;
            tDesc.mLayer = RenderLayer.Layer8;
			tDesc.mLockTime = 0.1f;
			tDesc.mMoveBackTime = 1.2f;
			tDesc.mJustRot = -0.01f;
			tDesc.mAuto = true;
			tDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(106, BladeType.TacticalKnife, tDesc);
		}
		

		tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 0.8f;
			tDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
			tDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
			tDesc.mRot1 = tDesc.mRot0 = 0;
            tDesc.mLayer = RenderLayer.Layer7;
			tDesc.mLockTime = 0.1f;
			tDesc.mMoveBackTime = 1.2f;
			tDesc.mJustRot = -0.01f;
			tDesc.mAuto = true;
			tDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(107, BladeType.TacticalKnife, tDesc);
		}
		
		tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 0.8f;
			tDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
			tDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
			tDesc.mRot1 = tDesc.mRot0 = 3.1415926f*2f/3f;
            tDesc.mLayer = RenderLayer.Layer6;
			tDesc.mLockTime = 0.1f;
			tDesc.mMoveBackTime = 1.2f;
			tDesc.mJustRot = -0.01f;
			tDesc.mAuto = true;
			tDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(108, BladeType.TacticalKnife, tDesc);
		}
		
		// Closes the stream opened at the start of createStage, once all three buttons and ten
		// blades exist.
		StreamCreator.CloseCreatorStream();
	}
}
