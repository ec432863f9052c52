// Stand-in for the Skillz SDK, the tournament platform: only what ConnectMenu and GameController
// use. Its lobby can't be reached here, so a launch begins a match at once; nothing is paid.
using UnityEngine;

public interface SkillzMatchDelegate
{
    void OnMatchWillBegin(Match matchInfo);
}

public class Match
{
}

public static class SkillzCrossPlatform
{
    public static void LaunchSkillz(SkillzMatchDelegate matchDelegate)
    {
        Debug.Log("Skillz launched");
        matchDelegate.OnMatchWillBegin(new Match());
    }
}
