/*
 * Checks each job of the game on a freshly loaded scene. A test presses a button by calling its
 * method, then reads the public fields or the console text that the press printed. Printed swaps
 * Console.Out, which is where Debug.Log writes, for the length of one press. Printed and the
 * static Instances are shared, so parallel runs are turned off.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static Instances and standard output, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of the game, each on a new load of the example's scene; a button press is a call
/// of the method that the button calls.
/// </summary>
public class SceneTests
{
    readonly SelectLevel select;
    readonly Main main;

    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts from its own Load.
    /// </summary>
    public SceneTests()
    {
        Scene.Load();
        select = SelectLevel.Instance;
        main = Main.Instance;
    }

    /// <summary>
    /// Console.Out is put back in finally, so a press that throws leaves later output and tests
    /// unredirected.
    /// </summary>
    static string Printed(Action press)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            press();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    string[] ModelsShown() => select.levels.Where(l => l.activeSelf).Select(l => l.name).ToArray();

    string[] Highlighted() => main.colorButtons.Where(b => b.color.Equals(Color.white)).Select(b => b.name).ToArray();

    /// <summary>
    /// This reads through activeGunScript, so each test uses it only after loading a model.
    /// </summary>
    UI2DSprite Beam => main.activeGunScript.laserSprite;

    [Fact]
    public void SwitchingWrapsAtBothEndsAndKeepsOneModelShown()
    {
        // Starting on Model1, SwitchLeft wraps to Model6, and SwitchRight from Model6 wraps back
        // to Model1.
        select.SwitchLeft();
        Assert.Equal(new[] { "Model6" }, ModelsShown());
        select.SwitchRight();
        Assert.Equal(new[] { "Model1" }, ModelsShown());
        select.SwitchRight();
        Assert.Equal(new[] { "Model2" }, ModelsShown());

        select.levels = new[] { new GameObject("Only") };
        select.levelIndex = 0;
        // Awake is sent again after the list is swapped for one model, which must then stay shown
        // both ways.
        select.gameObject.SendMessage("Awake");
        select.SwitchLeft();
        Assert.Equal(new[] { "Only" }, ModelsShown());
        select.SwitchRight();
        Assert.Equal(new[] { "Only" }, ModelsShown());
    }

    [Fact]
    public void LoadLevelStartsTheChosenModelInTheDefaultColour()
    {
        select.SwitchRight();
        // Zero is set first so the check below can show that loading sets the time scale back to
        // 1.
        Time.timeScale = 0f;
        select.LoadLevel();
        Assert.Equal(MenuState.Game, Menu.Instance.state);
        Assert.False(select.levelSelectContainer.activeSelf);
        Assert.True(select.gameContainer.activeSelf);
        // One SwitchRight puts the selector on index 1, which picks Main's second pointer.
        Assert.Same(main.levels[1], main.activeLevel);
        Assert.True(main.activeLevel.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("blue", Beam.sprite2D.name);
        Assert.Equal(new[] { "blue button" }, Highlighted());

        // The fixed loaders ignore the selector: loader i always picks levels[i]. CloseLevel
        // before each keeps one level open at a time.
        Action[] loaders = { select.LoadLevel1, select.LoadLevel2, select.LoadLevel3, select.LoadLevel4, select.LoadLevel5, select.LoadLevel6 };
        for (int i = 0; i < loaders.Length; i++)
        {
            main.CloseLevel();
            loaders[i]();
            Assert.Same(main.levels[i], main.activeLevel);
        }
    }

    [Fact]
    public void LoadLevelShowsAnInterstitialAndAFixedLoaderNone()
    {
        Assert.Contains("Interstitial ad shown: interstitial-unit", Printed(select.LoadLevel));
        main.CloseLevel();
        // The ad is reloaded after it is shown, so a second LoadLevel shows one again.
        Assert.Contains("Interstitial ad shown: interstitial-unit", Printed(select.LoadLevel));
        main.CloseLevel();
        Assert.DoesNotContain("Interstitial", Printed(select.LoadLevel1));
    }

    [Fact]
    public void ShootTogglesTheBeamAndLightsTheTorchOnlyWhileThePictureIsHidden()
    {
        select.LoadLevel1();
        string on = Printed(main.Shoot);
        Assert.True(Beam.gameObject.activeSelf);
        Assert.Same(main.onSprite, main.powerButtonSprite.sprite2D);
        // Either laser clip may play, so the pattern accepts both.
        Assert.Matches("^Sound: laser[12]$", on.Trim());
        Assert.Equal("", Printed(main.Shoot));
        Assert.False(Beam.gameObject.activeSelf);
        Assert.Same(main.offSprite, main.powerButtonSprite.sprite2D);

        // With the picture hidden, Shoot also drives the torch, unlike the first two presses.
        main.ToggleWebcam();
        Assert.Contains("setFlashMode(torch)", Printed(main.Shoot));
        Assert.True(Beam.gameObject.activeSelf);
        Assert.Contains("setFlashMode(off)", Printed(main.Shoot));
        Assert.False(Beam.gameObject.activeSelf);
    }

    [Fact]
    public void SwitchColorSetsTheSpriteAndHighlightAndSoundsOnlyWithTheBeamOn()
    {
        select.LoadLevel1();
        Action[] buttons = { main.SwitchColor1, main.SwitchColor2, main.SwitchColor3, main.SwitchColor4, main.SwitchColor5 };
        string[] colours = { "blue", "green", "red", "yellow", "white" };
        for (int i = 0; i < buttons.Length; i++)
        {
            // While the beam is off, a colour change makes no sound.
            Assert.Equal("", Printed(buttons[i]));
            Assert.Equal(colours[i], Beam.sprite2D.name);
            Assert.Equal(new[] { colours[i] + " button" }, Highlighted());
        }
        main.Shoot();
        Assert.Contains("Sound: ", Printed(main.SwitchColor3));
    }

    [Fact]
    public void ToggleWebcamStopsOrShowsThePictureAndHandsOverTheFlashlight()
    {
        UITexture picture = main.webCam.GetComponent<UITexture>();
        WebCamTexture camera = Assert.IsType<WebCamTexture>(picture.mainTexture);
        // Start gives the texture and the material the same playing camera texture.
        Assert.Same(camera, picture.material.mainTexture);
        Assert.True(camera.isPlaying);
        main.ToggleWebcam();
        Assert.False(camera.isPlaying);
        Assert.False(main.webCam.gameObject.activeSelf);
        main.ToggleWebcam();
        Assert.True(camera.isPlaying);
        Assert.True(main.webCam.gameObject.activeSelf);

        select.LoadLevel1();
        main.Shoot();
        // With the beam on, hiding the picture lights the torch and showing it again turns the
        // torch off.
        Assert.Contains("setFlashMode(torch)", Printed(main.ToggleWebcam));
        Assert.Contains("setFlashMode(off)", Printed(main.ToggleWebcam));

        // A phone with no camera still starts, and the button still hides and shows the empty picture.
        WebCamDevice[] cameras = WebCamTexture.devices;
        // devices is static, so it is restored in finally before any later test loads.
        WebCamTexture.devices = new WebCamDevice[0];
        try
        {
            Scene.Load();
            Main.Instance.ToggleWebcam();
            Assert.False(Main.Instance.webCam.gameObject.activeSelf);
            Main.Instance.ToggleWebcam();
            Assert.True(Main.Instance.webCam.gameObject.activeSelf);
        }
        finally
        {
            WebCamTexture.devices = cameras;
        }
    }

    [Fact]
    public void CloseLevelPutsOutTheBeamAndTorchAndShowsTheSelector()
    {
        // The picture is hidden first so that Shoot lights the torch, which CloseLevel must then
        // turn off.
        main.ToggleWebcam();
        select.LoadLevel();
        main.Shoot();
        main.SwitchColor3();
        Assert.Contains("setFlashMode(off)", Printed(main.CloseLevel));
        Assert.False(Beam.gameObject.activeSelf);
        Assert.Equal("blue", Beam.sprite2D.name);
        Assert.Equal(new[] { "blue button" }, Highlighted());
        Assert.Same(main.offSprite, main.powerButtonSprite.sprite2D);
        Assert.False(main.activeLevel.activeSelf);
        Assert.True(select.levelSelectContainer.activeSelf);
        Assert.False(select.gameContainer.activeSelf);
        Assert.Equal(MenuState.LevelSelect, Menu.Instance.state);
    }
}
