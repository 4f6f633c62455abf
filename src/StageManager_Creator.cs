/// <summary>
/// Defines six puzzle stages, each as a StageCreator subclass. Each class's getters return fixed
/// name, hint and LevelDifficulty values, and its createStage builds the stage. Every createStage
/// follows the same order: it opens the creator stream with itself and loads a flat six-int-per-row
/// rule table into the shared RouteManager.mRouteManager. It then constructs whichever timers,
/// counters and final buttons it uses, fills BladeDesc objects for the shared
/// BladeGame.mBladeGame.createBlade, and closes the stream. Positions are fractions of
/// Game.mScreenX and Game.mScreenY, so layouts scale with screen size. The numeric ids given to
/// objects also appear in the rule tables, so renumbering an object without its table rows breaks
/// that match.
/// </summary>
public class Creator_Defuse : StageCreator
{
    /// <summary>
    /// Adds no setup beyond the base StageCreator constructor; all stage content is built later in
    /// createStage.
    /// </summary>
    public Creator_Defuse()
        : base()
    {
    }

    public override string getName()
    {
        return "Defuse";
    }
    public override string getDispName()
    {
        return "Time Bomb";
    }
    public override string getHint()
    {
        return "Unlocking this puzzle all depends on how you handle that saw blade.";
    }
    /// <summary>
    /// Returns an int constant from LevelDifficulty, which fits the int return type of the
    /// override.
    /// </summary>
    public override int getDifficulty()
    {
        return LevelDifficulty.Nightmare;
    }

    /// <summary>
    /// Builds the Defuse stage: the rule table, timer 50, counters 20 and 21, final button 10, then
    /// a saw (103), two tactical knives (106, 107) and a cleaver (110).
    /// </summary>
    public override void createStage()
    {

        // Opened with this creator before any stage object is made; the matching
        // CloseCreatorStream is the method's last call, so every object below is constructed
        // between the two.
        StreamCreator.OpenCreatorStream(this);

        // Both constants are written into table rows when the array literal is built, so editing
        // one changes every row that uses it, while the rows holding literal 500 and 900 stay as
        // they are.
        const int motorStartTime = 200;
        const int motorChargeTime = 200;

        // load some rules
        int[] table = new int[] {
			1,  1, 0,  10,  3,      0,
			1,  1, 0,  106, 35,     12,
			1,  1, 0,  106, 10,     0,
			1,  1, 0,  107, 35,     12,
			1,  1, 0,  107, 10,     0,

			1,  1, 0,  50,  3,  3,
			1,  1, 0, 103,  3,  motorStartTime,

			50, 4, 0, 106,  9,          0,
			50, 4, 0,  20,  15,         10,
			50, 4, 0,  50,  3,          4,

			103, 22, 0, 107,  9,  0,
			103, 22, 0,  20,  5,          0,

			103, 13, 0, 103,  3,  motorStartTime,
			103, 13, 0,  21,  3,  0,
			103, 13, 0,  20,  3,  0,

			103, 13, 0, 110,  19, 0,
			 20, 14, 1, 110,  19,   0,
			 20, 14, 1,  21,  3,    0,
			 20, 14, 1,  20,  3,    0,
			 20, 14, 1, 103,  3,    motorChargeTime,
			 
			 20, 14, 2, 110,  19,   0,
			 20, 14, 2,  21,  3,    0,
			 20, 14, 2,  20,  3,    0,
			 20, 14, 2, 103,  3,    motorChargeTime,
			 
			 20, 14, 3, 110,  19,   0,
			 20, 14, 3,  21,  3,    0,
			 20, 14, 3,  20,  3,    0,
			 20, 14, 3, 103,  3,    motorChargeTime,
			 
			 20, 14, 11,  21,  5,   0,
			 20, 14, 11, 103,  3,   500,
			
			 20, 14, 12, 110,  19,  0,
			 20, 14, 12,  21,  3,   0,
			 20, 14, 12,  20,  3,   0,
			 20, 14, 12, 103,  3,   motorChargeTime,
			 
			 20, 14, 20, 110,  19,  0,
			 20, 14, 20,  21,  3,   0,
			 20, 14, 20,  20,  3,   0,
			 20, 14, 20, 103,  3,   motorChargeTime,
			 
			 20, 14, 22,  21,  5,   0,
			 20, 14, 22, 103,  3,   900,
			 
			 20, 14, 23, 110,  19,  0,
			 20, 14, 23,  21,  3,   0,
			 20, 14, 23,  20,  3,   0,
			 20, 14, 23, 103,  3,   motorChargeTime,

			 20, 14, 30, 110,  19,  0,
			 20, 14, 30,  21,  3,   0,
			 20, 14, 30,  20,  3,   0,
			 20, 14, 30, 103,  3,   motorChargeTime,

			 20, 14, 31, 110,  19,  0,
			 20, 14, 31,  21,  3,   0,
			 20, 14, 31,  20,  3,   0,
			 20, 14, 31, 103,  3,   motorChargeTime,
			 
			 20, 14, 33,  21,  5,   0,
			 20, 14, 33, 103,  3,   motorChargeTime,

			 20, 14, 40, 110,  19,  0,
			 20, 14, 40,  21,  3,   0,
			 20, 14, 40,  20,  3,   0,
			 20, 14, 40, 103,  3,   motorChargeTime,

			 20, 14, 41, 110,  19,  0,
			 20, 14, 41,  21,  3,   0,
			 20, 14, 41,  20,  3,   0,
			 20, 14, 41, 103,  3,   motorChargeTime,
			 
			 20, 14, 42, 110,  19,  0,
			 20, 14, 42,  21,  3,   0,
			 20, 14, 42,  20,  3,   0,
			 20, 14, 42, 103,  3,   motorChargeTime,
			 
			 20, 14, 43, 110,  19,  0,
			 20, 14, 43,  21,  3,   0,
			 20, 14, 43,  20,  3,   0,
			 20, 14, 43, 103,  3,   motorChargeTime,

			 21, 14, 3, 10,  3,   1,
			 
			 21, 14, 3, 21,  3,     0,
			 21, 14, 3, 20,  3,     0,
		};

        // Each rule takes six ints, so the row count passed is the array length divided by six;
        // integer division would drop a trailing partial row, so every row must supply all six
        // values.
        RouteManager.mRouteManager.loadRuleTableL(table.Length / 6, table);


        // create tiemr/counter
        new StageTimer(
            50,
            ExecuteLayer.Layer0,
            RenderLayer.Layer0);

        // Two counters, 20 and 21, are made for this stage, and the table has rows starting with
        // each of these ids.
        new StageCounter(
            20,
            ExecuteLayer.Layer0,
            RenderLayer.Layer0);

        new StageCounter(
            21,
            ExecuteLayer.Layer0,
            RenderLayer.Layer0);

        // final button
        new FinalButton(
            10,
            ExecuteLayer.Layer0,
            RenderLayer.Layer0,
            new VectF(
                Game.mScreenX * 0.85f, 
                Game.mScreenY * 0.5f));


        // create base blades
        BladeDesc desc = new BladeDesc();
        // Saw 103 sits at a quarter of the screen width and goes from 0.95 to 1.8 of the screen
        // height, so its second position lies past mScreenY; its lock and move-back times are both
        // 3.0.
        if (desc != null)
        {
            desc.mScale = 1.0f;
            desc.mPos0.set(Game.mScreenX * 0.25f, Game.mScreenY * 0.95f);
            desc.mPos1.set(Game.mScreenX * 0.25f, Game.mScreenY * 1.8f);
            desc.mRot0 = desc.mRot1 = 0.0f;
            desc.mLayer = RenderLayer.Layer3;
            desc.mLockTime = 3.0f;
            desc.mMoveBackTime = 3.0f;
            BladeGame.mBladeGame.createBlade(103, BladeType.Saw, desc);
        }

        // A new BladeDesc is made for each blade, so any field not set here keeps BladeDesc's own
        // default rather than the value set for the saw.
        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 0.5f;
            // mPos0 and mPos1 are the same point, so this knife has no travel between positions;
            // only mJustRot, 0.03, is set in addition.
            desc.mPos0.set(Game.mScreenX * 0.75f, Game.mScreenY * 0.3f);
            desc.mPos1.set(Game.mScreenX * 0.75f, Game.mScreenY * 0.3f);
            desc.mRot0 = desc.mRot1 = 0.0f;
            desc.mLayer = RenderLayer.Layer6;
            desc.mJustRot = 0.03f;
            BladeGame.mBladeGame.createBlade(106, BladeType.TacticalKnife, desc);
        }

        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 0.5f;
            desc.mPos0.set(Game.mScreenX * 0.75f, Game.mScreenY * 0.7f);
            desc.mPos1.set(Game.mScreenX * 0.75f, Game.mScreenY * 0.7f);
            // Knife 107 mirrors 106: it sits at 0.7 of the height instead of 0.3, is turned by PI,
            // and has mJustRot negated to -0.03.
            desc.mRot0 = desc.mRot1 = (float)System.Math.PI;
            desc.mLayer = RenderLayer.Layer7;
            desc.mJustRot = -0.03f;
            BladeGame.mBladeGame.createBlade(107, BladeType.TacticalKnife, desc);
        }

        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 1.357f;
            // Cleaver 110 sits at x -0.7 of the width, on the negative side of the origin, and
            // goes from 1.32 up to 0.4 of the height, using scale 1.357 with mFlip set.
            desc.mPos0.set(-Game.mScreenX * 0.7f, Game.mScreenY * 1.32f);
            desc.mPos1.set(-Game.mScreenX * 0.7f, Game.mScreenY * 0.4f);
            desc.mRot0 = desc.mRot1 = -MathUtil.PI * 0.5f;
            desc.mLayer = RenderLayer.Layer10;
            desc.mLockTime = 0.7f;
            desc.mMoveBackTime = 0.5f;
            desc.mFlip = true;
            // Of the four Defuse blades, mAuto is set on this cleaver only.
            desc.mAuto = true;
            BladeGame.mBladeGame.createBlade(110, BladeType.Cleaver, desc);
        }

        StreamCreator.CloseCreatorStream();
    }
}

public class Creator_WeavingMill : StageCreator
{
    public Creator_WeavingMill()
        : base()
    {
    }

    public override string getName()
    {
        return "Weaving Mill";
    }
    public override string getHint()
    {
        return "Be Fast.";
    }
    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }

    /// <summary>
    /// Builds the Weaving Mill stage: timer 50, counter 20 and a center final button 10. It adds
    /// cleaver 109 coming from above, then three columns that each hold a final button, a tactical
    /// knife and a drill.
    /// </summary>
    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        // load some rules
        int[] table = new int[] {
			1, 1, 0,  50, 25,   50,
			1, 1, 0,  109,  19,  0,
			1, 1, 0,  20,   5,   0,
			109,   13,  0,  109,    19,     0,
			109,   13,  0,  20,     5,      0,
			20, 14, 1, 105, 23,  0,
			20, 14, 1, 106, 23,  109,
			20, 14, 1, 107, 23,  0,
			20, 14, 2, 105, 23,  109,
			20, 14, 2, 106, 23,  0,
			20, 14, 2, 107, 23,  0,
			20, 14, 3, 105, 23,  0,
			20, 14, 3, 106, 23,  0,
			20, 14, 3, 107, 23,  109,
			20, 14, 3, 20,  3,   0,
			50, 4, 0, 101,  27,  0,
			50, 4, 0, 102,  27,  0,
			50, 4, 0, 103,  27,  0,
		};

        // This table has 18 rows of six, 108 ints, so 18 is passed as the count.
        RouteManager.mRouteManager.loadRuleTableL(table.Length / 6, table);

        // create tiemr/counter
        new StageTimer(
            50,
            ExecuteLayer.Layer0,
            RenderLayer.Layer0);

        // Only counter 20 is made here, and the table has rows starting with 20 for its cases.
        new StageCounter(
            20,
            ExecuteLayer.Layer0,
            RenderLayer.Layer0);


        // final button
        new FinalButton(
            10,
            ExecuteLayer.Layer0,
            RenderLayer.Layer0,
            new VectF(
                Game.mScreenX * 0.5f,
                Game.mScreenY * 0.38f));


        // create base blades
        BladeDesc desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 1.2f;
            // The cleaver starts above the top edge at y -0.25 of the height and moves down to
            // 0.04, placed at x -0.56 of the width.
            desc.mPos0.set(-Game.mScreenX * 0.56f, -Game.mScreenY * 0.25f);
            desc.mPos1.set(-Game.mScreenX * 0.56f, Game.mScreenY * 0.04f);
            desc.mRot0 = desc.mRot1 = -MathUtil.PI * 0.5f;
            desc.mLayer = RenderLayer.Layer9;
            desc.mLockTime = 0.5f;
            desc.mMoveBackTime = 1.5f;
            desc.mAuto = true;
            BladeGame.mBladeGame.createBlade(109, BladeType.Cleaver, desc);
        }


        // i picks the column: 0.2 + 0.31 * i gives 0.2, 0.51 and 0.82 of the screen width for i =
        // 0, 1, 2, and the button, knife and drill of one column all use it.
        for (int i = 0; i < 3; i++)
        {
            new FinalButton(
                (ushort)(11 + i),
                ExecuteLayer.Layer0,
                RenderLayer.Layer0,
                new VectF(
                    Game.mScreenX * (0.2f + i * 0.31f),
                    Game.mScreenY * 0.7f));

            desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 0.8f;
                // The knife sits under its button column and moves from 1.2 to 1.6 of the screen
                // height.
                desc.mPos0.set(Game.mScreenX * (0.2f + i * 0.31f), Game.mScreenY * 1.2f);
                desc.mPos1.set(Game.mScreenX * (0.2f + i * 0.31f), Game.mScreenY * 1.6f);
                desc.mRot0 = desc.mRot1 = 0.0f;
                // Casting 5 + i gives render layers with underlying values 5, 6 and 7, and 105 + i
                // gives knife ids 105, 106 and 107, one of each per column.
                desc.mLayer = (RenderLayer)(5 + i);
                desc.mAuto = true;
                BladeGame.mBladeGame.createBlade((ushort)(105 + i), BladeType.TacticalKnife, desc);
            }

            desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 1.2f;
                // The drill comes from above the screen, from -0.35 to -0.9 of the height, turned
                // by PI; its id 101 + i and layer 1 + i follow the column the same way.
                desc.mPos0.set(Game.mScreenX * (0.2f + i * 0.31f), -Game.mScreenY * 0.35f);
                desc.mPos1.set(Game.mScreenX * (0.2f + i * 0.31f), -Game.mScreenY * 0.9f);
                desc.mRot0 = desc.mRot1 = (float)System.Math.PI;
                desc.mLayer = (RenderLayer)(1 + i);
                BladeGame.mBladeGame.createBlade((ushort)(101 + i), BladeType.Drill, desc);
            }
        }

        StreamCreator.CloseCreatorStream();
    }

}

public class Creator_SixStuck : StageCreator
{


    public Creator_SixStuck()
        : base()
    {
    }

    public override string getName()
    {
        return "Six Stuck";
    }
    public override string getDispName()
    {
        return "Exchanges";
    }
    public override string getHint()
    {
        return "Those blades on the left can give you the space you need.";
    }
    public override int getDifficulty()
    {
        return LevelDifficulty.Nightmare;
    }

    /// <summary>
    /// Builds the Six Stuck stage: two timers and a counter. It adds two rows of three final
    /// buttons, each button paired with a drill (101 to 103 below, 104 to 106 above), and two Base
    /// blades, 108 and 109, at the left.
    /// </summary>
    public override void createStage()
    {

        StreamCreator.OpenCreatorStream(this);

        // load some rules
        int closeTimeS = 150;

        int[] table = new int[] {
            1,  1, 0,  50,  3,  1,
			
			108, 17, 0,   101,   29,  33521,
			108,  4, 0,   101,   29,  33520,
            
            108, 17, 0,   102,   29,  33521,
			108,  4, 0,   102,   29,  33520,

            108, 17, 0,   103,   29,  33521,
			108,  4, 0,   103,   29,  33520,
            
            108, 17, 0,   104,   29,  33521,
			108,  4, 0,   104,   29,  33520,

            108, 17, 0,   105,   29,  33521,
			108,  4, 0,   105,   29,  33520,
            
            108, 17, 0,   106,   29,  33521,
			108,  4, 0,   106,   29,  33520,
			
			109, 17, 0,   101,   29,  33520,
			109,  4, 0,   101,   29,  33521,

            109, 17, 0,   102,   29,  33520,
			109,  4, 0,   102,   29,  33521,

            109, 17, 0,   103,   29,  33520,
			109,  4, 0,   103,   29,  33521,
            
            109, 17, 0,   104,   29,  33520,
			109,  4, 0,   104,   29,  33521,

            109, 17, 0,   105,   29,  33520,
			109,  4, 0,   105,   29,  33521,
            
            109, 17, 0,   106,   29,  33520,
			109,  4, 0,   106,   29,  33521,	

            50, 4, 0,  20,   5,                                     0,
            
            20, 14, 1, 104,              27,    0,
            20, 14, 1, 51,       25,    closeTimeS,

            20, 14, 2, 102,              27,    0,
            20, 14, 2, 51,       25,    closeTimeS,
            
            20, 14, 3, 106,              27,    0,
            20, 14, 3, 51,       25,    closeTimeS,
            
            20, 14, 4, 103,              27,    0,
            20, 14, 4, 51,       25,    closeTimeS,
            
            20, 14, 5, 105,              27,    0,
            20, 14, 5, 51,       25,    closeTimeS,
            
            20, 14, 6, 101,              27,    0,
            20, 14, 6, 51,       25,    closeTimeS,
			
			20, 14, 6,  20,      3,     0,

            51, 4, 0, 101,              27,            1,
            51, 4, 0, 102,              27,            1,
            51, 4, 0, 103,              27,            1,
            51, 4, 0, 104,              27,            1,
            51, 4, 0, 105,              27,            1,
            51, 4, 0, 106,              27,            1,

            51, 4, 0,  50,               25,  closeTimeS,
        };

        // Each rule is six ints, so the count passed is the array length divided by six.
        RouteManager.mRouteManager.loadRuleTableL(table.Length / 6, table);

        // Two timers, 50 and 51, are created here, and the table has rows starting with each of
        // them.
        new StageTimer(
            50,
            ExecuteLayer.Layer0,
            RenderLayer.Layer0);

        new StageTimer(
            51,
            ExecuteLayer.Layer0,
            RenderLayer.Layer0);

        new StageCounter(
            20,
            ExecuteLayer.Layer0,
            RenderLayer.Layer0);

        // i is declared once and reused by both loops below.
        int i;

        // These two values lay out the bottom row: 0.3 + 0.29 * i gives 0.3, 0.59 and 0.88 of the
        // width, and the top-row drills reuse the same offsets.
        float buttonStartOffsetX = 0.3f;
        float buttonIntervalX = 0.29f;

        for (i = 0; i < 3; i++)
        {
            // The bottom row uses button ids 10, 11 and 12 at 0.65 of the screen height.
            new FinalButton(
                 (ushort)(10 + i),
                ExecuteLayer.Layer0,
                RenderLayer.Layer0,
                new VectF(
                    Game.mScreenX * (buttonStartOffsetX + buttonIntervalX * i),
                    Game.mScreenY * 0.65f));

            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 1.0f;
                // The bottom drill moves from 1.48 to 1.63 of the height; its id 101 + i and layer
                // 1 + i give ids 101 to 103 and layers 1 to 3.
                desc.mPos0.set(Game.mScreenX * (buttonStartOffsetX + buttonIntervalX * i), Game.mScreenY * 1.48f);
                desc.mPos1.set(Game.mScreenX * (buttonStartOffsetX + buttonIntervalX * i), Game.mScreenY * 1.63f);
                desc.mRot0 = desc.mRot1 = 0.0f;
                desc.mLayer = (RenderLayer)(1 + i);
                desc.mLockTime = 2.0f;
                desc.mMoveBackTime = 2.0f;
                BladeGame.mBladeGame.createBlade((ushort)(101 + i), BladeType.Drill, desc);
            }
        }

        for (i = 0; i < 3; i++)
        {
            // The top row uses button ids 13, 14 and 15 at x 0.31 + 0.28 * i, which is 0.31, 0.59
            // and 0.87 of the width, at 0.35 of the height.
            new FinalButton(
                (ushort)(13 + i),
                ExecuteLayer.Layer0,
                RenderLayer.Layer0,
                new VectF(
                    Game.mScreenX * (0.31f + 0.28f * i),
                    Game.mScreenY * 0.35f));


            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 1.0f;
                // The top drill sits above the screen, from -0.48 to -0.63 of the height, turned
                // by PI; it gets ids 104 to 106 and layers 4 to 6.
                desc.mPos0.set(Game.mScreenX * (buttonStartOffsetX + buttonIntervalX * i), -Game.mScreenY * 0.48f);
                desc.mPos1.set(Game.mScreenX * (buttonStartOffsetX + buttonIntervalX * i), -Game.mScreenY * 0.63f);
                desc.mRot0 = desc.mRot1 = (float)System.Math.PI;
                desc.mLayer = (RenderLayer)(4 + i);
                desc.mLockTime = 2.0f;
                desc.mMoveBackTime = 2.0f;
                BladeGame.mBladeGame.createBlade((ushort)(104 + i), BladeType.Drill, desc);
            }
        }

        // Base 108 sits at x 0.1 of the width below the screen, and 109 mirrors it above with a PI
        // turn. The table gives each of them a pair of rows for every drill from 101 to 106, with
        // the two large values in opposite order for 108 and 109.
        BladeDesc base1 = new BladeDesc();
        if (base1 != null)
        {
            base1.mScale = 1.0f;
            base1.mPos0.set(Game.mScreenX * 0.1f, Game.mScreenY * 1.4f);
            base1.mPos1.set(Game.mScreenX * 0.1f, Game.mScreenY * 1.6f);
            base1.mRot0 = base1.mRot1 = 0.0f;
            base1.mLayer = RenderLayer.Layer8;
            base1.mLockTime = 2.1f;
            base1.mMoveBackTime = 1.0f;
            BladeGame.mBladeGame.createBlade(108, BladeType.Base, base1);
        }

        BladeDesc base2 = new BladeDesc();
        if (base2 != null)
        {
            base2.mScale = 1.0f;
            base2.mPos0.set(Game.mScreenX * 0.1f, -Game.mScreenY * 0.4f);
            base2.mPos1.set(Game.mScreenX * 0.1f, -Game.mScreenY * 0.6f);
            base2.mRot0 = base2.mRot1 = (float)System.Math.PI;
            base2.mLayer = RenderLayer.Layer9;
            base2.mLockTime = 2.1f;
            base2.mMoveBackTime = 1.0f;
            BladeGame.mBladeGame.createBlade(109, BladeType.Base, base2);
        }


        StreamCreator.CloseCreatorStream();
    }
}

public class Creator_Overlap : StageCreator
{


    public Creator_Overlap()
        : base()
    {
    }

    public override string getName()
    {
        return "Overlap";
    }
    public override string getDispName()
    {
        return "Overlap";
    }
    public override string getHint()
    {
        return "You're going to need both hands, but watch your timing.";
    }
    public override int getDifficulty()
    {
        return LevelDifficulty.Normal;
    }

    /// <summary>
    /// Builds the Overlap stage: timer 50, counter 20, and a final button at the screen center. It
    /// adds four tactical knives that cross it in pairs and two Base blades above and below.
    /// </summary>
    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        // load some rules
        int[] table = new int[] {
			1,  1, 0,  50,  3,      1,
			
            50, 4, 0,   20,  5,     0,
            20, 14, 1,  106, 19,    0,
            20, 14, 1,  50,    3,   3,
            
            20, 14, 2, 108, 19,     0,
            20, 14, 2,  50,    3,   3,
            
            20, 14, 3, 107, 19,     0,
            20, 14, 3,  50,    3,   3,

            20, 14, 4, 109, 19,     0,
            20, 14, 4,  50,    3,   3,

            20, 14, 4, 20,  3,      0,
		};

        // This table has 11 rows, 66 ints, so 11 is passed as the count.
        RouteManager.mRouteManager.loadRuleTableL(table.Length / 6, table);

        new StageTimer(
            50,
            ExecuteLayer.Layer0,
            RenderLayer.Layer0);

        new StageCounter(
            20,
            ExecuteLayer.Layer0,
            RenderLayer.Layer0);

        // final button
        new FinalButton(
            10,
            ExecuteLayer.Layer0,
            RenderLayer.Layer0,
            new VectF(
                Game.mScreenX * 0.5f,
                Game.mScreenY * 0.5f));

        // create base blades
        BladeDesc desc = new BladeDesc();
        // Knives 106 and 107 share x -0.2 of the width and the same rotation but have swapped
        // endpoints: 106 moves from 1.0 to 0.0 of the height, and 107 moves from 0.0 to 1.0.
        if (desc != null)
        {
            desc.mScale = 1.0f;
            desc.mPos0.set(-Game.mScreenX * 0.2f, Game.mScreenY * 1.0f);
            desc.mPos1.set(-Game.mScreenX * 0.2f, Game.mScreenY * 0.0f);
            desc.mRot0 = desc.mRot1 = -MathUtil.PI * 0.5f;
            desc.mLayer = RenderLayer.Layer6;
            desc.mLockTime = 0.1f;
            desc.mMoveBackTime = 1.0f;
            desc.mAuto = true;
            BladeGame.mBladeGame.createBlade(106, BladeType.TacticalKnife, desc);
        }

        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 1.0f;
            desc.mPos0.set(-Game.mScreenX * 0.2f, Game.mScreenY * 0.0f);
            desc.mPos1.set(-Game.mScreenX * 0.2f, Game.mScreenY * 1.0f);
            desc.mRot0 = desc.mRot1 = -MathUtil.PI * 0.5f;
            desc.mLayer = RenderLayer.Layer7;
            desc.mLockTime = 0.1f;
            desc.mMoveBackTime = 1.0f;
            desc.mAuto = true;
            BladeGame.mBladeGame.createBlade(107, BladeType.TacticalKnife, desc);
        }

        // Knives 108 and 109 both run along 0.95 of the height with swapped x endpoints, 0 to 1
        // and 1 to 0 of the width; their move-back time of 0.6 is shorter than the side knives'
        // 1.0.
        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 1.0f;
            desc.mPos0.set(Game.mScreenX * 0.0f, Game.mScreenY * 0.95f);
            desc.mPos1.set(Game.mScreenX * 1.0f, Game.mScreenY * 0.95f);
            desc.mRot0 = desc.mRot1 = 0.0f;
            desc.mLayer = RenderLayer.Layer8;
            desc.mLockTime = 0.1f;
            desc.mMoveBackTime = 0.6f;
            desc.mAuto = true;
            BladeGame.mBladeGame.createBlade(108, BladeType.TacticalKnife, desc);
        }

        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 1.0f;
            desc.mPos0.set(Game.mScreenX * 1.0f, Game.mScreenY * 0.95f);
            desc.mPos1.set(Game.mScreenX * 0.0f, Game.mScreenY * 0.95f);
            desc.mRot0 = desc.mRot1 = 0.0f;
            desc.mLayer = RenderLayer.Layer9;
            desc.mLockTime = 0.1f;
            desc.mMoveBackTime = 0.6f;
            desc.mAuto = true;
            BladeGame.mBladeGame.createBlade(109, BladeType.TacticalKnife, desc);
        }

        // Base blades 101 and 102 hold the center column: 101 moves down from 0.95 to 1.6 of the
        // height, and 102 moves up from 0.05 to -0.6 with a PI turn. Both have a lock time of 9.0,
        // against 0.1 for the knives.
        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 1.0f;
            desc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.95f);
            desc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 1.6f);
            desc.mRot0 = desc.mRot1 = 0.0f;
            desc.mLayer = RenderLayer.Layer1;
            desc.mLockTime = 9.0f;
            desc.mMoveBackTime = 1.7f;
            BladeGame.mBladeGame.createBlade(101, BladeType.Base, desc);
        }

        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 1.0f;
            desc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.05f);
            desc.mPos1.set(Game.mScreenX * 0.5f, -Game.mScreenY * 0.6f);
            desc.mRot0 = desc.mRot1 = (float)System.Math.PI;
            desc.mLayer = RenderLayer.Layer2;
            desc.mLockTime = 9.0f;
            desc.mMoveBackTime = 1.7f;
            BladeGame.mBladeGame.createBlade(102, BladeType.Base, desc);
        }

        StreamCreator.CloseCreatorStream();
    }
}


public class Creator_CrossStitch : StageCreator
{


    public Creator_CrossStitch()
        : base()
    {
    }

    public override string getName()
    {
        return "Cross Stitch";
    }
    public override string getDispName()
    {
        return "Cross Stitch";
    }
    public override string getHint()
    {
        return "The order of these blades is going to be the key to solving the puzzle.";
    }
    public override int getDifficulty()
    {
        return LevelDifficulty.Normal;
    }

    /// <summary>
    /// Builds the Cross Stitch stage: counter 20, a center final button 10, and four Base blades
    /// set on diagonals whose end points are computed from their angles.
    /// </summary>
    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        // load some rules
        int[] table = new int[] {
		1,  1, 0,  10,  3,   0,

		106, 17, 0,   20,  5,   0,
		106, 13, 0,   20,  6,   0,

	    103, 17, 0,   20,  5,   0,
		103, 13, 0,   20,  6,   0,

	    20, 14, 2,    10,  3,    1
		};

        // Six rows of six make 36 ints, so 6 is passed as the count.
        RouteManager.mRouteManager.loadRuleTableL(table.Length / 6, table);

        // Only a counter and a final button are made before the blades; this stage creates no
        // StageTimer.
        new StageCounter(
            20,
            ExecuteLayer.Layer0,
            RenderLayer.Layer0);

        new FinalButton(
            10,
            ExecuteLayer.Layer0,
            RenderLayer.Layer0,
            new VectF(
                Game.mScreenX * 0.5f,
                Game.mScreenY * 0.5f));

        // create base blades
        float blade34Angle = 0.6434964f;
        // The length is negative, so each mPos1 lies opposite the (sin, cos) direction of its
        // rotation, measured from mPos0.
        float blade34Length = -1370.0f;

        BladeDesc desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 1.0f;
            float tempf;
            // The same angle goes to both rotation fields, and mPos1 is derived from it below, so
            // changing the angle also moves the end point.
            desc.mRot1 = desc.mRot0 = tempf = blade34Angle;

            desc.mPos0.set(Game.mScreenX * 0.85f, Game.mScreenY * 0.85f);
            // sin(0.6434964) is about 0.6 and cos is about 0.8, so mPos1 is about mPos0 + (-1370 *
            // 0.6, -1370 * 0.8), which is mPos0 + (-822, -1096).
            desc.mPos1.set(
                desc.mPos0.mX + blade34Length * UnityEngine.Mathf.Sin(desc.mRot0),
                desc.mPos0.mY + blade34Length * UnityEngine.Mathf.Cos(desc.mRot0));
            desc.mLayer = RenderLayer.Layer7;
            desc.mLockTime = 1.0f;
            desc.mMoveBackTime = 1.0f;
            BladeGame.mBladeGame.createBlade(107, BladeType.Base, desc);
        }

        // This is -1370 - 1250 = -2620, a longer travel used by the two blades that start beyond
        // the screen edges.
        float blade33Length = blade34Length - 1250.0f;

        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 1.0f;
            float tempf;
            // Adding PI flips the sign of both sine and cosine, so the offset is about (-2620 *
            // -0.6, -2620 * -0.8) = (1572, 2096) from (-0.3, -0.35) of the screen.
            desc.mRot1 = desc.mRot0 = tempf = (float)System.Math.PI + blade34Angle;

            desc.mPos0.set(-Game.mScreenX * 0.3f, -Game.mScreenY * 0.35f);
            desc.mPos1.set(
                desc.mPos0.mX + blade33Length * UnityEngine.Mathf.Sin(desc.mRot0),
                desc.mPos0.mY + blade33Length * UnityEngine.Mathf.Cos(desc.mRot0));
            desc.mLayer = RenderLayer.Layer6;
            desc.mLockTime = 1.0f;
            desc.mMoveBackTime = 1.0f;
            BladeGame.mBladeGame.createBlade(106, BladeType.Base, desc);
        }

        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 1.0f;
            float tempf;
            // Negating the angle flips only the sine, which mirrors blade 107 left to right: the
            // offset is about (822, -1096) from x 0.15 of the width. mFlip is set on this blade
            // and on 103, but not on 107 or 106.
            desc.mRot1 = desc.mRot0 = tempf = -blade34Angle;

            desc.mPos0.set(Game.mScreenX * 0.15f, Game.mScreenY * 0.85f);
            desc.mPos1.set(
                desc.mPos0.mX + blade34Length * UnityEngine.Mathf.Sin(desc.mRot0),
                desc.mPos0.mY + blade34Length * UnityEngine.Mathf.Cos(desc.mRot0));
            desc.mLayer = RenderLayer.Layer4;
            desc.mLockTime = 1.0f;
            desc.mMoveBackTime = 1.0f;
            desc.mFlip = true;
            BladeGame.mBladeGame.createBlade(104, BladeType.Base, desc);
        }

        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 1.0f;
            float tempf;
            // PI minus the angle keeps the sine and negates the cosine, giving an offset of about
            // (-1572, 2096) from (1.3, -0.35) of the screen, which mirrors blade 106.
            desc.mRot1 = desc.mRot0 = tempf = (float)System.Math.PI - blade34Angle;

            desc.mPos0.set(Game.mScreenX * 1.3f, -Game.mScreenY * 0.35f);
            desc.mPos1.set(
                desc.mPos0.mX + blade33Length * UnityEngine.Mathf.Sin(desc.mRot0),
                desc.mPos0.mY + blade33Length * UnityEngine.Mathf.Cos(desc.mRot0));
            desc.mLayer = RenderLayer.Layer3;
            desc.mLockTime = 1.0f;
            desc.mMoveBackTime = 1.0f;
            desc.mFlip = true;
            BladeGame.mBladeGame.createBlade(103, BladeType.Base, desc);
        }

        StreamCreator.CloseCreatorStream();
    }
}

public class Creator_BitterEnd : StageCreator
{
    public Creator_BitterEnd()
        : base()
    {
    }

    public override string getName()
    {
        return "Bitter End";
    }
    public override string getDispName()
    {
        return "Touch Tips";
    }
    public override string getHint()
    {
        return "That cleaver's linked to more than one blade.";
    }
    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }

    /// <summary>
    /// Builds the Bitter End stage with no timer or counter: the rule table, final button 10, two
    /// cleavers stacked at x -0.73 of the width, and three Base blades around the button.
    /// </summary>
    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        // load some rules
        int[] table = new int[] {
            1, 	1, 0,   108,    23,   104,
			1, 	1, 0,   108,    25,   132,
			1, 	1, 0,   108,    32,   69481,
            
            102, 17, 0,   107,   19,            0,
			};

        // Four rows, 24 ints, so 4 is passed as the count.
        RouteManager.mRouteManager.loadRuleTableL(table.Length / 6, table);


        // The button sits at 0.39 of the height, close to the 0.38 line along which Base blades
        // 105 and 102 move.
        new FinalButton(
            10,
            ExecuteLayer.Layer0,
            RenderLayer.Layer0,
            new VectF(
                Game.mScreenX * 0.5f,
                Game.mScreenY * 0.39f));

        // create base blades
        BladeDesc desc = new BladeDesc();
        // Cleaver 108 moves from 0.67 to 0.87 of the height; all three table rows starting with 1
        // name 108.
        if (desc != null)
        {
            desc.mScale = 1.4f;
            desc.mPos0.set(-Game.mScreenX * 0.73f, Game.mScreenY * 0.67f);
            desc.mPos1.set(-Game.mScreenX * 0.73f, Game.mScreenY * 0.87f);
            desc.mRot0 = desc.mRot1 = -MathUtil.PI * 0.5f;
            desc.mLayer = RenderLayer.Layer8;
            desc.mLockTime = 0.1f;
            desc.mMoveBackTime = 0.7f;
            desc.mFlip = true;
            BladeGame.mBladeGame.createBlade(108, BladeType.Cleaver, desc);
        }

        // Cleaver 107 sits just below 108 at the same x and moves from 1.05 to 0.9 of the height.
        // Unlike 108, it has mAuto set and a lock time of 1.0, and the last table row names it.
        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 1.4f;
            desc.mPos0.set(-Game.mScreenX * 0.73f, Game.mScreenY * 1.05f);
            desc.mPos1.set(-Game.mScreenX * 0.73f, Game.mScreenY * 0.9f);
            desc.mRot0 = desc.mRot1 = -MathUtil.PI * 0.5f;
            desc.mLayer = RenderLayer.Layer7;
            desc.mLockTime = 1.0f;
            desc.mMoveBackTime = 0.7f;
            desc.mFlip = true;
            desc.mAuto = true;
            BladeGame.mBladeGame.createBlade(107, BladeType.Cleaver, desc);
        }

        // Base 104 sits below the button at half the width and moves from 0.9 to 1.4 of the
        // height.
        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 1.0f;
            desc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.9f);
            desc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 1.4f);
            desc.mRot0 = desc.mRot1 = 0.0f;
            desc.mLayer = RenderLayer.Layer4;
            desc.mLockTime = 0.1f;
            desc.mMoveBackTime = 0.7f;
            desc.mFlip = true;
            BladeGame.mBladeGame.createBlade(104, BladeType.Base, desc);
        }

        // Base 105 starts right of the screen at x 1.3 of the width and moves further out to 1.95,
        // at 0.38 of the height, turned by PI / 2.
        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 1.0f;
            desc.mPos0.set(Game.mScreenX * 1.3f, Game.mScreenY * 0.38f);
            desc.mPos1.set(Game.mScreenX * 1.95f, Game.mScreenY * 0.38f);
            desc.mRot0 = desc.mRot1 = (float)System.Math.PI * 0.5f;
            desc.mLayer = RenderLayer.Layer5;
            desc.mLockTime = 0.1f;
            desc.mMoveBackTime = 0.7f;
            desc.mFlip = true;
            BladeGame.mBladeGame.createBlade(105, BladeType.Base, desc);
        }

        // Base 102 mirrors 105 on the left: it moves from x -0.3 to -0.86 of the width at 0.38 of
        // the height, turned by -PI / 2.
        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 1.0f;
            desc.mPos0.set(-Game.mScreenX * 0.3f, Game.mScreenY * 0.38f);
            desc.mPos1.set(-Game.mScreenX * 0.86f, Game.mScreenY * 0.38f);
            desc.mRot0 = desc.mRot1 = -MathUtil.PI * 0.5f;
            desc.mLayer = RenderLayer.Layer2;
            desc.mLockTime = 0.1f;
            desc.mMoveBackTime = 0.7f;
            desc.mFlip = true;
            BladeGame.mBladeGame.createBlade(102, BladeType.Base, desc);
        }

        StreamCreator.CloseCreatorStream();
    }
}
