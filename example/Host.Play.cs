// The host example's play part: what print adds while a level is shown (read from the game's
// objects, as Board() does). The replay overlay (MainUI.replayUI) is built with MainUI's parts.
using System.Reflection;
using System.Text;
using UnityEngine;

public partial class Host
{
    /// The level's end (won, or cut at the blood's place), the effects shown over the board (the
    /// game puts them under the UICamera) and the pack's save (GameSave).
    partial void PrintPlay(StringBuilder aOut)
    {
        if (mCanvasGame == null || !mCanvasGame.activeSelf || BladeGame.mBladeGame == null) return;
        BladeGame game = BladeGame.mBladeGame;
        if (game.mGameOver)
        {
            const BindingFlags at = BindingFlags.Instance | BindingFlags.NonPublic;
            bool blood = (bool)typeof(BladeGame).GetField("mRenderBlood", at).GetValue(game);
            VectF pos = (VectF)typeof(BladeGame).GetField("mGameOverPos", at).GetValue(game);
            aOut.AppendLine("board: game over, " + (blood ? "cut at " + Num(pos.mX) + "," + Num(pos.mY) : "won"));
        }
        foreach (Transform t in mUICamera.transform)
            if (t.gameObject.activeInHierarchy) aOut.AppendLine("effect: " + t.name);
        string pack = Game.mActualPackId;
        GameSave save = Game.mGame.mGameSave;
        string stage = save.GetActStage(pack);
        if (pack.Length > 0)
            aOut.AppendLine("save: " + pack + " at " + (string.IsNullOrEmpty(stage) ? "-" : stage) + (save.IsActStageDone(pack) ? " (done)" : "")
                + ", played " + Num(save.GetPlayedSec(pack) / 10f) + " s, fingers lost " + save.GetFingerLost(pack) + ", in all " + save.GetAllFingerLost());
    }
}
