/// <summary>
/// Builds the "Tunnel Vision" stage with no rule table, creating only the final button (10) at
/// center and six blades between opening and closing the creator stream. The blades come in
/// mirrored pairs, each moving outward from its start: cleavers 108 and 107 left and right, saws
/// 106 beyond y = 1 and 105 below y = 0, and tactical knives 104 and 103 at 0.95 heights. Lock
/// times are 12 and 9 for the saws, 6 for the cleavers and 2 for the knives.
/// </summary>
public class Creator_Tunnel : StageCreator
{
    public Creator_Tunnel()
    {

    }

    public override string getName()
    {
        return "Tunnel";
    }

    public override string getDispName()
    {
        return "Tunnel Vision";
    }

    public override string getHint()
    {
        return "Retracting those knives in the right order is the only way through this one.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Nightmare;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        /* BEGIN STAGE DATA */
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));

        BladeDesc BD = new BladeDesc();
        if (BD != null)
        {
            // Cleaver 108 has scale 1.81 and starts 0.17 widths left of x = 0 at 1.7 heights; its
            // mPos1 moves it out to −0.5 widths.
            BD.mScale = 1.81f;
            BD.mPos0 = new VectF(-Game.mScreenX * 0.17f, Game.mScreenY * 1.7f);
            BD.mPos1 = new VectF(-Game.mScreenX * 0.5f, Game.mScreenY * 1.7f);
            BD.mRot1 = BD.mRot0 = 0;
            BD.mLayer = RenderLayer.Layer8;
            BD.mLockTime = 6.0f;
            BD.mMoveBackTime = 0.6f;
            BladeGame.mBladeGame.createBlade(108, BladeType.Cleaver, BD);
        }

        BD = new BladeDesc();
        if (BD != null)
        {
            BD.mScale = 1.81f;
            // Cleaver 107 mirrors cleaver 108 across x = 0.5 (1.17 = 1 + 0.17, then out to 1.5)
            // and is flipped.
            BD.mPos0 = new VectF(Game.mScreenX * 1.17f, Game.mScreenY * 1.7f);
            BD.mPos1 = new VectF(Game.mScreenX * 1.5f, Game.mScreenY * 1.7f);
            BD.mRot1 = BD.mRot0 = 0;
            BD.mLayer = RenderLayer.Layer7;
            BD.mLockTime = 6.0f;
            BD.mMoveBackTime = 0.6f;
            BD.mFlip = true;
            BladeGame.mBladeGame.createBlade(107, BladeType.Cleaver, BD);
        }

        BD = new BladeDesc();
        if (BD != null)
        {
            // The saws use the largest scale, 2.5, and start far off screen. Saw 106 starts at 2.5
            // heights and its mPos1 is at 2.95.
            BD.mScale = 2.5f;
            BD.mPos0 = new VectF(Game.mScreenX * 0.35f, Game.mScreenY * 2.5f);
            BD.mPos1 = new VectF(Game.mScreenX * 0.35f, Game.mScreenY * 2.95f);
            BD.mRot1 = BD.mRot0 = 0;
            BD.mLayer = RenderLayer.Layer6;
            BD.mLockTime = 12.0f;
            BD.mMoveBackTime = 0.6f;
            BD.mFlip = true;
            BladeGame.mBladeGame.createBlade(106, BladeType.Saw, BD);
        }

        BD = new BladeDesc();
        if (BD != null)
        {
            BD.mScale = 2.5f;
            // Saw 105 takes the opposite side, moving from −1.5 to −1.95 heights at x = 0.65
            // instead of 0.35. It is rotated by −PI and has a lock time of 9 rather than 12.
            BD.mPos0 = new VectF(Game.mScreenX * 0.65f, -Game.mScreenY * 1.5f);
            BD.mPos1 = new VectF(Game.mScreenX * 0.65f, -Game.mScreenY * 1.95f);
            BD.mRot1 = BD.mRot0 = -(float)(System.Math.PI);
            BD.mLayer = RenderLayer.Layer5;
            BD.mLockTime = 9.0f;
            BD.mMoveBackTime = 0.6f;
            BD.mFlip = true;
            BladeGame.mBladeGame.createBlade(105, BladeType.Saw, BD);
        }

        BD = new BladeDesc();
        if (BD != null)
        {
            BD.mScale = 1.0f;
            // Knife 104 starts at 0.42 widths, and its mPos1 moves it left to 0.28.
            BD.mPos0 = new VectF(Game.mScreenX * 0.42f, Game.mScreenY * 0.95f);
            BD.mPos1 = new VectF(Game.mScreenX * 0.28f, Game.mScreenY * 0.95f);
            BD.mRot1 = BD.mRot0 = 0;
            BD.mLayer = RenderLayer.Layer4;
            BD.mLockTime = 2.0f;
            BD.mMoveBackTime = 0.6f;
            BladeGame.mBladeGame.createBlade(104, BladeType.TacticalKnife, BD);
        }

        BD = new BladeDesc();
        if (BD != null)
        {
            BD.mScale = 1.0f;
            // Knife 103 moves from 0.58 to 0.715 widths, mirroring knife 104, so the pair opens
            // outward around x = 0.5.
            BD.mPos0 = new VectF(Game.mScreenX * 0.580f, Game.mScreenY * 0.95f);
            BD.mPos1 = new VectF(Game.mScreenX * 0.715f, Game.mScreenY * 0.95f);
            BD.mRot1 = BD.mRot0 = 0;
            BD.mLayer = RenderLayer.Layer3;
            BD.mLockTime = 2.0f;
            BD.mMoveBackTime = 0.6f;
            BD.mFlip = true;
            BladeGame.mBladeGame.createBlade(103, BladeType.TacticalKnife, BD);
        }
        /* END STAGE DATA */
        StreamCreator.CloseCreatorStream();
    }
}
