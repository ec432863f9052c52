using UnityEngine.SceneManagement;

/// <summary>
/// Handles the Skillz platform's callbacks for ConnectMenu: a match that begins loads the game
/// scene.
/// </summary>
public class GameController : SkillzMatchDelegate
{
    public void OnMatchWillBegin(Match matchInfo)
    {
        SceneManager.LoadScene("Game");
    }
}
