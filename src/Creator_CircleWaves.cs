/*
 * Builds the hard stage named Circle Waves. createStage opens a creator stream for this creator
 * and loads a flat integer rule table into the shared RouteManager. It then places one
 * FinalButton, creates nine blades through the shared BladeGame and closes the stream. The table
 * and the objects are tied together only by numeric ids: button 10 and blades 101 and 103 to 109
 * appear in the table rows. The get methods only return fixed strings and a difficulty, and they
 * keep no state.
 */
using UnityEngine;

public class Creator_CircleWaves : StageCreator
{
	public Creator_CircleWaves(){
	}
	
	public override string getName() {
		return "Circle Waves";
	}
	
	public override string getDispName() {
		return "Circle Waves";
	}

    
    public override string getHint()
    {
        return "no comment.";
    }
	
	public override int getDifficulty() {
		return LevelDifficulty.Hard;
	}

	/// <summary>
	/// All setup runs between OpenCreatorStream(this) and CloseCreatorStream, and the rule table is
	/// loaded before any button or blade exists.
	/// </summary>
	public override void		createStage()
	{
		StreamCreator.OpenCreatorStream(this);
	

		 
		// Blades 103 to 108 each appear in three rows, one each for codes 26, 25 and 32. The code
		// 25 rows give 1050 to blades 106 to 108 and 800 to blades 103 to 105. If an id passed to
		// FinalButton or createBlade below is changed, the same id has to be changed here.
		int[] ary = new int[]{ 
		1, 1, 0, 10, 3, 0, 
		1, 1, 0, 103, 26, -576, 
		1, 1, 0, 104, 26, 524, 
		1, 1, 0, 105, 26, 1624, 
		1, 1, 0, 106, 26, -576,
		1, 1, 0, 107, 26, 524, 
		1, 1, 0, 108, 26, 1624, 

		1, 1, 0, 106, 25, 1050,
		1, 1, 0, 107, 25, 1050,	
		1, 1, 0, 108, 25, 1050, 
		1, 1, 0, 103, 25, 800,
		1, 1, 0, 104, 25, 800, 
		1, 1, 0, 105, 25, 800, 
		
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
		10, 3, 1,
		};
		
		// The count is the array length divided by six, using integer division. Here 22 six-value
		// rows and 4 three-value groups make 144 values, so 24 is passed. Any remainder after
		// dividing by six would be dropped.
		RouteManager.mRouteManager.loadRuleTableL(ary.Length/6, ary);

        // Button id 10 appears in the table's first row as (10, 3, 0) and in its last group as
        // (10, 3, 1).
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.8f, Game.mScreenY * 0.87f));
		
		// Blade 109 sets its two positions at three and four times the screen factors, far beyond
		// the 0-to-1 fractions used for the other blades. One chained assignment sets both of its
		// rotations to 0.
		BladeDesc	tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 0.6f;
			tDesc.mPos0.set(Game.mScreenX * 3, Game.mScreenY * 4);
			tDesc.mPos1.set(Game.mScreenX * 3, Game.mScreenY * 3);
			tDesc.mRot1 = tDesc.mRot0 = 0;
            tDesc.mLayer = RenderLayer.Layer9;

            tDesc.mMoveBackTime = 7.6f;
			tDesc.mAuto = true;
			tDesc.mSilent = true;
			
			BladeGame.mBladeGame.createBlade(109, BladeType.TacticalKnife, tDesc);
		}

 
		// Both positions of blade 101 are equal, so only its rotation differs between the two
		// ends: from -0.1 to -3.1415926 + 0.1, about -3.04 radians. Its mLockTime of 999 is far
		// above the 0.1 used by the cleavers.
		tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 1.1f;
			tDesc.mPos0.set(Game.mScreenX * 0.05f, Game.mScreenY * 0.5f);
			tDesc.mPos1.set(Game.mScreenX * 0.05f, Game.mScreenY * 0.5f);
			tDesc.mRot0 = -0.1f;
			tDesc.mRot1 = -3.1415926f + 0.1f;

            tDesc.mLayer = RenderLayer.Layer1;

            
			tDesc.mLockTime = 999;
			tDesc.mMoveBackTime = 1;
			tDesc.mFlip = true;
			
			BladeGame.mBladeGame.createBlade(101, BladeType.Base, tDesc);
		}
		

		// Blade 102 is the only blade not named in the rule table. It sits at -0.40 times
		// mScreenX, and both of its rotations are -1.5707963, about -π/2.
		tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 0.8f;
			tDesc.mPos0.set(Game.mScreenX * -0.40f, Game.mScreenY * 0.466f);
			tDesc.mPos1.set(Game.mScreenX * -0.40f, Game.mScreenY * 0.466f);
			tDesc.mRot0 = -1.5707963f;
			tDesc.mRot1 = -1.5707963f;

            tDesc.mLayer = RenderLayer.Layer9;

			tDesc.mFlip = true;
			
			BladeGame.mBladeGame.createBlade(102, BladeType.Saw, tDesc);
		}
		
		 
		// Blades 103 to 108 share every setting except id, render layer and mFlip. Each is centred
		// at half of both screen factors, with a rotation of 0 - π*0.5, about -1.5708. Blades 103
		// to 105 take layers 5, 4 and 3 without flip; blades 106 to 108 take layers 8, 7 and 6
		// with mFlip set.
		tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 1;
			tDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
			tDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
			tDesc.mRot1 = tDesc.mRot0 = 0 - 3.1415926f*0.5f;
            tDesc.mLayer = RenderLayer.Layer5;
			tDesc.mLockTime = 0.1f;
			tDesc.mMoveBackTime = 1.2f;
			tDesc.mJustRot = -0.01f;
			tDesc.mAuto = true;
			
			BladeGame.mBladeGame.createBlade(103, BladeType.Cleaver, tDesc);
		}
		
		tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 1;
			tDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
			tDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
			tDesc.mRot1 = tDesc.mRot0 = 0 - 3.1415926f*0.5f;
            tDesc.mLayer = RenderLayer.Layer4;
			tDesc.mLockTime = 0.1f;
			tDesc.mMoveBackTime = 1.2f;
			tDesc.mJustRot = -0.01f;
			tDesc.mAuto = true;
			
			BladeGame.mBladeGame.createBlade(104, BladeType.Cleaver, tDesc);
		}
		
		tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 1;
			tDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
			tDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
			tDesc.mRot1 = tDesc.mRot0 = 0 - 3.1415926f*0.5f;
            tDesc.mLayer = RenderLayer.Layer3;
			tDesc.mLockTime = 0.1f;
			tDesc.mMoveBackTime = 1.2f;
			tDesc.mJustRot = -0.01f;
			tDesc.mAuto = true;
			
			BladeGame.mBladeGame.createBlade(105, BladeType.Cleaver, tDesc);
		}
		
		tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 1;
			tDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
			tDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
			tDesc.mRot1 = tDesc.mRot0 = 0 - 3.1415926f*0.5f;
            tDesc.mLayer = RenderLayer.Layer8;
			tDesc.mLockTime = 0.1f;
			tDesc.mMoveBackTime = 1.2f;
			tDesc.mJustRot = -0.01f;
			tDesc.mAuto = true;
			tDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(106, BladeType.Cleaver, tDesc);
		}
		

		tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 1;
			tDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
			tDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
			tDesc.mRot1 = tDesc.mRot0 = 0 - 3.1415926f*0.5f;
            tDesc.mLayer = RenderLayer.Layer7;
			tDesc.mLockTime = 0.1f;
			tDesc.mMoveBackTime = 1.2f;
			tDesc.mJustRot = -0.01f;
			tDesc.mAuto = true;
			tDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(107, BladeType.Cleaver, tDesc);
		}
		
		tDesc = new BladeDesc();
		if(tDesc != null)
		{
			tDesc.mScale = 1;
			tDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
			tDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
			tDesc.mRot1 = tDesc.mRot0 = 0 - 3.1415926f*0.5f;
            tDesc.mLayer = RenderLayer.Layer6;
			tDesc.mLockTime = 0.1f;
			tDesc.mMoveBackTime = 1.2f;
			tDesc.mJustRot = -0.01f;
			tDesc.mAuto = true;
			tDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(108, BladeType.Cleaver, tDesc);
		}
		
		// Closes the stream opened at the start of createStage. It comes after the last
		// createBlade, so every object is created while the stream is open.
		StreamCreator.CloseCreatorStream();
	}
}
