/*
 * Builds a Hard stage from eight FinalButtons, four sliding blades (ids 101 to 104) and six
 * BoneKnives (ids 105 to 110) that share one pivot just left of the screen. The rule table holds
 * two rows per sliding blade: first rows starting 1, 1, 0, then rows that repeat the blade id in
 * the first and fourth columns. The BoneKnives do not appear in the table. Ids and layers come
 * from the loop counters, and the second loop is offset by four so its values continue after the
 * first.
 */
using UnityEngine;

public class Creator_PoppingSourCherry : StageCreator
{
    public Creator_PoppingSourCherry()
    {
    }

    public override string getName()
    {
        return "Popping Sour Cherry";
    }

    public override string getDispName()
    {
        return "Butcher's Tornado";
    }

    public override string getHint()
    {
        return "Don't get impatient. I know you want to, but you've got to take your time or you're going to get cut.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        // Eight six-int rows make 48 ints, so the loader receives a count of 8.
        int[] rule_table_route = new int[]{
            1, 1, 0, 101, 19, 0,
            1, 1, 0, 102, 19, 0,
            1, 1, 0, 103, 19, 0,
            1, 1, 0, 104, 19, 0,

            101, 13, 0, 101, 19, 0,
            102, 13, 0, 102, 19, 0,
            103, 13, 0, 103, 19, 0,
            104, 13, 0, 104, 19, 0,
        };
        RouteManager.mRouteManager.loadRuleTableL(rule_table_route.Length / 6, rule_table_route);


        // The buttons sit in two mirrored columns: ids 10 to 13 on the left at x 0.3 and 0.4, and
        // ids 14 to 17 on the right at 0.7 and 0.8.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.3f, Game.mScreenY * 0.2f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.4f, Game.mScreenY * 0.4f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.4f, Game.mScreenY * 0.6f));
        new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.3f, Game.mScreenY * 0.8f));
        new FinalButton(14, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.7f, Game.mScreenY * 0.2f));
        new FinalButton(15, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.8f, Game.mScreenY * 0.4f));
        new FinalButton(16, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.8f, Game.mScreenY * 0.6f));
        new FinalButton(17, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.7f, Game.mScreenY * 0.8f));

        BladeDesc desc = new BladeDesc();

        for (int i = 0; i < 4; i++)
        {
            desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 0.65f;
                // For i = 0 to 3 the y value is 0.2, 0.4, 0.6 and 0.8 of the screen height. Each
                // blade slides right from one to two screen widths, and lock times grow by 0.5 per
                // blade, from 0.5 up to 2.
                desc.mPos0.set(Game.mScreenX * 1f, Game.mScreenY * 0.2f * (i + 1));
                desc.mPos1.set(Game.mScreenX * 2f, Game.mScreenY * 0.2f * (i + 1));
                desc.mRot0 = Mathf.PI / 2f;
                desc.mRot1 = Mathf.PI / 2f;
                desc.mLockTime = (i + 1) * 0.5f;
                desc.mMoveBackTime = 1f;
                desc.mLayer = (RenderLayer)(i + 1);
                BladeGame.mBladeGame.createBlade(100 + (i + 1), BladeType.Base, desc);
            }
        }

        for (int i = 0; i < 6; i++)
        {
            desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 0.7f;
                desc.mPos0.set(Game.mScreenX * -0.06f, Game.mScreenY * 0.5f);
                desc.mPos1.set(Game.mScreenX * -0.06f, Game.mScreenY * 0.5f);
                // The factor (6 - i) / 6f runs from 1 down to 1/6, so i = 0 gives PIx2 and i = 5
                // gives PIx2 / 6. The float divisor stops the fractions collapsing to integers.
                // mJustRot here is -0.02, twice the value used by the Popping Cherry fan.
                desc.mRot0 = PIx2 * ((6 - i) / 6f);
                desc.mRot1 = PIx2 * ((6 - i) / 6f);
                desc.mLockTime = 0f;
                desc.mMoveBackTime = 2f;
                desc.mJustRot = -0.02f;
                // The offset of 4 maps i = 0 to layer 5 and id 105, and i = 5 to layer 10 and id
                // 110.
                desc.mLayer = (RenderLayer)(i + 1 + 4);
                BladeGame.mBladeGame.createBlade(100 + (i + 1 + 4), BladeType.BoneKnife, desc);
            }
        }

        StreamCreator.CloseCreatorStream();
    }
}
