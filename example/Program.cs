using UnityEngine;
using I2.Loc;
using CyveTix.Game.Data;
using CyveTix.Game.UI;
using ZalveTia;

/// <summary>
/// The start: plays Unity's part. It builds the scene, plays a few frames, then uses the scripts
/// as other scripts would: a message box, two notifications and a game's saved statistics.
/// </summary>
public static class Program
{
    const float FrameTime = 0.25f;

    public static void Main()
    {
        Screen.SetResolution(1080, 2340, true);
        Scene.Build();
        for (int i = 0; i < 3; i++)
            Engine.Frame(FrameTime);

        MessageBox.Show(ScriptLocalization.GAME_PAUSED, ScriptLocalization.Wait_a_moment, new string[] { ScriptLocalization.RESUME_GAME, ScriptLocalization.ABORT_GAME }, index => Debug.Log("MessageBox answered " + index));
        Engine.Frame(FrameTime);
        Object.FindObjectOfType<MessageBox>().buttons[1].onClick.Invoke();

        NotifyPanel.Show(ScriptLocalization.SAVE_GAME, NotifyPosition.Top, 1f, () => Debug.Log("Notice 1 done"));
        NotifyPanel.Show(ScriptLocalization.SOLVED, NotifyPosition.Bottom, 1f, () => Debug.Log("Notice 2 done"));
        while (Object.FindObjectOfType<NotifyPanel>() != null)
            Engine.Frame(FrameTime);

        GameData game = new GameData { Id = "Game_Example", System = new GameSystem() };
        game.Statistics.Add(new StatisticsValue { Id = "Played" });
        GameMode mode = new GameMode { Id = "Mode_1", Name = "Classic" };
        mode.Statistics.Add(new StatisticsValue { Id = "Played" });
        game.Modes.Add(mode);
        game.Init();
        game.Statistics[0].Values[0] = 3;
        mode.Statistics[0].Values[0] = 2;
        game.SaveStatistics();
        game.Statistics[0].Values[0] = 0;
        game.LoadStatistics();
        Debug.Log("Statistics " + game.ToJsonString());
    }
}
