/*
 * Builds the "Altering Blades" stage inside an open creator stream. It loads a three-column rule
 * table, then creates eight stage counters, five final buttons and four auto blades. The ids
 * 105–108, 25–28, 35–38 and 10 appear both in the table and in the constructor calls below, so
 * renumbering one side means renumbering the other. The blades form a mirrored set: two start near
 * the bottom edge and two near the top edge, at 0.37 and 0.63 of the screen width.
 */
using UnityEngine;

public class Creator_AlteringBlades : StageCreator {
	
	public Creator_AlteringBlades () : base () {
		
	}

	public override string getName()
	{
		return "Altering Blades";
	}
	
	public override string getHint()
	{
		return "Be Fast.";
	}
	
	public override int getDifficulty()
	{
		return LevelDifficulty.Normal;
	}
	
	public override void createStage()
	{
		// Every stage object below is created after this call and before the matching
		// CloseCreatorStream at the end.
		StreamCreator.OpenCreatorStream (this);
		
		BladeDesc bd;
		
		// Rows of three ints. The first 24 rows form one six-row block per blade 105–108, each
		// using that blade's counters 25–28 and 35–38. The next 24 rows and the last 8 rows repeat
		// a per-blade pattern with the same ids.
		int[] ruleTable =
				{
					105,	13,		0,
					25,		5,		0,
					105,	13,		0,
					35,		3,		0,
					105,	43,		0,
					35,		5,		0,
					106,	13,		0,
					26,		5,		0,
					106,	13,		0,
					36,		3,		0,
					106,	43,		0,
					36,		5,		0,
					107,	13,		0,
					27,		5,		0,
					107,	13,		0,
					37,		3,		0,
					107,	43,		0,
					37,		5,		0,
					108,	13,		0,
					28,		5,		0,
					108,	13,		0,
					38,		3,		0,
					108,	43,		0,
					38,		5,		0,
					
					25,		14,		1,
					105,	47,		2,
					25,		14,		2,
					105,	47,		1,
					25,		14,		2,
					25,		3,		0,
					26,		14,		1,
					106,	47,		2,
					26,		14,		2,
					106,	47,		1,
					26,		14,		2,
					26,		3,		0,
					27,		14,		1,
					107,	47,		2,
					27,		14,		2,
					107,	47,		1,
					27,		14,		2,
					27,		3,		0,
					28,		14,		1,
					108,	47,		2,
					28,		14,		2,
					108,	47,		1,
					28,		14,		2,
					28,		3,		0,
					
					35,		14,		1,
					105,	19,		0,
					36,		14,		1,
					106,	19,		0,
					37,		14,		1,
					107,	19,		0,
					38,		14,		1,
					108,	19,		0,
				};
		
		// The count is the number of six-int groups, so each group is two rows. Here 56 rows make
		// 168 ints, and 168 / 6 gives 28. An odd row count would leave the last row out of that
		// count.
		RouteManager.mRouteManager.loadRuleTableL (ruleTable.Length / 6, ruleTable);
		
		// The counters are not kept in variables; constructing them is the whole step, and their
		// ids are the ones the rule table uses.
		new StageCounter (25, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (26, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (27, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (28, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (35, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (36, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (37, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (38, ExecuteLayer.Layer0, RenderLayer.Layer0);
		
		// All five buttons share id 10. This one sits at 87% of the width and 90% of the height.
		new FinalButton (10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.87f, Game.mScreenY * 0.9f));
		// A fixed offset in screen units that does not scale with screen size, so the next four
		// buttons form a square 400 units wide centred on the screen.
		float r = 200f;
		new FinalButton (10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.5f + r, Game.mScreenY * 0.5f + r));
		new FinalButton (10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.5f + r, Game.mScreenY * 0.5f - r));
		new FinalButton (10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.5f - r, Game.mScreenY * 0.5f + r));
		new FinalButton (10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.5f - r, Game.mScreenY * 0.5f - r));
		
		// Blade 107 sits at the lower left. It slides from 0.9 to 1.3 of the height and turns from
		// 0 to −0.5.
		bd = new BladeDesc ();
		if (bd != null) {
			bd.mScale = 0.7f;
			
			bd.mPos0.set (Game.mScreenX * 0.37f, Game.mScreenY * 0.9f);
			bd.mPos1.set (Game.mScreenX * 0.37f, Game.mScreenY * 1.3f);
			
			bd.mRot0 = 0.0f;
			bd.mRot1 = -0.5f;
			
			// For each of the four blades, the render layer equals the id minus 100: 107→7, 108→8,
			// 105→5, 106→6.
			bd.mLayer = RenderLayer.Layer7;
			
			// All four blades share lock 0.2 and move-back 1.7, so they differ only in position,
			// rotation, layer and flip.
			bd.mLockTime = 0.2f;
			bd.mMoveBackTime = 1.7f;
			bd.mAuto = true;
			
			BladeGame.mBladeGame.createBlade (107, BladeType.Base, bd);
		}
		
		bd = new BladeDesc ();
		if (bd != null) {
			bd.mScale = 0.7f;
			
			bd.mPos0.set (Game.mScreenX * 0.63f, Game.mScreenY * 0.9f);
			bd.mPos1.set (Game.mScreenX * 0.63f, Game.mScreenY * 1.3f);
			
			bd.mRot0 = 0.0f;
			bd.mRot1 = 0.5f;
			
			bd.mLayer = RenderLayer.Layer8;
			
			bd.mLockTime = 0.2f;
			bd.mMoveBackTime = 1.7f;
			// mFlip is set on exactly the two blades whose mRot1 is larger than mRot0 (108 and
			// 105). Blades 107 and 106 swing the other way and leave it unset.
			bd.mFlip = true;
			bd.mAuto = true;
			
			BladeGame.mBladeGame.createBlade (108, BladeType.Base, bd);
		}
		
		bd = new BladeDesc ();
		if (bd != null) {
			bd.mScale = 0.7f;
			
			// Blade 105 mirrors 107 top to bottom: it starts at 0.1 of the height and moves to
			// −0.3.
			bd.mPos0.set (Game.mScreenX * 0.37f, Game.mScreenY * 0.1f);
			bd.mPos1.set (Game.mScreenX * 0.37f, -Game.mScreenY * 0.3f);
			
			// Starting at π turns it opposite to the lower blades, and its swing ends at π + 0.5.
			bd.mRot0 = Mathf.PI;
			bd.mRot1 = bd.mRot0 + 0.5f;
			
			bd.mLayer = RenderLayer.Layer5;
			
			bd.mLockTime = 0.2f;
			bd.mMoveBackTime = 1.7f;
			bd.mFlip = true;
			bd.mAuto = true;
			
			BladeGame.mBladeGame.createBlade (105, BladeType.Base, bd);
		}
		
		bd = new BladeDesc ();
		if (bd != null) {
			bd.mScale = 0.7f;
			
			bd.mPos0.set (Game.mScreenX * 0.63f, Game.mScreenY * 0.1f);
			bd.mPos1.set (Game.mScreenX * 0.63f, -Game.mScreenY * 0.3f);
			
			bd.mRot0 = Mathf.PI;
			// Blade 106 mirrors 108 top to bottom, swinging from π down to π − 0.5.
			bd.mRot1 = bd.mRot0 - 0.5f;
			
			bd.mLayer = RenderLayer.Layer6;
			
			bd.mLockTime = 0.2f;
			bd.mMoveBackTime = 1.7f;
			bd.mAuto = true;
			
			BladeGame.mBladeGame.createBlade (106, BladeType.Base, bd);
		}
		
		// Closes the stream opened at the start of the method; all objects above are created
		// before this point.
		StreamCreator.CloseCreatorStream ();
	}
}
