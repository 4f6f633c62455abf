/// <summary>
/// Builds a Normal stage with six FinalButtons, three sliding blades (ids 101 to 103) and six
/// BoneKnife blades (ids 104 to 109) fanned around one point just past the right edge. The rule
/// table gives each of 101 to 103 two rows: one starting 1, 1, 0 and one keyed on the blade's own
/// id. No other blade id appears in the table. Both loops compute ids and render layers from the
/// loop index, so their offsets (i + 1 and i + 1 + 3) must stay in step to avoid reusing an id or
/// layer.
/// </summary>
public class Creator_PoppingCherry : StageCreator
{
    public Creator_PoppingCherry()
    {
    }

    public override string getName()
    {
        return "Popping Cherry";
    }
    public override string getDispName()
    {
        return "Bladezkrieg";
    }

    public override string getHint()
    {
        return "Each button will be revealed in turn. You just need to bide your time.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Normal;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        // In the last three rows each id appears in both the first and the fourth column.
        int[] rule_table_route = new int[]{
            1, 1, 0, 101, 19, 0,
            1, 1, 0, 102, 19, 0,
            1, 1, 0, 103, 19, 0,

            101, 13, 0, 101, 19, 0,
            102, 13, 0, 102, 19, 0,
            103, 13, 0, 103, 19, 0,
        };
        RouteManager.mRouteManager.loadRuleTableL(rule_table_route.Length / 6, rule_table_route);


        // The buttons form a ring around the screen, with ids 10 to 15 in construction order.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.6f, Game.mScreenY * 0.5f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.7f, Game.mScreenY * 0.2f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.7f, Game.mScreenY * 0.8f));
        new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.3f, Game.mScreenY * 0.2f));
        new FinalButton(14, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.2f, Game.mScreenY * 0.5f));
        new FinalButton(15, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.3f, Game.mScreenY * 0.8f));

        BladeDesc desc = new BladeDesc();

        // Indices i = 0, 1, 2 give blades 101, 102 and 103 at 0.2, 0.5 and 0.8 of the screen
        // height, with lock times 0.5, 1.0 and 1.5 and layers 1 to 3.
        for (int i = 0; i < 3; i++)
        {
            desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 0.65f;
                desc.mPos0.set(0f - Game.mScreenX * 0.1f, Game.mScreenY * (0.2f + i * 0.3f));
                // Each blade slides left from -0.1 to -1.1 screen widths while keeping its own
                // height.
                desc.mPos1.set(0f - Game.mScreenX * 1.1f, Game.mScreenY * (0.2f + i * 0.3f));
                desc.mRot0 = -PIh;
                desc.mRot1 = -PIh;
                desc.mLockTime = (i + 1) * 0.5f;
                desc.mMoveBackTime = 1.5f;
                desc.mLayer = (RenderLayer)(i + 1);
                BladeGame.mBladeGame.createBlade(100 + (i + 1), BladeType.Base, desc);
            }
        }

        // The six BoneKnives share one position at mid height and differ only in rotation, id and
        // layer.
        for (int i = 0; i < 6; i++)
        {
            desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 0.7f;
                desc.mPos0.set(Game.mScreenX * 1.06f, Game.mScreenY * 0.5f);
                desc.mPos1.set(Game.mScreenX * 1.06f, Game.mScreenY * 0.5f);
                // The 6f divisor keeps the division in floating point; with an int divisor, (6 +
                // i) / 6 would be 1 for every i. Index i = 0 gives PIx2 and i = 5 gives PIx2 * 11
                // / 6, so neighbouring knives are PIx2 / 6 apart.
                desc.mRot0 = PIx2 * ((6 + i) / 6f);
                desc.mRot1 = PIx2 * ((6 + i) / 6f);
                desc.mLockTime = 0f;
                desc.mMoveBackTime = 2f;
                desc.mJustRot = -0.01f;
                // The offset of 3 continues after the sliding blades: i = 0 gives layer 4 and id
                // 104, and i = 5 gives layer 9 and id 109.
                desc.mLayer = (RenderLayer)(i + 1 + 3);
                BladeGame.mBladeGame.createBlade(100 + (i + 1 + 3), BladeType.BoneKnife, desc);
            }
        }

        StreamCreator.CloseCreatorStream();
    }

}
