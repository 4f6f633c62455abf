/*
 * Builds a stage from seven buttons on a circle of radius 250 around the screen centre and seven
 * bone knives that all pivot on that centre. Each knife is aimed at one button's angle and spins
 * at its own rate. The six-int rule table is loaded first, then the buttons and blades are
 * constructed, all between OpenCreatorStream and CloseCreatorStream.
 */
using UnityEngine;


public class Creator_DeadlyFan : StageCreator
{
    public override string getName()
    {
        return "Deadly Fan";
    }

    public override string getDispName()
    {
        return "Moving Patterns";
    }

    public override string getHint()
    {
        return "Very flashy, but it's all for show. Just bide your time and maintain control.";
    }

    public override int getDifficulty() { return LevelDifficulty.Normal; }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        int[] l_table = //LaTeX description of handling routing rules
			{
			1 , 1 , 0 , 101 , 26 , 0 ,
			1 , 1 , 0 , 102 , 26 , 0 ,
			1 , 1 , 0 , 103 , 26 , 0 ,
			1 , 1 , 0 , 104 , 26 , 0 ,
			1 , 1 , 0 , 105 , 26 , 0 ,
			1 , 1 , 0 , 106 , 26 , 0 ,
			1 , 1 , 0 , 107 , 26 , 0 ,
			1 , 1 , 0 , 101 , 25 , 0 ,
			1 , 1 , 0 , 102 , 25 , 0 ,
			1 , 1 , 0 , 103 , 25 , 0 ,
			1 , 1 , 0 , 104 , 25 , 0 ,
			1 , 1 , 0 , 105 , 25 , 0 ,
			1 , 1 , 0 , 106 , 25 , 0 ,
			1 , 1 , 0 , 107 , 25 , 0 ,
			};

        // Each rule row is six ints, so the row count is Length / 6, here 84 / 6 = 14. The
        // fourth-column values 101 to 107 are the same numbers passed to createBlade below.
        RouteManager.mRouteManager.loadRuleTableL(l_table.Length / 6, l_table);
        float l_radius = 250;
        float l_angle = 0;
        for (int i = 0; i < 7; i++)
        {
            // Buttons get IDs 10 to 16. Sin drives x and cos drives y, so for i = 0 (angle 0) the
            // button lands at centre x, centre y + 250.
            FinalButton l_start_node = new FinalButton((ushort)(10 + i), ExecuteLayer.Layer0, RenderLayer.Layer0,
                        new VectF(Game.mScreenX / 2 + l_radius * UnityEngine.Mathf.Sin(l_angle),
                                  Game.mScreenY / 2 + l_radius * UnityEngine.Mathf.Cos(l_angle))
                        );
            // Steps by one seventh of a full turn, about 0.898 rad, so the seven buttons are
            // evenly spaced around the circle.
            l_angle += 2 * UnityEngine.Mathf.PI / 7;
        }

        {
            BladeDesc l_blade_desc;
            for (int l_id = 0; l_id < 7; l_id++)
            {
                l_blade_desc = new BladeDesc();
                if (l_blade_desc != null)
                {
                    l_blade_desc.mScale = 0.6f;
                    // Uses the same one-seventh step as the button loop, so blade 101 + l_id
                    // starts at the angle of button 10 + l_id.
                    l_blade_desc.mRot0 = l_id * 2 * UnityEngine.Mathf.PI / 7;
                    l_blade_desc.mRot1 = l_blade_desc.mRot0;
                    l_blade_desc.mPos0.set(Game.mScreenX / 2, Game.mScreenY / 2);
                    l_blade_desc.mPos1 = l_blade_desc.mPos0;
                    // Offsetting by l_id gives Layer1 to Layer7, so each knife draws on its own
                    // layer.
                    l_blade_desc.mLayer = RenderLayer.Layer1 + l_id;
                    l_blade_desc.mMoveBackTime = 1.0f;
                    l_blade_desc.mLockTime = 3f;
                    // The spin grows by 0.01 per blade, from 0.03 for l_id 0 to 0.09 for l_id 6.
                    l_blade_desc.mJustRot = 0.03f + l_id * 0.01f;
                    BladeGame.mBladeGame.createBlade(101 + l_id, BladeType.BoneKnife, l_blade_desc);
                }
            }
        }

        StreamCreator.CloseCreatorStream();
    }
}
