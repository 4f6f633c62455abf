/*
 * Builds six blade stages, each a StageCreator subclass that reports a name, a display name, a
 * hint and a LevelDifficulty, then lays out its objects in createStage. Each createStage opens the
 * creator stream with itself and loads a flat int rule table of six-value rows into
 * RouteManager.mRouteManager. It then creates FinalButtons at fractions of Game.mScreenX and
 * Game.mScreenY, adds a StageCounter or StageTimers where the stage uses them, creates blades from
 * filled-in BladeDesc objects, and closes the stream. Numbers in the rule table reuse the ids
 * given to these objects, such as 101 for a blade or 50 for the timer made with 0x32, so ids and
 * rows must change together. In every blade shown, the RenderLayer number equals the blade id
 * minus 100.
 */
using UnityEngine;
using System;

//
// Creator_TheGetaway
//
public class Creator_TheGetaway : StageCreator
{
    /// <summary>
    /// The body is empty, so any setup beyond StageCreator's own constructor happens in
    /// createStage.
    /// </summary>
    public Creator_TheGetaway()
    {
    }

    public override String getName()
    {
        return "The Getaway";
    }

    public override String getDispName()
    {
        return "Step Lightly";
    }

    public override String getHint()
    {
        return "It's kind of like jumping rope, don't you think?";
    }

    /// <summary>
    /// Returns the LevelDifficulty.Hard constant typed as int; the other creators below return
    /// Nightmare, Normal and Easy the same way.
    /// </summary>
    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }

    /// <summary>
    /// Lays out ten rule rows, four buttons and seven blades. Blade 101 travels vertically, blades
    /// 103 to 107 sit at fixed angles of plus or minus PI/2 with x endpoints outside the screen
    /// width, and 108 is the one blade given mLocked.
    /// </summary>
    public override void createStage()
    {
        BladeDesc bladedesc;
        int[] rule_table;

        // Opened with this creator before anything else and closed only at the end of createStage,
        // so every rule load, button and blade made here falls between the two calls; new stage
        // objects belong inside that span too.
        StreamCreator.OpenCreatorStream(this);

        #region Setup RuleTable

        // Every row has the shape a,b,c,d,e,f, where a and d are either 1 or an id created in this
        // method. For example, 1,1,0,107,23,101 names blades 107 and 101, and the rows
        // 103,13,0,103,19,0 through 106,13,0,106,19,0 name the same blade on both sides.
        rule_table = new int[]
        {
            1,
            1,
            0,
            107,
            23,
            101,
            1,
            1,
            0,
            103,
            19,
            0,
            1,
            1,
            0,
            104,
            19,
            0,
            1,
            1,
            0,
            105,
            19,
            0,
            1,
            1,
            0,
            106,
            19,
            0,
            13,
            9,
            0,
            108,
            18,
            0,
            103,
            13,
            0,
            103,
            19,
            0,
            104,
            13,
            0,
            104,
            19,
            0,
            105,
            13,
            0,
            105,
            19,
            0,
            106,
            13,
            0,
            106,
            19,
            0
        };

        // The count passed is the number of rows, 60 / 6 = 10 here; integer division leaves a
        // trailing partial row out of the count, so each row must stay exactly six values long.
        RouteManager.mRouteManager.loadRuleTableL(rule_table.Length / 6, rule_table);
        #endregion

        #region Setup FinalButton

        // Positions are fractions of the screen size: on a 720 by 1280 screen, (0.5, 0.8) lands at
        // (360, 1024). Here y falls by 0.2 per button from 0.8 to 0.2 while x goes 0.5, 0.35, 0.5,
        // 0.65. Every FinalButton, StageCounter and StageTimer in this document uses
        // ExecuteLayer.Layer0 and RenderLayer.Layer0, numerically below the blades' layers 1 to
        // 10.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.8f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.35f, Game.mScreenY * 0.6f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.4f));
        new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.65f, Game.mScreenY * 0.2f));
        #endregion

        #region Setup Blade

        // Each block assigns a fresh BladeDesc before filling it, so fields a block does not set,
        // such as mAuto for blade 101, keep BladeDesc's own defaults rather than the previous
        // blade's values.
        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 0.7f;
            // Blade 101 keeps x at 0.5 of the width while y goes from 1.35 to -0.1 of the height,
            // so both endpoints lie outside the 0 to 1 range; mRot0 equals mRot1, so the two ends
            // have the same angle.
            bladedesc.mPos0 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 1.35f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * -0.1f);
            bladedesc.mRot0 = 0.0f;
            bladedesc.mRot1 = 0.0f;
            bladedesc.mLockTime = 0.0f;
            bladedesc.mMoveBackTime = 0.8f;
            bladedesc.mLayer = RenderLayer.Layer1;

            BladeGame.mBladeGame.createBlade(101, BladeType.Base, bladedesc);
        }

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 0.7f;
            // Blades 103 to 107 alternate sides. 103, 105 and 107 use x endpoints at or above 1.0
            // of the width with rotation PI/2 (about 1.571 rad, 90 degrees), while 104 and 106 use
            // negative x with -PI/2. Their rows sit at y 0.7, 0.58, 0.4, 0.28 and 0.15.
            bladedesc.mPos0 = new VectF(Game.mScreenX * 1.2f, Game.mScreenY * 0.7f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * 1.6f, Game.mScreenY * 0.7f);
            bladedesc.mRot0 = Mathf.PI / 2.0f;
            bladedesc.mRot1 = Mathf.PI / 2.0f;
            // mLockTime 2.0 and mMoveBackTime 1.5 are shared by blades 103 to 107 only; blade 101
            // uses 0.0 and 0.8, and blade 108 uses 0.0 and 1.0.
            bladedesc.mLockTime = 2.0f;
            bladedesc.mMoveBackTime = 1.5f;
            // 103 through 106 set mAuto; 107 sets mFlip instead. 107 is also the one of these five
            // that appears only in the 23 row with 101, not in rows of its own with 13 and 19.
            bladedesc.mAuto = true;
            bladedesc.mLayer = RenderLayer.Layer3;

            BladeGame.mBladeGame.createBlade(103, BladeType.TacticalKnife, bladedesc);
        }

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 0.8f;
            bladedesc.mPos0 = new VectF(Game.mScreenX * -0.9f, Game.mScreenY * 0.58f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * -0.3f, Game.mScreenY * 0.58f);
            bladedesc.mRot0 = -Mathf.PI / 2.0f;
            bladedesc.mRot1 = -Mathf.PI / 2.0f;
            bladedesc.mLockTime = 2.0f;
            bladedesc.mMoveBackTime = 1.5f;
            bladedesc.mAuto = true;
            bladedesc.mLayer = RenderLayer.Layer4;

            BladeGame.mBladeGame.createBlade(104, BladeType.Saw, bladedesc);
        }

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 0.7f;
            bladedesc.mPos0 = new VectF(Game.mScreenX * 1.6f, Game.mScreenY * 0.4f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * 1.1f, Game.mScreenY * 0.4f);
            bladedesc.mRot0 = Mathf.PI / 2.0f;
            bladedesc.mRot1 = Mathf.PI / 2.0f;
            bladedesc.mLockTime = 2.0f;
            bladedesc.mMoveBackTime = 1.5f;
            bladedesc.mAuto = true;
            bladedesc.mLayer = RenderLayer.Layer5;

            BladeGame.mBladeGame.createBlade(105, BladeType.BoneKnife, bladedesc);
        }

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 0.8f;
            bladedesc.mPos0 = new VectF(Game.mScreenX * -0.6f, Game.mScreenY * 0.28f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * -0.2f, Game.mScreenY * 0.28f);
            bladedesc.mRot0 = -Mathf.PI / 2.0f;
            bladedesc.mRot1 = -Mathf.PI / 2.0f;
            bladedesc.mLockTime = 2.0f;
            bladedesc.mMoveBackTime = 1.5f;
            bladedesc.mAuto = true;
            bladedesc.mLayer = RenderLayer.Layer6;

            BladeGame.mBladeGame.createBlade(106, BladeType.Base, bladedesc);
        }

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 0.7f;
            bladedesc.mPos0 = new VectF(Game.mScreenX * 1.0f, Game.mScreenY * 0.15f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * 1.75f, Game.mScreenY * 0.15f);
            bladedesc.mRot0 = Mathf.PI / 2.0f;
            bladedesc.mRot1 = Mathf.PI / 2.0f;
            bladedesc.mLockTime = 2.0f;
            bladedesc.mMoveBackTime = 1.5f;
            bladedesc.mFlip = true;
            bladedesc.mLayer = RenderLayer.Layer7;

            BladeGame.mBladeGame.createBlade(107, BladeType.BoneKnife, bladedesc);
        }

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 0.8f;
            // Blade 108 goes from -0.1 to -1.0 of the width at 0.8 of the height; the rule row
            // starting 13,9,0 is the one that names it.
            bladedesc.mPos0 = new VectF(Game.mScreenX * -0.1f, Game.mScreenY * 0.8f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * -1.0f, Game.mScreenY * 0.8f);
            bladedesc.mRot0 = -Mathf.PI / 2.0f;
            bladedesc.mRot1 = -Mathf.PI / 2.0f;
            bladedesc.mLocked = 999999.0f;
            bladedesc.mLockTime = 0.0f;
            bladedesc.mMoveBackTime = 1.0f;
            bladedesc.mLayer = RenderLayer.Layer8;

            BladeGame.mBladeGame.createBlade(108, BladeType.Base, bladedesc);
        }
        #endregion

        // Closes the span opened at the top after the last createBlade call; returning early
        // between the two calls would leave the stream open.
        StreamCreator.CloseCreatorStream();
    }
}

//
// Creator_SlowDeath
//
public class Creator_SlowDeath : StageCreator
{
    public Creator_SlowDeath()
    {
    }

    public override String getName()
    {
        return "Slow Death";
    }

    public override String getDispName()
    {
        return "Creeping Doom";
    }

    public override String getHint()
    {
        return "Let that big blade pass you by, but keep an eye out for the next one!";
    }

    /// <summary>
    /// Nightmare is used by no other creator in this document.
    /// </summary>
    public override int getDifficulty()
    {
        return LevelDifficulty.Nightmare;
    }

    /// <summary>
    /// Creates 16 rule rows, a centre button with six more on an ellipse around it, one
    /// StageCounter and one StageTimer. It also adds two large knives, 109 and 110, with identical
    /// settings, and six Base blades, 101 to 106, whose two positions are equal while their
    /// rotation values differ.
    /// </summary>
    public override void createStage()
    {
        BladeDesc bladedesc;
        int[] rule_table;

        StreamCreator.OpenCreatorStream(this);

        #region Setup RuleTable

        // Buttons 11 to 16 each get a row pairing them with counter 20, made with 0x14. The last
        // two rows start with 20,14, carry 3 and 4, and name blades 106 and 105. Timer 50 appears
        // in the second row and again before blade 109, and blades 109 and 110 each have rows that
        // name themselves on both sides.
        rule_table = new int[]
        {
            1,
            1,
            0,
            110,
            19,
            0,
            1,
            1,
            0,
            50,
            3,
            13,
            1,
            1,
            0,
            20,
            3,
            0,
            50,
            4,
            0,
            109,
            19,
            0,
            110,
            4,
            0,
            110,
            31,
            0,
            110,
            13,
            0,
            110,
            19,
            0,
            109,
            4,
            0,
            109,
            31,
            0,
            109,
            13,
            0,
            109,
            19,
            0,
            11,
            9,
            0,
            20,
            5,
            0,
            12,
            9,
            0,
            20,
            5,
            0,
            13,
            9,
            0,
            20,
            5,
            0,
            14,
            9,
            0,
            20,
            5,
            0,
            15,
            9,
            0,
            20,
            5,
            0,
            16,
            9,
            0,
            20,
            5,
            0,
            20,
            14,
            3,
            106,
            18,
            0,
            20,
            14,
            4,
            105,
            18,
            0
        };

        // 96 values give 16 rows.
        RouteManager.mRouteManager.loadRuleTableL(rule_table.Length / 6, rule_table);
        #endregion

        #region Setup FinalButton

        // Button 10 sits at the exact centre; the loop below places buttons 11 to 16 around it.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));

        // The radii use the same units as Game.mScreenX and Game.mScreenY but are fixed rather
        // than scaled, so unlike every other position in this document the ring's size does not
        // follow screen size; on a 720-wide screen the ring can reach at most 360 ± 330
        // horizontally.
        float radiusX = 330.0f;
        float radiusY = 700.0f;

        // theta starts at 0 and advances by 2π/6 = π/3 (60 degrees) each pass, so the six buttons
        // sit at 0, 60, 120, 180, 240 and 300 degrees.
        int buttonCount = 6;
        float theta = 0.0f;

        for (int i = 0; i < buttonCount; i++)
        {
            // x uses sin and y uses cos, so the first button (theta 0) lands at centre x and 700
            // units past centre y. The second (60 degrees) is offset by 330 × 0.866 ≈ 285.8 in x
            // and 700 × 0.5 = 350 in y. The int 0x0b + i is cast to ushort, giving ids 11 through
            // 16.
            new FinalButton((ushort)(0x0b + i), ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f + radiusX * Mathf.Sin(theta), Game.mScreenY * 0.5f + radiusY * Mathf.Cos(theta)));

            theta = theta + (2.0f * Mathf.PI / buttonCount);
        }
        #endregion

        #region Setup StageCounter

        // 0x14 is 20, the id named by the rule rows for buttons 11 to 16 and by the last two rows.
        new StageCounter(0x14, ExecuteLayer.Layer0, RenderLayer.Layer0);
        #endregion

        #region Setup StageTimer

        // 0x32 is 50, the timer id named in the table's second row and in the row before blade
        // 109.
        new StageTimer(0x32, ExecuteLayer.Layer0, RenderLayer.Layer0);
        #endregion

        #region Setup Blade

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            // Blades 110 and 109 share every setting except id and layer: scale 1.1, travel from
            // -0.15 to 1.2 of the width at 0.95 of the height, mLockTime 0.1 and mMoveBackTime
            // 26.0. Editing one without the other makes them differ.
            bladedesc.mScale = 1.1f;
            bladedesc.mPos0 = new VectF(Game.mScreenX * -0.15f, Game.mScreenY * 0.95f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * 1.2f, Game.mScreenY * 0.95f);
            bladedesc.mRot0 = 0.0f;
            bladedesc.mRot1 = 0.0f;
            bladedesc.mLockTime = 0.1f;
            bladedesc.mMoveBackTime = 26.0f;
            bladedesc.mAuto = true;
            bladedesc.mLayer = RenderLayer.Layer10;

            BladeGame.mBladeGame.createBlade(110, BladeType.TacticalKnife, bladedesc);
        }

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 1.1f;
            bladedesc.mPos0 = new VectF(Game.mScreenX * -0.15f, Game.mScreenY * 0.95f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * 1.2f, Game.mScreenY * 0.95f);
            bladedesc.mRot0 = 0.0f;
            bladedesc.mRot1 = 0.0f;
            bladedesc.mLockTime = 0.1f;
            bladedesc.mMoveBackTime = 26.0f;
            bladedesc.mAuto = true;
            bladedesc.mLayer = RenderLayer.Layer9;

            BladeGame.mBladeGame.createBlade(109, BladeType.TacticalKnife, bladedesc);
        }

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 0.8f;
            // Blades 101 to 104 keep mPos0 equal to mPos1, so only their rotation values differ
            // between the two ends. 101 goes from -4.7π/10 ≈ -1.477 rad (about -84.6 degrees) to
            // -3π/10 ≈ -0.942 rad (-54 degrees).
            bladedesc.mPos0 = new VectF(Game.mScreenX * -0.1f, Game.mScreenY * 0.3f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * -0.1f, Game.mScreenY * 0.3f);
            bladedesc.mRot0 = -4.7f * Mathf.PI / 10.0f;
            bladedesc.mRot1 = -3.0f * Mathf.PI / 10.0f;
            bladedesc.mLockTime = 5.0f;
            bladedesc.mMoveBackTime = 0.6f;
            bladedesc.mLayer = RenderLayer.Layer1;

            BladeGame.mBladeGame.createBlade(101, BladeType.Base, bladedesc);
        }

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 0.8f;
            // Blade 102 sits opposite 101, at x 1.1 of the width rather than -0.1, with positive
            // angles from 0.4π to 0.18π, and it sets mFlip.
            bladedesc.mPos0 = new VectF(Game.mScreenX * 1.1f, Game.mScreenY * 0.55f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * 1.1f, Game.mScreenY * 0.55f);
            bladedesc.mRot0 = 4.0f * Mathf.PI / 10.0f;
            bladedesc.mRot1 = 1.8f * Mathf.PI / 10.0f;
            bladedesc.mLockTime = 6.0f;
            bladedesc.mMoveBackTime = 0.6f;
            bladedesc.mFlip = true;
            bladedesc.mLayer = RenderLayer.Layer2;

            BladeGame.mBladeGame.createBlade(102, BladeType.Base, bladedesc);
        }

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 0.8f;
            bladedesc.mPos0 = new VectF(Game.mScreenX * -0.1f, Game.mScreenY * 0.7f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * -0.1f, Game.mScreenY * 0.7f);
            // Blade 103 goes from -0.43π to -0.69π, away from zero, while 101's angle moves toward
            // zero; 104 at x 1.2 goes from 0.53π down to 0.32π.
            bladedesc.mRot0 = -4.3f * Mathf.PI / 10.0f;
            bladedesc.mRot1 = -6.9f * Mathf.PI / 10.0f;
            bladedesc.mLockTime = 6.0f;
            bladedesc.mMoveBackTime = 0.6f;
            bladedesc.mLayer = RenderLayer.Layer3;

            BladeGame.mBladeGame.createBlade(103, BladeType.Base, bladedesc);
        }

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 0.8f;
            bladedesc.mPos0 = new VectF(Game.mScreenX * 1.2f, Game.mScreenY * 0.71f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * 1.2f, Game.mScreenY * 0.71f);
            bladedesc.mRot0 = 5.3f * Mathf.PI / 10.0f;
            bladedesc.mRot1 = 3.2f * Mathf.PI / 10.0f;
            bladedesc.mLockTime = 5.0f;
            bladedesc.mMoveBackTime = 0.6f;
            bladedesc.mLayer = RenderLayer.Layer4;

            BladeGame.mBladeGame.createBlade(104, BladeType.Base, bladedesc);
        }

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            // Blades 105 and 106 set mLocked and appear in the rule table only in its last two
            // rows. 105's start angle 4.32π/4 = 1.08π is about 3.393 rad, and its end angle is
            // 1.5π.
            bladedesc.mScale = 0.76f;
            bladedesc.mPos0 = new VectF(Game.mScreenX * 0.42f, Game.mScreenY * -0.1f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * 0.42f, Game.mScreenY * -0.1f);
            bladedesc.mRot0 = 4.32f * Mathf.PI / 4.0f;
            bladedesc.mRot1 = 3.0f * Mathf.PI / 2.0f;
            bladedesc.mLocked = 999999.0f;
            bladedesc.mLockTime = 0.0f;
            bladedesc.mMoveBackTime = 0.6f;
            bladedesc.mLayer = RenderLayer.Layer5;

            BladeGame.mBladeGame.createBlade(105, BladeType.Base, bladedesc);
        }

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 0.8f;
            // Blade 106 sits at x 0.75 and y 1.1, beyond the 0 to 1 height range, turning from
            // 0.15π to 0.5π.
            bladedesc.mPos0 = new VectF(Game.mScreenX * 0.75f, Game.mScreenY * 1.1f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * 0.75f, Game.mScreenY * 1.1f);
            bladedesc.mRot0 = 1.5f * Mathf.PI / 10.0f;
            bladedesc.mRot1 = 1.0f * Mathf.PI / 2.0f;
            bladedesc.mLocked = 999999.0f;
            bladedesc.mLockTime = 0.0f;
            bladedesc.mMoveBackTime = 0.6f;
            bladedesc.mLayer = RenderLayer.Layer6;

            BladeGame.mBladeGame.createBlade(106, BladeType.Base, bladedesc);
        }
        #endregion

        StreamCreator.CloseCreatorStream();
    }
}

//
// Creator_KillerX
//
public class Creator_KillerX : StageCreator
{
    public Creator_KillerX()
    {
    }

    public override String getName()
    {
        return "Killer X";
    }

    public override String getDispName()
    {
        return "Tease";
    }

    public override String getHint()
    {
        return "Take a moment, figure out the pattern here.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Normal;
    }

    /// <summary>
    /// Builds 16 rule rows, three buttons in a triangle and four timers, 50 to 53. It also adds two
    /// Base blades, 101 and 102, placed at the same point with opposite start angles.
    /// </summary>
    public override void createStage()
    {
        BladeDesc bladedesc;
        int[] rule_table;

        StreamCreator.OpenCreatorStream(this);

        #region Setup RuleTable

        // The first four rows each name one timer, 50 to 53, with third values 3, 16, 7 and 13;
        // blades 101 and 102 then get identical 25 and 26 rows carrying 122 and 1152. Later each
        // timer leads two rows: one naming a blade, and one naming the timer itself with a new
        // value (23, 13, 12, 25). Timers 50 and 51 name blade 101; 52 and 53 name blade 102.
        rule_table = new int[]
        {
            1,
            1,
            0,
            50,
            3,
            3,
            1,
            1,
            0,
            51,
            3,
            16,
            1,
            1,
            0,
            52,
            3,
            7,
            1,
            1,
            0,
            53,
            3,
            13,
            1,
            1,
            0,
            101,
            25,
            122,
            1,
            1,
            0,
            101,
            26,
            1152,
            1,
            1,
            0,
            102,
            25,
            122,
            1,
            1,
            0,
            102,
            26,
            1152,
            50,
            4,
            0,
            101,
            19,
            0,
            50,
            4,
            0,
            50,
            3,
            23,
            51,
            4,
            0,
            101,
            19,
            0,
            51,
            4,
            0,
            51,
            3,
            13,
            52,
            4,
            0,
            102,
            19,
            0,
            52,
            4,
            0,
            52,
            3,
            12,
            53,
            4,
            0,
            102,
            19,
            0,
            53,
            4,
            0,
            53,
            3,
            25
        };

        // 96 values give 16 rows.
        RouteManager.mRouteManager.loadRuleTableL(rule_table.Length / 6, rule_table);
        #endregion

        #region Setup FinalButton

        // Button 10 sits at centre x on the 0.2 line; 11 and 12 are mirrored at 0.25 and 0.75 of
        // the width on the 0.35 line.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.2f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.25f, Game.mScreenY * 0.35f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.75f, Game.mScreenY * 0.35f));
        #endregion

        #region Setup StageTimer

        // 0x32 to 0x35 are 50 to 53, the four timer ids the rule table uses; each is created on
        // its own line, so adding a timer means a new line here and new rows above.
        new StageTimer(0x32, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(0x33, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(0x34, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(0x35, ExecuteLayer.Layer0, RenderLayer.Layer0);
        #endregion

        #region Setup Blade

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 1.0f;
            // Blades 101 and 102 share position (0.5, 0.55), scale, lock and move-back times and
            // mAuto. They differ in the sign of the start angle (π/5 ≈ 0.628 rad, 36 degrees,
            // against -π/5), in mFlip, which only 101 sets, and in layer.
            bladedesc.mPos0 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.55f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.55f);
            bladedesc.mRot0 = Mathf.PI / 5.0f;
            bladedesc.mRot1 = 0.0f;
            bladedesc.mLockTime = 0.0f;
            bladedesc.mMoveBackTime = 0.5f;
            bladedesc.mFlip = true;
            bladedesc.mAuto = true;
            bladedesc.mLayer = RenderLayer.Layer1;

            BladeGame.mBladeGame.createBlade(101, BladeType.Base, bladedesc);
        }

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 1.0f;
            bladedesc.mPos0 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.55f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.55f);
            bladedesc.mRot0 = -Mathf.PI / 5.0f;
            // -0.0f compares equal to 0.0f, so 102's end angle matches 101's.
            bladedesc.mRot1 = -0.0f;
            bladedesc.mLockTime = 0.0f;
            bladedesc.mMoveBackTime = 0.5f;
            bladedesc.mAuto = true;
            bladedesc.mLayer = RenderLayer.Layer2;

            BladeGame.mBladeGame.createBlade(102, BladeType.Base, bladedesc);
        }
        #endregion

        StreamCreator.CloseCreatorStream();
    }
}

//
// Creator_MoreAndMoreDifficult
//
public class Creator_MoreAndMoreDifficult : StageCreator
{
    public Creator_MoreAndMoreDifficult()
    {
    }

    public override String getName()
    {
        return "More and more difficult";
    }

    public override String getDispName()
    {
        return "For Every Action";
    }

    public override String getHint()
    {
        return "Don't be afraid to reposition your fingers, and watch that top blade, she's sneaky.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Easy;
    }

    /// <summary>
    /// Builds 9 rule rows, four buttons in a column and two timers. It also adds three blades, 101
    /// to 103, each given mLocked and each with equal start and end positions.
    /// </summary>
    public override void createStage()
    {
        BladeDesc bladedesc;
        int[] rule_table;

        StreamCreator.OpenCreatorStream(this);

        #region Setup RuleTable

        // The rows link the objects in a chain. The first two name buttons 11 and 12; button 13 is
        // paired with blade 101 and timer 50, timer 50 with button 12, and button 12 with blade
        // 102 and timer 51. Timer 51 is paired with button 11, and button 11 with blade 103.
        // Renumbering any of these objects breaks that chain unless every row naming it changes
        // too.
        rule_table = new int[]
        {
            1,
            1,
            0,
            11,
            3,
            0,
            1,
            1,
            0,
            12,
            3,
            0,
            13,
            9,
            0,
            101,
            18,
            0,
            13,
            9,
            0,
            50,
            3,
            1,
            50,
            4,
            0,
            12,
            3,
            1,
            12,
            9,
            0,
            102,
            18,
            0,
            12,
            9,
            0,
            51,
            3,
            1,
            51,
            4,
            0,
            11,
            3,
            1,
            11,
            9,
            0,
            103,
            18,
            0
        };

        // 54 values give 9 rows.
        RouteManager.mRouteManager.loadRuleTableL(rule_table.Length / 6, rule_table);
        #endregion

        #region Setup FinalButton

        // The buttons share x = 0.5 and step by 0.2 in y from 0.2 to 0.8, with ids 10 to 13 in
        // that order; the later table rows take 13, 12 and 11 in turn.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.2f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.4f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.6f));
        new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.8f));
        #endregion

        #region Setup StageTimer

        // 0x32 and 0x33 are 50 and 51, the two timers placed between the button rows in the rule
        // table.
        new StageTimer(0x32, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(0x33, ExecuteLayer.Layer0, RenderLayer.Layer0);
        #endregion

        #region Setup Blade

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 1.1f;
            bladedesc.mPos0 = new VectF(Game.mScreenX * 0.85f, Game.mScreenY * 1.1f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * 0.85f, Game.mScreenY * 1.1f);
            // Blade 101's angles are π/10 and -π/10 (π/2/5 ≈ 0.314 rad, 18 degrees), a swing
            // symmetric about zero. 102 goes from -π/5 to 0, and 103 from -0.714π to -0.55π. All
            // three use mLockTime 0 and mMoveBackTime 0.4.
            bladedesc.mRot0 = Mathf.PI / 2.0f / 5.0f;
            bladedesc.mRot1 = -Mathf.PI / 2.0f / 5.0f;
            bladedesc.mLocked = 999999.0f;
            bladedesc.mLockTime = 0.0f;
            bladedesc.mMoveBackTime = 0.4f;
            bladedesc.mLayer = RenderLayer.Layer1;

            BladeGame.mBladeGame.createBlade(101, BladeType.TacticalKnife, bladedesc);
        }

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 0.9f;
            bladedesc.mPos0 = new VectF(Game.mScreenX * 0.0f, Game.mScreenY * 0.85f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * 0.0f, Game.mScreenY * 0.85f);
            bladedesc.mRot0 = -Mathf.PI / 5.0f;
            bladedesc.mRot1 = 0.0f;
            bladedesc.mLocked = 999999.0f;
            bladedesc.mLockTime = 0.0f;
            bladedesc.mMoveBackTime = 0.4f;
            bladedesc.mLayer = RenderLayer.Layer2;

            BladeGame.mBladeGame.createBlade(102, BladeType.Saw, bladedesc);
        }

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 0.7f;
            bladedesc.mPos0 = new VectF(Game.mScreenX * 0.15f, Game.mScreenY * -0.02f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * 0.15f, Game.mScreenY * -0.02f);
            bladedesc.mRot0 = -7.14f * Mathf.PI / 10.0f;
            bladedesc.mRot1 = -5.5f * Mathf.PI / 10.0f;
            bladedesc.mLocked = 999999.0f;
            bladedesc.mLockTime = 0.0f;
            bladedesc.mMoveBackTime = 0.4f;
            bladedesc.mLayer = RenderLayer.Layer3;

            BladeGame.mBladeGame.createBlade(103, BladeType.Base, bladedesc);
        }
        #endregion

        StreamCreator.CloseCreatorStream();
    }
}

//
// Creator_TheAngelOfDeath
//
public class Creator_TheAngelOfDeath : StageCreator
{
    public Creator_TheAngelOfDeath()
    {
    }

    public override String getName()
    {
        return "The Angel of Death";
    }

    public override String getDispName()
    {
        return "Acute Pain";
    }

    public override String getHint()
    {
        return "Take these buttons one at a time, don't be in a rush.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Normal;
    }

    /// <summary>
    /// Builds 9 rule rows, five buttons and one timer. It also adds two Base blades, 101 and 102,
    /// near opposite side edges, and four bone knives, 105 to 108, near the corners that share the
    /// same delay and duration.
    /// </summary>
    public override void createStage()
    {
        BladeDesc bladedesc;
        int[] rule_table;

        StreamCreator.OpenCreatorStream(this);

        #region Setup RuleTable

        // Blades 105 to 108 each get a leading 1,1,0 row; then blade 105 is paired with timer 50,
        // and timer 50 leads one row for each of the four blades.
        rule_table = new int[]
        {
            1,
            1,
            0,
            105,
            19,
            0,
            1,
            1,
            0,
            106,
            19,
            0,
            1,
            1,
            0,
            107,
            19,
            0,
            1,
            1,
            0,
            108,
            19,
            0,
            105,
            13,
            0,
            50,
            3,
            2,
            50,
            4,
            0,
            105,
            19,
            0,
            50,
            4,
            0,
            106,
            19,
            0,
            50,
            4,
            0,
            107,
            19,
            0,
            50,
            4,
            0,
            108,
            19,
            0
        };

        // 54 values give 9 rows.
        RouteManager.mRouteManager.loadRuleTableL(rule_table.Length / 6, rule_table);
        #endregion

        #region Setup FinalButton

        // Button 10 is centred; 11 and 12 sit at half height at 0.12 and 0.88 of the width; 13 and
        // 14 sit at (0.35, 0.15) and (0.65, 0.84).
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.12f, Game.mScreenY * 0.5f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.88f, Game.mScreenY * 0.5f));
        new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.35f, Game.mScreenY * 0.15f));
        new FinalButton(14, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.65f, Game.mScreenY * 0.84f));
        #endregion

        #region Setup StageTimer

        // 0x32 is 50, the timer the rule rows pair first with blade 105 and then with each of 105
        // to 108.
        new StageTimer(0x32, ExecuteLayer.Layer0, RenderLayer.Layer0);
        #endregion

        #region Setup Blade

        // delay feeds mLockTime and duration feeds mMoveBackTime for blades 105 to 108, so
        // changing either value retimes all four together; 101 and 102 use their own 0.0 and 0.6.
        float delay = 2.0f;
        float duration = 3.0f;

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 0.6f;
            // Blade 101 at (0.98, 0.35) and blade 102 at (0.02, 0.65) are point-symmetric about
            // the screen centre. Both turn through 0.22π (about 39.6 degrees): 101 from 0.38π to
            // 0.6π, and 102 from -0.62π to -0.4π.
            bladedesc.mPos0 = new VectF(Game.mScreenX * 0.98f, Game.mScreenY * 0.35f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * 0.98f, Game.mScreenY * 0.35f);
            bladedesc.mRot0 = 3.8f * Mathf.PI / 10.0f;
            bladedesc.mRot1 = 6.0f * Mathf.PI / 10.0f;
            bladedesc.mLockTime = 0.0f;
            bladedesc.mMoveBackTime = 0.6f;
            bladedesc.mFlip = true;
            bladedesc.mLayer = RenderLayer.Layer1;

            BladeGame.mBladeGame.createBlade(101, BladeType.Base, bladedesc);
        }

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 0.6f;
            bladedesc.mPos0 = new VectF(Game.mScreenX * 0.02f, Game.mScreenY * 0.65f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * 0.02f, Game.mScreenY * 0.65f);
            bladedesc.mRot0 = -6.2f * Mathf.PI / 10.0f;
            bladedesc.mRot1 = -4.0f * Mathf.PI / 10.0f;
            bladedesc.mLockTime = 0.0f;
            bladedesc.mMoveBackTime = 0.6f;
            bladedesc.mFlip = true;
            bladedesc.mLayer = RenderLayer.Layer2;

            BladeGame.mBladeGame.createBlade(102, BladeType.Base, bladedesc);
        }

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 0.72f;
            // The four knives sit at x 0.92 or 0.08 and y 0.2 or 0.8, and each turns through 0.4π
            // (72 degrees): 105 from 0.1π to 0.5π, 106 from 0.6π to π, 107 from 1.1π to 1.5π, 108
            // from -0.4π to 0. Their start angles step by 0.5π, since 108's -0.4π equals 1.6π
            // modulo 2π.
            bladedesc.mPos0 = new VectF(Game.mScreenX * 0.92f, Game.mScreenY * 0.8f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * 0.92f, Game.mScreenY * 0.8f);
            bladedesc.mRot0 = 1.0f * Mathf.PI / 10.0f;
            bladedesc.mRot1 = 5.0f * Mathf.PI / 10.0f;
            bladedesc.mLockTime = delay;
            bladedesc.mMoveBackTime = duration;
            bladedesc.mFlip = true;
            bladedesc.mAuto = true;
            bladedesc.mLayer = RenderLayer.Layer5;

            BladeGame.mBladeGame.createBlade(105, BladeType.BoneKnife, bladedesc);
        }

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 0.72f;
            bladedesc.mPos0 = new VectF(Game.mScreenX * 0.92f, Game.mScreenY * 0.2f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * 0.92f, Game.mScreenY * 0.2f);
            bladedesc.mRot0 = 6.0f * Mathf.PI / 10.0f;
            bladedesc.mRot1 = 10.0f * Mathf.PI / 10.0f;
            bladedesc.mLockTime = delay;
            bladedesc.mMoveBackTime = duration;
            bladedesc.mFlip = true;
            bladedesc.mAuto = true;
            bladedesc.mLayer = RenderLayer.Layer6;

            BladeGame.mBladeGame.createBlade(106, BladeType.BoneKnife, bladedesc);
        }

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 0.72f;
            bladedesc.mPos0 = new VectF(Game.mScreenX * 0.08f, Game.mScreenY * 0.2f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * 0.08f, Game.mScreenY * 0.2f);
            bladedesc.mRot0 = 11.0f * Mathf.PI / 10.0f;
            bladedesc.mRot1 = 15.0f * Mathf.PI / 10.0f;
            bladedesc.mLockTime = delay;
            bladedesc.mMoveBackTime = duration;
            bladedesc.mFlip = true;
            bladedesc.mAuto = true;
            bladedesc.mLayer = RenderLayer.Layer7;

            BladeGame.mBladeGame.createBlade(107, BladeType.BoneKnife, bladedesc);
        }

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 0.72f;
            bladedesc.mPos0 = new VectF(Game.mScreenX * 0.08f, Game.mScreenY * 0.8f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * 0.08f, Game.mScreenY * 0.8f);
            bladedesc.mRot0 = -4.0f * Mathf.PI / 10.0f;
            bladedesc.mRot1 = 0.0f;
            bladedesc.mLockTime = delay;
            bladedesc.mMoveBackTime = duration;
            bladedesc.mFlip = true;
            bladedesc.mAuto = true;
            bladedesc.mLayer = RenderLayer.Layer8;

            BladeGame.mBladeGame.createBlade(108, BladeType.BoneKnife, bladedesc);
        }
        #endregion

        StreamCreator.CloseCreatorStream();
    }
}

//
// Creator_Pirate
//
public class Creator_Pirate : StageCreator
{
    public Creator_Pirate()
    {
    }

    public override String getName()
    {
        return "Pirate";
    }

    public override String getDispName()
    {
        return "Dread Pirate";
    }

    public override String getHint()
    {
        return "Such fine blades, but everything still has to come together in the end.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Normal;
    }

    /// <summary>
    /// Builds 16 rule rows, four buttons and one StageCounter. It also adds two bone knives, 101
    /// and 102, at y 0.68 and two tactical knives, 103 and 104, at y 0.42, each with equal start
    /// and end positions.
    /// </summary>
    public override void createStage()
    {
        BladeDesc bladedesc;
        int[] rule_table;

        StreamCreator.OpenCreatorStream(this);

        #region Setup RuleTable

        // The 23 rows pair blade 102 with 101 and blade 103 with 104. Blades 101 and 102 receive
        // the same 25 and 26 values (535, 824), as do 103 and 104 (935, 424). Blade 104 then leads
        // four rows naming buttons 11 and 12, two with 17 and two with 13 as second value.
        rule_table = new int[]
        {
            1,
            1,
            0,
            11,
            3,
            0,
            1,
            1,
            0,
            12,
            3,
            0,
            1,
            1,
            0,
            102,
            23,
            101,
            1,
            1,
            0,
            103,
            23,
            104,
            1,
            1,
            0,
            101,
            25,
            535,
            1,
            1,
            0,
            101,
            26,
            824,
            1,
            1,
            0,
            102,
            25,
            535,
            1,
            1,
            0,
            102,
            26,
            824,
            1,
            1,
            0,
            103,
            25,
            935,
            1,
            1,
            0,
            103,
            26,
            424,
            1,
            1,
            0,
            104,
            25,
            935,
            1,
            1,
            0,
            104,
            26,
            424,
            104,
            17,
            0,
            11,
            3,
            1,
            104,
            17,
            0,
            12,
            3,
            1,
            104,
            13,
            0,
            11,
            3,
            0,
            104,
            13,
            0,
            12,
            3,
            0
        };

        // 96 values give 16 rows.
        RouteManager.mRouteManager.loadRuleTableL(rule_table.Length / 6, rule_table);
        #endregion

        #region Setup FinalButton

        // Buttons 10 and 11 sit on the centre line at 0.4 and 0.7 of the height; 12 and 13 are
        // symmetric about x = 0.5 on the 0.2 line.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.4f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.7f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.35f, Game.mScreenY * 0.2f));
        new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.65f, Game.mScreenY * 0.2f));
        #endregion

        #region Setup StageCounter

        // 0x14 is 20, the same counter id used by the Slow Death stage.
        new StageCounter(0x14, ExecuteLayer.Layer0, RenderLayer.Layer0);
        #endregion

        #region Setup Blade

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 0.8f;
            // Blade 101 at x 0.63 and blade 102 at x 0.368 both start at angle 0 and turn in
            // opposite senses, to -0.4π and 0.4π (72 degrees each way); only 102 sets mFlip.
            bladedesc.mPos0 = new VectF(Game.mScreenX * 0.63f, Game.mScreenY * 0.68f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * 0.63f, Game.mScreenY * 0.68f);
            bladedesc.mRot0 = 0.0f;
            bladedesc.mRot1 = -4.0f * Mathf.PI / 10.0f;
            bladedesc.mLockTime = 0.0f;
            bladedesc.mMoveBackTime = 0.8f;
            bladedesc.mLayer = RenderLayer.Layer1;

            BladeGame.mBladeGame.createBlade(101, BladeType.BoneKnife, bladedesc);
        }

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 0.8f;
            bladedesc.mPos0 = new VectF(Game.mScreenX * 0.368f, Game.mScreenY * 0.68f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * 0.368f, Game.mScreenY * 0.68f);
            bladedesc.mRot0 = 0.0f;
            bladedesc.mRot1 = 4.0f * Mathf.PI / 10.0f;
            bladedesc.mLockTime = 0.0f;
            bladedesc.mMoveBackTime = 0.8f;
            bladedesc.mFlip = true;
            bladedesc.mLayer = RenderLayer.Layer2;

            BladeGame.mBladeGame.createBlade(102, BladeType.BoneKnife, bladedesc);
        }

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 0.69f;
            // Blades 103 and 104 sit symmetric about x = 0.5 (0.43 and 0.57) at y 0.42 with
            // negated angles: 103 from -1.2π to -0.75π, and 104 from 1.2π to 0.75π, each a 0.45π
            // (81 degrees) change. Only 103 sets mFlip, and both use mLockTime 0.1 rather than 0.
            bladedesc.mPos0 = new VectF(Game.mScreenX * 0.43f, Game.mScreenY * 0.42f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * 0.43f, Game.mScreenY * 0.42f);
            bladedesc.mRot0 = -1.2f * Mathf.PI;
            bladedesc.mRot1 = -0.75f * Mathf.PI;
            bladedesc.mLockTime = 0.1f;
            bladedesc.mMoveBackTime = 0.6f;
            bladedesc.mFlip = true;
            bladedesc.mLayer = RenderLayer.Layer3;

            BladeGame.mBladeGame.createBlade(103, BladeType.TacticalKnife, bladedesc);
        }

        bladedesc = new BladeDesc();
        if (bladedesc != null)
        {
            bladedesc.mScale = 0.69f;
            bladedesc.mPos0 = new VectF(Game.mScreenX * 0.57f, Game.mScreenY * 0.42f);
            bladedesc.mPos1 = new VectF(Game.mScreenX * 0.57f, Game.mScreenY * 0.42f);
            bladedesc.mRot0 = 1.2f * Mathf.PI;
            bladedesc.mRot1 = 0.75f * Mathf.PI;
            bladedesc.mLockTime = 0.1f;
            bladedesc.mMoveBackTime = 0.6f;
            bladedesc.mLayer = RenderLayer.Layer4;

            BladeGame.mBladeGame.createBlade(104, BladeType.TacticalKnife, bladedesc);
        }
        #endregion

        StreamCreator.CloseCreatorStream();
    }
}
