/*
 * Tests scene-level scripts, string extensions and localization terms. SceneTest builds the scene
 * for each test and destroys its roots afterwards, since xUnit disposes each test class instance
 * after its test.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using CyveTix.Extensions;
using I2.Loc;

// The engine stand-in is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the example's scene for a test and takes it down after.
/// </summary>
public abstract class SceneTest : IDisposable
{
    /// <summary>
    /// The field initializer builds the scene before any derived constructor or test body runs.
    /// </summary>
    readonly GameObject[] roots = Scene.Build();

    public void Dispose()
    {
        foreach (GameObject root in roots)
            UnityEngine.Object.Destroy(root);
    }
}

public class CanvasChangerTests : SceneTest
{
    /// <summary>
    /// Worked case: a 1080x2340 screen picks the second reference resolution, match 0.6 and camera
    /// size 5 × 2340 / 1920 = 6.09375; a 1080x1920 screen keeps size 5 and match 1.
    /// </summary>
    [Theory]
    [InlineData(1080, 2340, 1, 5f * 2340 / 1920, 0.6f)]
    [InlineData(1080, 1920, 0, 5f, 1f)]
    public void FitsTheCanvasAndCameraToTheScreen(int width, int height, int resolution, float cameraSize, float match)
    {
        Screen.SetResolution(width, height, true);
        // One frame lets the changer react to the new resolution.
        Engine.Frame(0.1f);

        CanvasChanger changer = UnityEngine.Object.FindObjectOfType<CanvasChanger>();
        CanvasScaler scaler = changer.GetComponent<CanvasScaler>();
        Assert.Equal(changer.resolutions[resolution], scaler.referenceResolution);
        Assert.Equal(cameraSize, Camera.main.orthographicSize);
        Assert.Equal(match, scaler.matchWidthOrHeight, 5);
        Assert.Equal(match, CanvasChanger.scalerValue, 5);
    }
}

public class ScriptTests
{
    [Fact]
    public void ConnectMenuBeginsAMatchInTheGameScene()
    {
        SceneManager.LoadScene("Menu");
        GameObject menu = new GameObject("Menu");
        menu.AddComponent<ConnectMenu>();
        UnityEngine.Object.Destroy(menu);

        Assert.Equal("Game", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void StringsEncodeAndDecode()
    {
        // Round-trips non-ASCII text, pins the exact output for a short input, and expects
        // FormatException for input Decode cannot read.
        Assert.Equal("Größe 한글", "Größe 한글".Encode().Decode());
        Assert.Equal("53476B3D", "Hi".Encode());
        Assert.Throws<FormatException>(() => "zz".Decode());
    }

    [Fact]
    public void TermsReadTheTable()
    {
        Assert.Equal("Resume Game", ScriptLocalization.RESUME_GAME);
        Assert.Equal("September", ScriptLocalization.Septemper);
    }
}
