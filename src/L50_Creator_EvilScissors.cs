/*
 * Defines six stage creators, each a StageCreator subclass that returns fixed name, display name,
 * hint and difficulty values and builds one stage in createStage. Each createStage opens the
 * creator stream with itself, loads a flat integer rule table into RouteManager in rows of six
 * (every stage but the obelisk one), creates StageTimer, StageCounter and FinalButton objects by
 * id, fills one fresh BladeDesc per blade and passes it to BladeGame.createBlade with a numeric
 * id, then closes the stream. The timer, counter and blade ids appear again inside the rule
 * tables, so a table and the objects it names must be edited together. Positions are fractions of
 * Game.mScreenX and Game.mScreenY, so a factor below 0 or above 1 places a blade beyond that
 * extent. Every rule table here begins with rows whose first two values are both 1.
 */
using UnityEngine;


/////////////////////////////////////
// Creator_EvilScissors
/////////////////////////////////////

public class Creator_EvilScissors : StageCreator
{
    public Creator_EvilScissors()
        : base()
    { }

    // virtual on Stage value change
    public override string getName ()
    {
        return "Evil Scissors";
    }

    // virtual on Stage value change
    public override string getDispName ()
    {
        return "Snicker Snap";
    }

    // virtual on Stage value change
    public override string getHint ()
    {
        return "There's only one place on those blades where you won't get cut.";
    }

    // virtual on Stage value change
    public override int getDifficulty ()
    {
        return LevelDifficulty.Nightmare;
    }

    // virtual 
    public override void createStage ()
    {
        // OpenCreatorStream(this) comes first and CloseCreatorStream comes just before the return,
        // so the rule table, timer, button and every blade of this stage are created between the
        // two calls.
        StreamCreator.OpenCreatorStream(this);
        
        // rule table
        int[] aRuleTableData = new int[] {
              1 ,  1 , 0 , 109 , 19 ,      0 ,
              1 ,  1 , 0 , 108 , 19 ,      0 ,
            109 , 13 , 0 , 109 , 19 ,      0 ,
            108 , 13 , 0 , 108 , 19 ,      0 ,
            106 , 17 , 0 , 109 , 29 , 151745 ,
            106 , 17 , 0 , 108 , 29 , 151745 ,
            106 , 17 , 0 ,  50 , 25 ,    200 ,
             50 ,  4 , 0 , 109 , 29 , 151744 ,
             50 ,  4 , 0 , 108 , 29 , 151744
        };
        // The array is flat, six ints per row, and Length/6 gives the row count passed with it: 54
        // values give 9 rows. A row with more or fewer than six values would shift every row after
        // it. The ids 109, 108 and 106 in the table are the ids given below to two tactical knives
        // and the bone knife, and 50 is the StageTimer's id; blades 103 and 104 are not named in
        // any row.
        RouteManager.mRouteManager.loadRuleTableL(aRuleTableData.Length/6, aRuleTableData);
        
        // Id 50 is the value that the table's rows use in their first or fourth position to refer
        // to this timer.
        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
        
        // The button sits on the horizontal centre, at 0.745 of the screen height.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.5f,Game.mScreenY*0.745f));

        BladeDesc aBladeDesc;
        // A new BladeDesc is made for each blade, so fields set for one blade, such as mFlip or
        // mAuto, are not carried into the next.
        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 1f;
            // pos0 and pos1 are equal, so the two poses differ only in rotation: mRot1 is mRot0
            // minus 0.40 radians.
            aBladeDesc.mPos0.set(Game.mScreenX*0.35f, Game.mScreenY*0.05f);
            aBladeDesc.mPos1.set(Game.mScreenX*0.35f, Game.mScreenY*0.05f);
            aBladeDesc.mRot0 = Mathf.PI+0.07f;
            aBladeDesc.mRot1 = aBladeDesc.mRot0-0.40f;
            aBladeDesc.mLayer = RenderLayer.Layer9;
            aBladeDesc.mLockTime = 0.1f;
            aBladeDesc.mMoveBackTime = 0.5f;
            aBladeDesc.mAuto = true;
            BladeGame.mBladeGame.createBlade(109, BladeType.TacticalKnife, aBladeDesc);
        }
        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 1f;
            // Mirror of blade 109: x is 0.65 instead of 0.35 of the width, both 0.15 from the
            // centre; the offset from PI changes sign, the swing is +0.40 instead of −0.40, and
            // mFlip is set.
            aBladeDesc.mPos0.set(Game.mScreenX*0.65f	,Game.mScreenY*0.05f);
            aBladeDesc.mPos1.set(Game.mScreenX*0.65f	,Game.mScreenY*0.05f);
            aBladeDesc.mRot0 = Mathf.PI-0.07f;
            aBladeDesc.mRot1 = aBladeDesc.mRot0+0.40f;
            aBladeDesc.mLayer = RenderLayer.Layer8;
            aBladeDesc.mLockTime = 0.1f;
            aBladeDesc.mMoveBackTime = 0.5f;
            aBladeDesc.mFlip = true;
            aBladeDesc.mAuto = true;
            BladeGame.mBladeGame.createBlade(108, BladeType.TacticalKnife, aBladeDesc);
        }

        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 0.9f;
            // Both poses share y and lie left of x = 0, at −0.40 and −0.75 widths, so the travel
            // between them is 0.35 widths, purely horizontal, at a fixed rotation of −PI/2.
            aBladeDesc.mPos0.set(-Game.mScreenX*0.4f	,Game.mScreenY*0.74f);
            aBladeDesc.mPos1.set(-Game.mScreenX*0.75f	,Game.mScreenY*0.74f);
            aBladeDesc.mRot0 = aBladeDesc.mRot1 = -Mathf.PI*0.5f;
            aBladeDesc.mLayer = RenderLayer.Layer3;
            aBladeDesc.mLockTime = 2.0f;
            aBladeDesc.mMoveBackTime = 2.0f;
            BladeGame.mBladeGame.createBlade(103, BladeType.Base, aBladeDesc);
        }
        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 0.9f;
            // Mirrors base blade 103 about the vertical centre line: 1.40 and 1.75 widths are 0.9
            // and 1.25 widths right of centre, as −0.40 and −0.75 are left of it; the rotation
            // changes sign to PI/2 and mFlip is set.
            aBladeDesc.mPos0.set(Game.mScreenX*1.40f	,Game.mScreenY*0.74f);
            aBladeDesc.mPos1.set(Game.mScreenX*1.75f	,Game.mScreenY*0.74f);
            aBladeDesc.mRot0 = aBladeDesc.mRot1 = Mathf.PI*0.5f;
            aBladeDesc.mLayer = RenderLayer.Layer4;
            aBladeDesc.mLockTime = 2.0f;
            aBladeDesc.mMoveBackTime = 2.0f;
            aBladeDesc.mFlip = true;
            BladeGame.mBladeGame.createBlade(104, BladeType.Base, aBladeDesc);
        }

        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 1f;

            // Both poses lie at negative y, −0.8 and −0.1 heights, so this bone knife travels 0.7
            // heights along y at a fixed rotation of PI−0.03.
            aBladeDesc.mPos0.set(Game.mScreenX*0.48f	,-Game.mScreenY*0.8f);
            aBladeDesc.mPos1.set(Game.mScreenX*0.48f	,-Game.mScreenY*0.1f);
            aBladeDesc.mRot0 = aBladeDesc.mRot1 = Mathf.PI-0.03f;
            aBladeDesc.mLayer = RenderLayer.Layer6;
            aBladeDesc.mLockTime = 0.8f;
            aBladeDesc.mMoveBackTime = 4.0f;
            BladeGame.mBladeGame.createBlade(106, BladeType.BoneKnife, aBladeDesc);
        }

        StreamCreator.CloseCreatorStream();
        return;
    }
}


/// <summary>
/// The rule table splits into two halves that match row for row: rows for blade 103 use timers 50
/// and 55 and counter 20 and end by naming saw 105, while rows for blade 104 use timers 51 and 56
/// and counter 21 and name saw 106. All other values in matching rows are equal, so a change to one
/// half needs the same change in the other for the halves to keep matching.
/// </summary>
public class Creator_EZRider : StageCreator
{
    public Creator_EZRider()
        : base()
    { }

    // virtual on Stage value change
    public override string getName ()
    {
        return "EZ Rider";
    }

    // virtaul on Stage value change
    public override string getDispName ()
    {
        return "Bear Trap";
    }

    // virtaul on Stage value change
    public override string getHint ()
    {
        return "First things first, figure out what's triggering that trap.";
    }
    
    // virtaul on Stage value change
    public override int getDifficulty ()
    {
        return LevelDifficulty.Hard;
    }

    // vritual 
    public override void createStage ()
    {
        StreamCreator.OpenCreatorStream(this);

        // rule table
        int[] aRuleTableData = new int[] {
              1 ,  1 , 0 , 103 ,  3 , 700 ,
              1 ,  1 , 0 , 104 ,  3 , 700 ,
            103 , 21 , 0 ,  50 , 25 , 350 ,
            103 , 21 , 0 ,  55 , 25 ,  99 ,
            103 , 21 , 0 ,  20 ,  5 ,   0 ,
            103 , 22 , 0 ,  20 ,  5 ,   0 ,
            103 , 17 , 0 ,  20 ,  3 ,   2 ,
            103 , 13 , 0 ,  20 ,  3 ,   0 ,
            104 , 21 , 0 ,  51 , 25 , 350 ,
            104 , 21 , 0 ,  56 , 25 ,  99 ,
            104 , 21 , 0 ,  21 ,  5 ,   0 ,
            104 , 22 , 0 ,  21 ,  5 ,   0 ,
            104 , 17 , 0 ,  21 ,  3 ,   2 ,
            104 , 13 , 0 ,  21 ,  3 ,   0 ,
             50 ,  4 , 0 ,  20 ,  3 ,   2 ,
             55 ,  4 , 0 ,  20 ,  6 ,   0 ,
             51 ,  4 , 0 ,  21 ,  3 ,   2 ,
             56 ,  4 , 0 ,  21 ,  6 ,   0 ,
             20 , 14 , 2 , 105 , 19 ,   0 ,
             20 , 14 , 2 ,  20 ,  3 ,   0 ,
             21 , 14 , 2 , 106 , 19 ,   0 ,
             21 , 14 , 2 ,  21 ,  3 ,   0
        };
        // 22 rows of six give 132 ints, so Length/6 passes 22.
        RouteManager.mRouteManager.loadRuleTableL(aRuleTableData.Length/6, aRuleTableData);

        // The four timers and two counters carry exactly the ids the two table halves use: 50, 55
        // and 20 for one side, 51, 56 and 21 for the other.
        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(51, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(55, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(56, ExecuteLayer.Layer0, RenderLayer.Layer0);
        
        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);
        
        // Two buttons on the vertical centre line, at 0.7 and 0.3 of the height.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.5f,Game.mScreenY*0.7f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.5f,Game.mScreenY*0.3f));

        BladeDesc aBladeDesc;
        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 1f;
            // Base blade 103 sits at −0.57 and −0.89 widths; blade 104 below mirrors it at 1.57
            // and 1.89, the same 1.07 and 1.39 widths from the centre on the other side, with
            // rotations of −(PI/2−0.05) and +(PI/2−0.05).
            aBladeDesc.mPos0.set(-Game.mScreenX*0.57f	,Game.mScreenY*0.34f);
            aBladeDesc.mPos1.set(-Game.mScreenX*0.89f	,Game.mScreenY*0.34f);
            aBladeDesc.mRot0 = aBladeDesc.mRot1 = -Mathf.PI*0.5f+0.05f;
            aBladeDesc.mLayer = RenderLayer.Layer3;
            aBladeDesc.mLockTime = 2.0f;
            aBladeDesc.mMoveBackTime = 2.0f;
            BladeGame.mBladeGame.createBlade(103, BladeType.Base, aBladeDesc);
        }
        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 1f;
            aBladeDesc.mPos0.set(Game.mScreenX*1.57f, Game.mScreenY*0.34f);
            aBladeDesc.mPos1.set(Game.mScreenX*1.89f, Game.mScreenY*0.34f);
            aBladeDesc.mRot0 = aBladeDesc.mRot1 = Mathf.PI*0.5f-0.05f;
            aBladeDesc.mLayer = RenderLayer.Layer4;
            aBladeDesc.mLockTime = 2.0f;
            aBladeDesc.mMoveBackTime = 2.0f;
            aBladeDesc.mFlip = true;
            BladeGame.mBladeGame.createBlade(104, BladeType.Base, aBladeDesc);
        }

        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 1f;
            // Saw 105 moves from −1.31 to −0.50 widths, 0.81 widths toward the centre; saw 106
            // mirrors it from 2.31 to 1.50. Both saws are mAuto, unlike base blades 103 and 104.
            aBladeDesc.mPos0.set(-Game.mScreenX*1.31f, Game.mScreenY*0.36f);
            aBladeDesc.mPos1.set(-Game.mScreenX*0.50f, Game.mScreenY*0.36f);
            aBladeDesc.mRot0 = aBladeDesc.mRot1 = -Mathf.PI*0.5f;
            aBladeDesc.mLayer = RenderLayer.Layer5;
            aBladeDesc.mLockTime = 0.5f;
            aBladeDesc.mMoveBackTime = 0.5f;
            aBladeDesc.mAuto = true;
            BladeGame.mBladeGame.createBlade(105, BladeType.Saw, aBladeDesc);
        }
        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 1f;
            aBladeDesc.mPos0.set(Game.mScreenX*2.31f, Game.mScreenY*0.36f);
            aBladeDesc.mPos1.set(Game.mScreenX*1.50f, Game.mScreenY*0.36f);
            aBladeDesc.mRot0 = aBladeDesc.mRot1 = Mathf.PI*0.5f;
            aBladeDesc.mLayer = RenderLayer.Layer6;
            aBladeDesc.mLockTime = 0.5f;
            aBladeDesc.mMoveBackTime = 0.5f;
            aBladeDesc.mFlip = true;
            aBladeDesc.mAuto = true;
            BladeGame.mBladeGame.createBlade(106, BladeType.Saw, aBladeDesc);
        }

        StreamCreator.CloseCreatorStream();
        return;
    }
}


/// <summary>
/// Builds its stage without a rule table, timer or counter: createStage never calls loadRuleTableL
/// and only creates one FinalButton and four bone knives with ids 109, 106, 105 and 104.
/// </summary>
public class Creator_ObeliskOfButchers : StageCreator
{
    public Creator_ObeliskOfButchers()
        : base()
    { }

    // virtual on Stage value change
    public override string getName ()
    {
        return "Obelisk of Butchers";
    }

    // virtaul on Stage value change
    public override string getDispName ()
    {
        return "Butcher's Obelisk";
    }

    // virtaul on Stage value change
    public override string getHint ()
    {
        return "Oh that's a big one, you might need to use two hands.";
    }
    
    // virtaul on Stage value change
    public override int getDifficulty ()
    {
        return LevelDifficulty.Hard;
    }

    // vritual 
    public override void createStage ()
    {
        StreamCreator.OpenCreatorStream(this);

        // The button sits just right of centre, at 0.51 of the width and 0.56 of the height.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.51f,Game.mScreenY*0.56f));

        BladeDesc aBladeDesc;
        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            // At scale 3.3 this is the largest blade in these stages; both poses lie more than
            // three heights out in y, at 3.13 and 3.90, with a fixed rotation of −0.04.
            aBladeDesc.mScale = 3.3f;
            aBladeDesc.mPos0.set(Game.mScreenX*0.5f	,Game.mScreenY*3.13f);
            aBladeDesc.mPos1.set(Game.mScreenX*0.5f	,Game.mScreenY*3.90f);
            aBladeDesc.mRot0 = aBladeDesc.mRot1 = -0.040f;
            aBladeDesc.mLayer = RenderLayer.Layer9;
            aBladeDesc.mLockTime = 1.0f;
            aBladeDesc.mMoveBackTime = 3.0f;
            BladeGame.mBladeGame.createBlade(109, BladeType.BoneKnife, aBladeDesc);
        }

        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 1f;
            // Blades 106 and 105 share the point (0.5, 1.20) and have mirrored rotations: 106
            // turns from 0.03 to −0.22, 105 from −0.03 to 0.22; only 106 has mFlip.
            aBladeDesc.mPos0.set(Game.mScreenX*0.5f	,Game.mScreenY*1.20f);
            aBladeDesc.mPos1.set(Game.mScreenX*0.5f	,Game.mScreenY*1.20f);
            aBladeDesc.mRot0 = 0.030f;
            aBladeDesc.mRot1 = -0.22f;
            aBladeDesc.mLayer = RenderLayer.Layer6;
            aBladeDesc.mLockTime = 0.5f;
            aBladeDesc.mMoveBackTime = 1.0f;
            aBladeDesc.mFlip = true;
            BladeGame.mBladeGame.createBlade(106, BladeType.BoneKnife, aBladeDesc);
        }
        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 1f;
            aBladeDesc.mPos0.set(Game.mScreenX*0.5f	,Game.mScreenY*1.20f);
            aBladeDesc.mPos1.set(Game.mScreenX*0.5f	,Game.mScreenY*1.20f);
            aBladeDesc.mRot0 = -0.030f;
            aBladeDesc.mRot1 = 0.22f;
            aBladeDesc.mLayer = RenderLayer.Layer5;
            aBladeDesc.mLockTime = 0.5f;
            aBladeDesc.mMoveBackTime = 1.0f;
            BladeGame.mBladeGame.createBlade(105, BladeType.BoneKnife, aBladeDesc);
        }
        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 1f;
            // Blade 104 keeps rotation 0.03 and moves in y from 1.35 to 1.6 heights, a travel of
            // 0.25 heights.
            aBladeDesc.mPos0.set(Game.mScreenX*0.5f	,Game.mScreenY*1.35f);
            aBladeDesc.mPos1.set(Game.mScreenX*0.5f	,Game.mScreenY*1.6f);
            aBladeDesc.mRot0 = aBladeDesc.mRot1 = 0.030f;
            aBladeDesc.mLayer = RenderLayer.Layer4;
            aBladeDesc.mLockTime = 0.5f;
            aBladeDesc.mMoveBackTime = 1.0f;
            aBladeDesc.mFlip = true;
            BladeGame.mBladeGame.createBlade(104, BladeType.BoneKnife, aBladeDesc);
        }

        StreamCreator.CloseCreatorStream();
        return;
    }
}

/// <summary>
/// Builds a stage of two tactical knives hinged at one point and a drill, with a rule table over
/// blades 105, 107 and 108, timers 50 and 55 and counter 20.
/// </summary>
public class Creator_BellOfPain : StageCreator
{
    public Creator_BellOfPain()
        : base()
    { }

    // virtual on Stage value change
    public override string getName ()
    {
        return "Bell of Pain";
    }

    // virtaul on Stage value change
    public override string getDispName ()
    {
        return "Angle and Slide";
    }

    // virtaul on Stage value change
    public override string getHint ()
    {
        return "Don't worry, they're all going to give up their secrets, you just have to wait for the right moment.";
    }
    
    // virtaul on Stage value change
    public override int getDifficulty ()
    {
        return LevelDifficulty.Hard;
    }

    // vritual 
    public override void createStage ()
    {
        StreamCreator.OpenCreatorStream(this);
        
        // rule table
        int[] aRuleTableData = new int[] {
              1 ,  1 , 0 , 107 , 23 , 108 ,
              1 ,  1 , 0 , 108 , 19 ,   0 ,
              1 ,  1 , 0 ,  55 , 25 ,  70 ,
            108 , 13 , 0 ,  50 , 25 ,  20 ,
             50 ,  4 , 0 , 108 , 19 ,   0 ,
             55 ,  4 , 0 ,  20 ,  5 ,   0 ,
             20 , 14 , 1 , 105 , 27 ,   0 ,
             20 , 14 , 1 ,  55 , 25 , 180 ,
             20 , 14 , 2 , 105 , 27 ,   1 ,
             20 , 14 , 2 ,  55 , 25 ,  50 ,
             20 , 14 , 2 ,  20 ,  3 ,   0
        };
        // 11 rows. Rows keyed on counter 20 are grouped by their third value, 1 or 2; the group at
        // 2 has one extra row, which names counter 20 itself. The same grouping, with drills 102
        // to 105 and counter 25, recurs in LocksmithChallenge.
        RouteManager.mRouteManager.loadRuleTableL(aRuleTableData.Length/6, aRuleTableData);
        
        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(51, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(55, ExecuteLayer.Layer0, RenderLayer.Layer0);

        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
        
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.5f,Game.mScreenY*0.745f));

        BladeDesc aBladeDesc;
        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 1f;
            // Both tactical knives sit at (0.5, −0.01); 108 turns from PI to PI−0.80 while 107
            // turns from PI+0.80 to PI, so 107's second rotation equals 108's first.
            aBladeDesc.mPos0.set(Game.mScreenX*0.5f, -Game.mScreenY*0.01f);
            aBladeDesc.mPos1.set(Game.mScreenX*0.5f, -Game.mScreenY*0.01f);
            aBladeDesc.mRot0 = Mathf.PI;
            aBladeDesc.mRot1 = aBladeDesc.mRot0-0.80f;
            aBladeDesc.mLayer = RenderLayer.Layer8;
            aBladeDesc.mLockTime = 0.2f;
            aBladeDesc.mMoveBackTime = 1.5f;
            aBladeDesc.mFlip = true;
            aBladeDesc.mAuto = true;
            BladeGame.mBladeGame.createBlade(108, BladeType.TacticalKnife, aBladeDesc);
        }
        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 1f;
            aBladeDesc.mPos0.set(Game.mScreenX*0.5f	,-Game.mScreenY*0.01f);
            aBladeDesc.mPos1.set(Game.mScreenX*0.5f	,-Game.mScreenY*0.01f);
            aBladeDesc.mRot0 = Mathf.PI+0.80f;
            aBladeDesc.mRot1 = aBladeDesc.mRot0-0.80f;
            aBladeDesc.mLayer = RenderLayer.Layer7;
            aBladeDesc.mLockTime = 0.2f;
            aBladeDesc.mMoveBackTime = 1.5f;
            aBladeDesc.mAuto = true;
            BladeGame.mBladeGame.createBlade(107, BladeType.TacticalKnife, aBladeDesc);
        }

        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 1f;
            // Drill 105 keeps rotation PI and moves from −0.1 to −0.3 heights along y, 0.2
            // heights; it is not mAuto.
            aBladeDesc.mPos0.set(Game.mScreenX*0.5f	,-Game.mScreenY*0.1f);
            aBladeDesc.mPos1.set(Game.mScreenX*0.5f	,-Game.mScreenY*0.3f);
            aBladeDesc.mRot0 = aBladeDesc.mRot1 = Mathf.PI;
            aBladeDesc.mLayer = RenderLayer.Layer5;
            aBladeDesc.mLockTime = 1f;
            aBladeDesc.mMoveBackTime = 2f;
            BladeGame.mBladeGame.createBlade(105, BladeType.Drill, aBladeDesc);
        }

        StreamCreator.CloseCreatorStream();
        return;
    }
}

/// <summary>
/// Builds a stage of a small rotating bone knife and two mirrored side blades, with a rule table
/// over timer 50 and counter 20.
/// </summary>
public class Creator_ButchersClock : StageCreator
{
    public Creator_ButchersClock()
        : base()
    { }

    // virtual on Stage value change
    public override string getName ()
    {
        return "Butcher's Clock";
    }

    // virtaul on Stage value change
    public override string getDispName ()
    {
        return "Time to Die";
    }

    // virtaul on Stage value change
    public override string getHint ()
    {
        return "Those blades are only going to move when the time is right.";
    }
    
    // virtaul on Stage value change
    public override int getDifficulty ()
    {
        return LevelDifficulty.Hard;
    }

    // vritual 
    public override void createStage ()
    {
        StreamCreator.OpenCreatorStream(this);
        
        // rule table
        int[] aRuleTableData = new int[] {
              1 ,  1 ,  0 , 103 , 37 ,  0 ,
              1 ,  1 ,  0 , 104 , 37 ,  0 ,
              1 ,  1 ,  0 , 109 , 35 , 12 ,
            109 , 36 ,  0 ,  50 , 25 , 60 ,
             50 ,  4 ,  0 , 109 ,  9 ,  0 ,
             50 ,  4 ,  0 ,  20 ,  5 ,  0 ,
             20 , 14 ,  4 , 104 , 37 ,  1 ,
             20 , 14 ,  6 , 104 , 37 ,  0 ,
             20 , 14 ,  9 , 103 , 37 ,  1 ,
             20 , 14 , 11 , 103 , 37 ,  0 ,
             20 , 14 , 12 ,  20 ,  3 ,  0
        };
        // 11 rows. Rows keyed on counter 20 have third values 4, 6, 9, 11 and 12 in rising order:
        // 4 and 6 name blade 104 with last values 1 then 0, 9 and 11 do the same for blade 103,
        // and 12 names counter 20 itself.
        RouteManager.mRouteManager.loadRuleTableL(aRuleTableData.Length/6, aRuleTableData);
        
        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
        
        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
        
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.5f,Game.mScreenY*0.8f));


        BladeDesc aBladeDesc;
        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            // Blade 109 has scale 0.37 and both poses at (0.5, 0.365) with rotation 0, so its two
            // poses are identical; it is given mJustRot but no lock or move-back time, and the
            // table names it only in rows using 35, 36 and 9.
            aBladeDesc.mScale = 0.37f;
            aBladeDesc.mPos0.set(Game.mScreenX*0.5f	,Game.mScreenY*0.365f);
            aBladeDesc.mPos1.set(Game.mScreenX*0.5f	,Game.mScreenY*0.365f);
            aBladeDesc.mRot0 = aBladeDesc.mRot1 = 0f;
            aBladeDesc.mLayer = RenderLayer.Layer9;
            aBladeDesc.mJustRot = -0.03f;
            BladeGame.mBladeGame.createBlade(109, BladeType.BoneKnife, aBladeDesc);
        }
        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 0.8f;
            // Blades 103 and 104 mirror each other about the centre: −0.35 and −0.65 widths, like
            // 1.35 and 1.65, are 0.85 and 1.15 widths from it, at rotations −PI/2 and PI/2.
            aBladeDesc.mPos0.set(-Game.mScreenX*0.35f, Game.mScreenY*0.8f);
            aBladeDesc.mPos1.set(-Game.mScreenX*0.65f, Game.mScreenY*0.8f);
            aBladeDesc.mRot0 = aBladeDesc.mRot1 = -Mathf.PI*0.5f;
            aBladeDesc.mLayer = RenderLayer.Layer3;
            aBladeDesc.mLockTime = 1.0f;
            aBladeDesc.mMoveBackTime = 1.0f;
            BladeGame.mBladeGame.createBlade(103, BladeType.BoneKnife, aBladeDesc);
        }
        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 0.8f;
            aBladeDesc.mPos0.set(Game.mScreenX*1.35f, Game.mScreenY*0.8f);
            aBladeDesc.mPos1.set(Game.mScreenX*1.65f, Game.mScreenY*0.8f);
            aBladeDesc.mRot0 = aBladeDesc.mRot1 = Mathf.PI*0.5f;
            aBladeDesc.mLayer = RenderLayer.Layer4;
            aBladeDesc.mLockTime = 10f;
            aBladeDesc.mMoveBackTime = 1.0f;
            aBladeDesc.mFlip = true;
            BladeGame.mBladeGame.createBlade(104, BladeType.BoneKnife, aBladeDesc);
        }

        StreamCreator.CloseCreatorStream();
        return;
    }
}

/// <summary>
/// Builds a stage of two drills on the vertical centre line, four drills placed on a circle around
/// the centre and five buttons, driven by three timers and three counters.
/// </summary>
public class Creator_LocksmithChallenge : StageCreator
{
    public Creator_LocksmithChallenge()
        : base()
    { }

    // virtual on Stage value change
    public override string getName ()
    {
        return "Locksmith Challenge";
    }

    // virtaul on Stage value change
    public override string getDispName ()
    {
        return "Swiftly Turning";
    }

    // virtaul on Stage value change
    public override string getHint ()
    {
        return "Anticipation. Don't be fooled, focus on just one button at a time.";
    }
    
    // virtaul on Stage value change
    public override int getDifficulty ()
    {
        return LevelDifficulty.Hard;
    }

    // vritual 
    public override void createStage ()
    {
        StreamCreator.OpenCreatorStream(this);
        
        // rule table
        int[] aRuleTableData = new int[] {
              1 ,  1 , 0 ,  55 ,  3 ,   1 ,
              1 ,  1 , 0 , 109 , 35 ,  24 ,
              1 ,  1 , 0 , 108 , 35 ,  24 ,
            109 , 36 , 0 ,  50 , 25 ,  60 ,
             50 ,  4 , 0 , 109 ,  9 ,   0 ,
             50 ,  4 , 0 ,  20 ,  5 ,   0 ,
             20 , 14 , 4 , 109 ,  9 ,  -1 ,
             20 , 14 , 4 ,  20 ,  3 ,   0 ,
            108 , 36 , 0 ,  51 , 25 ,  45 ,
             51 ,  4 , 0 , 108 ,  9 ,   0 ,
             51 ,  4 , 0 ,  21 ,  5 ,   0 ,
             21 , 14 , 4 , 108 ,  9 ,  -1 ,
             21 , 14 , 4 ,  21 ,  3 ,   0 ,
             55 ,  4 , 0 ,  25 ,  5 ,   0 ,
             25 , 14 , 1 , 102 , 27 ,   0 ,
             25 , 14 , 1 , 103 , 27 ,   0 ,
             25 , 14 , 1 , 104 , 27 ,   0 ,
             25 , 14 , 1 , 105 , 27 ,   0 ,
             25 , 14 , 1 ,  55 , 25 , 180 ,
             25 , 14 , 2 , 102 , 27 ,   1 ,
             25 , 14 , 2 , 103 , 27 ,   1 ,
             25 , 14 , 2 , 104 , 27 ,   1 ,
             25 , 14 , 2 , 105 , 27 ,   1 ,
             25 , 14 , 2 ,  55 , 25 ,  77 ,
             25 , 14 , 2 ,  25 ,  3 ,   0
        };
        // 25 rows in three groups. The rows for blade 109, timer 50 and counter 20 match those for
        // blade 108, timer 51 and counter 21 value for value, except the last value of the row
        // keyed on 36: 60 against 45. The third group, keyed on timer 55 and counter 25, names
        // drills 102 to 105 with last value 0 at third value 1 and 1 at third value 2.
        RouteManager.mRouteManager.loadRuleTableL(aRuleTableData.Length/6, aRuleTableData);
        
        // Each timer is created next to the counter of the same group in the table: 50 with 20, 51
        // with 21, 55 with 25.
        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);

        new StageTimer(51, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);

        new StageTimer(55, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(25, ExecuteLayer.Layer0, RenderLayer.Layer0);
        
        // Five buttons: one at the centre and four at every combination of 0.3 and 0.7 for x and
        // y, each 0.2 width and 0.2 height from the centre.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.5f,Game.mScreenY*0.5f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.3f,Game.mScreenY*0.3f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.3f,Game.mScreenY*0.7f));
        new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.7f,Game.mScreenY*0.3f));
        new FinalButton(14, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.7f,Game.mScreenY*0.7f));


        BladeDesc aBladeDesc;
        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 1.13f;
            // Drills 109 and 108 stay at x 0.5, at y 1 and 0; 108's rotation is 109's plus PI, so
            // they point opposite ways from points mirrored through the centre, and their mJustRot
            // values differ, −0.015 against −0.030.
            aBladeDesc.mPos0.set(Game.mScreenX*0.5f	,Game.mScreenY*1f);
            aBladeDesc.mPos1.set(Game.mScreenX*0.5f	,Game.mScreenY*1f);
            aBladeDesc.mRot0 = aBladeDesc.mRot1 = Mathf.PI/6;
            aBladeDesc.mLayer = RenderLayer.Layer9;
            aBladeDesc.mLockTime = 2.0f;
            aBladeDesc.mMoveBackTime = 2.0f;
            aBladeDesc.mJustRot = -0.015f;
            BladeGame.mBladeGame.createBlade(109, BladeType.Drill, aBladeDesc);
        }
        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 1.13f;
            aBladeDesc.mPos0.set(Game.mScreenX*0.5f	,Game.mScreenY*0f);
            aBladeDesc.mPos1.set(Game.mScreenX*0.5f	,Game.mScreenY*0f);
            aBladeDesc.mRot0 = aBladeDesc.mRot1 = Mathf.PI + Mathf.PI/6;
            aBladeDesc.mLayer = RenderLayer.Layer8;
            aBladeDesc.mLockTime = 2.0f;
            aBladeDesc.mMoveBackTime = 2.0f;
            aBladeDesc.mJustRot = -0.030f;
            BladeGame.mBladeGame.createBlade(108, BladeType.Drill, aBladeDesc);
        }

        // Each drill below gets rotation angleBase, pos0 at 2250 units from the screen centre
        // along (sin, cos) of that angle, and pos1 400 units further along the same ray, so both
        // poses sit on one ray at radii 2250 and 2650. These are absolute units, not screen
        // fractions. angleBase starts at PI/2 − 0.9273 ≈ 0.6435.
        float circleOffsetAngle = 0.9273f;
        float angleBase = Mathf.PI/2 - circleOffsetAngle;
        float frontLen = 2250f;
        float stickLen = 400f;
        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 1f;
            aBladeDesc.mRot0 = aBladeDesc.mRot1 = angleBase;
            // For 0.6435, sin ≈ 0.6 and cos ≈ 0.8, so pos0 ≈ (X/2 + 1350, Y/2 + 1800) and pos1
            // adds about (240, 320).
            aBladeDesc.mPos0.set(Game.mScreenX/2+frontLen*Mathf.Sin(aBladeDesc.mRot0),
                                 Game.mScreenY/2+frontLen*Mathf.Cos(aBladeDesc.mRot0));
            aBladeDesc.mPos1.set(aBladeDesc.mPos0.mX+stickLen*Mathf.Sin(aBladeDesc.mRot0),
                                 aBladeDesc.mPos0.mY+stickLen*Mathf.Cos(aBladeDesc.mRot0));
            aBladeDesc.mLayer = RenderLayer.Layer2;
            aBladeDesc.mLockTime = 2.0f;
            aBladeDesc.mMoveBackTime = 2.0f;
            BladeGame.mBladeGame.createBlade(102, BladeType.Drill, aBladeDesc);
        }

        // Subtracting 2·(PI/2 − 0.9273) ≈ 1.287 turns 0.6435 into −0.6435, which flips the sign of
        // sin and keeps cos, so drill 103 mirrors 102 across the vertical centre line.
        angleBase -= 2*(Mathf.PI/2-circleOffsetAngle);
        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 1f;
            aBladeDesc.mRot0 = aBladeDesc.mRot1 = angleBase;
            aBladeDesc.mPos0.set(Game.mScreenX/2+frontLen*Mathf.Sin(aBladeDesc.mRot0),
                                 Game.mScreenY/2+frontLen*Mathf.Cos(aBladeDesc.mRot0));
            aBladeDesc.mPos1.set(aBladeDesc.mPos0.mX+stickLen*Mathf.Sin(aBladeDesc.mRot0),
                                 aBladeDesc.mPos0.mY+stickLen*Mathf.Cos(aBladeDesc.mRot0));
            aBladeDesc.mLayer = RenderLayer.Layer3;
            aBladeDesc.mLockTime = 2.0f;
            aBladeDesc.mMoveBackTime = 2.0f;
            BladeGame.mBladeGame.createBlade(103, BladeType.Drill, aBladeDesc);
        }
        // Subtracting 2·0.9273 ≈ 1.8546 gives ≈ −2.498, where sin ≈ −0.6 and cos ≈ −0.8, so drill
        // 104 lies opposite 102 through the centre.
        angleBase -= 2*circleOffsetAngle;
        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 1f;
            aBladeDesc.mRot0 = aBladeDesc.mRot1 = angleBase;
            aBladeDesc.mPos0.set(Game.mScreenX/2+frontLen*Mathf.Sin(aBladeDesc.mRot0),
                                 Game.mScreenY/2+frontLen*Mathf.Cos(aBladeDesc.mRot0));
            aBladeDesc.mPos1.set(aBladeDesc.mPos0.mX+stickLen*Mathf.Sin(aBladeDesc.mRot0),
                                 aBladeDesc.mPos0.mY+stickLen*Mathf.Cos(aBladeDesc.mRot0));
            aBladeDesc.mLayer = RenderLayer.Layer4;
            aBladeDesc.mLockTime = 2.0f;
            aBladeDesc.mMoveBackTime = 2.0f;
            BladeGame.mBladeGame.createBlade(104, BladeType.Drill, aBladeDesc);
        }
        // Another 1.287 gives ≈ −3.785, where sin ≈ 0.6 and cos ≈ −0.8, so 105 mirrors 104 across
        // the vertical line and the four drills cover all four sign combinations of (±0.6,
        // ±0.8)·2250 around the centre. Changing the three steps breaks this symmetry.
        angleBase -= 2*(Mathf.PI/2-circleOffsetAngle);
        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 1f;
            aBladeDesc.mRot0 = aBladeDesc.mRot1 = angleBase;
            aBladeDesc.mPos0.set(Game.mScreenX/2+frontLen*Mathf.Sin(aBladeDesc.mRot0),
                                 Game.mScreenY/2+frontLen*Mathf.Cos(aBladeDesc.mRot0));
            aBladeDesc.mPos1.set(aBladeDesc.mPos0.mX+stickLen*Mathf.Sin(aBladeDesc.mRot0),
                                 aBladeDesc.mPos0.mY+stickLen*Mathf.Cos(aBladeDesc.mRot0));
            aBladeDesc.mLayer = RenderLayer.Layer5;
            aBladeDesc.mLockTime = 2.0f;
            aBladeDesc.mMoveBackTime = 2.0f;
            BladeGame.mBladeGame.createBlade(105, BladeType.Drill, aBladeDesc);
        }

        StreamCreator.CloseCreatorStream();
        return;
    }
}


/// <summary>
/// Builds a stage of two cleavers and two bone knives driven by one timer and by blade 103, with
/// three buttons.
/// </summary>
public class Creator_CurseOfButcher : StageCreator
{
    public Creator_CurseOfButcher()
        : base()
    { }

    // virtual on Stage value change
    public override string getName ()
    {
        return "Curse of Butcher";
    }

    // virtaul on Stage value change
    public override string getDispName ()
    {
        return "Trigger Happy";
    }

    // virtaul on Stage value change
    public override string getHint ()
    {
        return "There's more than one pattern here. Keep track of what blade gets triggered by which action.";
    }
    
    // virtaul on Stage value change
    public override int getDifficulty ()
    {
        return LevelDifficulty.Hard;
    }


    // vritual 
    public override void createStage ()
    {
        StreamCreator.OpenCreatorStream(this);
        
        // rule table
        int[] aRuleTableData = new int[] {
              1 ,  1 , 0 ,  50 ,  3 ,   4 ,
              1 ,  1 , 0 , 103 ,  3 , 760 ,
             50 ,  4 , 0 , 107 , 19 ,   0 ,
             50 ,  4 , 0 ,  50 ,  3 ,   2 ,
             50 ,  4 , 0 ,  50 , 16 ,   6 ,
            103 , 22 , 0 , 106 , 19 ,   0 ,
            103 , 13 , 0 , 104 , 19 ,   0
        };
        // 7 rows. Timer 50 is named in a start row and keys three rows, one of which names cleaver
        // 107; blade 103 keys the two rows naming blades 106 and 104.
        RouteManager.mRouteManager.loadRuleTableL(aRuleTableData.Length/6, aRuleTableData);
        
        // Only one timer, 50, and no counter are created for this table.
        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
        
        // Three buttons: one at the centre and two near the left edge, at (0.17, 0.13) and (0.15,
        // 0.67).
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.5f,Game.mScreenY*0.5f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.17f,Game.mScreenY*0.13f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.15f,Game.mScreenY*0.67f));

        BladeDesc aBladeDesc;
        // Blades 106, 107 and 104 are mAuto; 103 is not, and 103 is the only blade id that starts
        // rows in this table.
        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 1f;
            // Cleaver 106 sits left of x = 0, at −0.45 widths, and turns from −0.63 to −1.03
            // radians about that fixed point.
            aBladeDesc.mPos0.set(-Game.mScreenX*0.45f	,Game.mScreenY*0.72f);
            aBladeDesc.mPos1.set(-Game.mScreenX*0.45f	,Game.mScreenY*0.72f);
            aBladeDesc.mRot0 = -0.63f;
            aBladeDesc.mRot1 = aBladeDesc.mRot0-0.40f;
            aBladeDesc.mLayer = RenderLayer.Layer6;
            aBladeDesc.mLockTime = 2.0f;
            aBladeDesc.mMoveBackTime = 2.0f;
            aBladeDesc.mAuto = true;
            BladeGame.mBladeGame.createBlade(106, BladeType.Cleaver, aBladeDesc);
        }
        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 1.2f;
            // Cleaver 107 keeps rotation PI/2 and moves in y from 1.11 to 0.95 heights, with a
            // lock time of 1.8 and a move-back time of 0.6.
            aBladeDesc.mPos0.set(Game.mScreenX*1.56f	,Game.mScreenY*1.11f);
            aBladeDesc.mPos1.set(Game.mScreenX*1.56f	,Game.mScreenY*0.95f);
            aBladeDesc.mRot0 = aBladeDesc.mRot1 = Mathf.PI*0.5f;
            aBladeDesc.mLayer = RenderLayer.Layer7;
            aBladeDesc.mLockTime = 1.8f;
            aBladeDesc.mMoveBackTime = 0.6f;
            aBladeDesc.mAuto = true;
            BladeGame.mBladeGame.createBlade(107, BladeType.Cleaver, aBladeDesc);
        }

        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 1.2f;
            // Bone knife 103 turns 0.73 radians, from 0.35 to −0.38, about the fixed point (0.4,
            // 1.19).
            aBladeDesc.mPos0.set(Game.mScreenX*0.4f	,Game.mScreenY*1.19f);
            aBladeDesc.mPos1.set(Game.mScreenX*0.4f	,Game.mScreenY*1.19f);
            aBladeDesc.mRot0 = 0.35f;
            aBladeDesc.mRot1 = aBladeDesc.mRot0-0.73f;
            aBladeDesc.mLayer = RenderLayer.Layer3;
            aBladeDesc.mLockTime = 0.6f;
            aBladeDesc.mMoveBackTime = 0.6f;
            BladeGame.mBladeGame.createBlade(103, BladeType.BoneKnife, aBladeDesc);
        }
        
        aBladeDesc = new BladeDesc(); if( aBladeDesc != null )
        {
            aBladeDesc.mScale = 1.4f;
            // Bone knife 104, at scale 1.4, sits at (1.2, −0.25), past both the right and the
            // low-y extents, and turns from 2.5 to 2.1 radians.
            aBladeDesc.mPos0.set(Game.mScreenX*1.2f	,-Game.mScreenY*0.25f);
            aBladeDesc.mPos1.set(Game.mScreenX*1.2f	,-Game.mScreenY*0.25f);
            aBladeDesc.mRot0 = 2.5f;
            aBladeDesc.mRot1 = aBladeDesc.mRot0-0.40f;
            aBladeDesc.mLayer = RenderLayer.Layer4;
            aBladeDesc.mLockTime = 0.2f;
            aBladeDesc.mMoveBackTime = 1f;
            aBladeDesc.mAuto = true;
            BladeGame.mBladeGame.createBlade(104, BladeType.BoneKnife, aBladeDesc);
        }


        StreamCreator.CloseCreatorStream();
        return;
    }
}
