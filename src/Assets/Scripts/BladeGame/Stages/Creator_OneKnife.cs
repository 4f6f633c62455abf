using UnityEngine;

/// <summary>
/// Builds the "One Knife" stage at Easy difficulty. createStage places final buttons 10 and 11 and
/// one Base blade, 101, which stays in place near the bottom and turns from 0 to -30 degrees; there
/// is no rule table.
/// </summary>
public class Creator_OneKnife : StageCreator {
    public Creator_OneKnife() {
    }

    public override string getName() {
        return ("One Knife");
    }

    public override string getDispName() {
        return ("DEXterity");
    }

    public override string getHint() {
        return ("Oh that's a big one, you might need to use two hands.");
    }

    public override int getDifficulty() {
        return LevelDifficulty.Easy;
    }

    public override void createStage() {
        // The descriptor is created before the stream is opened, but createBlade is still called
        // between OpenCreatorStream and CloseCreatorStream.
        BladeDesc bd = new BladeDesc();

        StreamCreator.OpenCreatorStream(this);

        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.839f, Game.mScreenY * 0.264f));

        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX / 2, Game.mScreenY * 0.488f));

        bd.mScale = 1;
        bd.mPos0 = new VectF(Game.mScreenX * 0.415f, Game.mScreenY * 0.967f);
        bd.mPos1 = new VectF(Game.mScreenX * 0.415f, Game.mScreenY * 0.967f);
        bd.mRot0 = 0;
        // Mathf.Deg2Rad turns -30 degrees into about -0.524 radians.
        bd.mRot1 = -30 * Mathf.Deg2Rad;
        bd.mLayer = RenderLayer.Layer1;
        bd.mLockTime = 0;
        bd.mMoveBackTime = 0.6f;
        BladeGame.mBladeGame.createBlade(101, BladeType.Base, bd);

        StreamCreator.CloseCreatorStream();        
    }
}
