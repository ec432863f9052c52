/*
 * On Awake, passes a fresh GameController to SkillzCrossPlatform.LaunchSkillz.
 */
using UnityEngine;

public class ConnectMenu : MonoBehaviour
{
    private void Awake()
    {
        LaunchSkillz(); 
    }

    public void LaunchSkillz()
    {
        SkillzCrossPlatform.LaunchSkillz(new GameController());
    }
}
