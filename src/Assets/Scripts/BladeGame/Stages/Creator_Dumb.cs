/// <summary>
/// Builds the simplest stage: the getters return fixed strings and Easy difficulty, and createStage
/// places only final button 10, centred horizontally at 0.488 of the height, with no rule table and
/// no blades.
/// </summary>
public class Creator_Dumb : StageCreator {
    public Creator_Dumb() {
    }

    public override string getName() {
        return ("Dumb");
    }

    public override string getDispName() {
        return ("PRESS");
    }

    public override string getHint() {
        return ("Go on. Press the button. Don't just tap it, give it a proper press.");
    }

    public override int getDifficulty() {
        return LevelDifficulty.Easy;
    }

    public override void createStage() {
        StreamCreator.OpenCreatorStream(this);

        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX / 2, Game.mScreenY * 0.488f));

        StreamCreator.CloseCreatorStream();
    }
}
