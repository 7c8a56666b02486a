/*
 * Builds a fixed scene, sends Awake and then Start to its active objects, and prints one line that
 * describes the screen. Each later line of standard input names a button: the text is trimmed and
 * looked up as a public, parameterless method declared on SelectLevel.Instance or Main.Instance.
 * The method is run and the screen line is printed again. Those Instance fields are set by the
 * components' own Awake, so Describe and the button lookup work only after Load has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the engine's part: builds the scene's objects, runs Awake and Start, then presses the button
/// that each line of standard input names and prints what the screen shows.
/// </summary>
public static class Scene
{
    /// <summary>
    /// Holds the objects that Load sends messages to, and it is cleared on each Load so a reload
    /// does not message old objects. Containers and models created with new GameObject are not in
    /// it, so they get no Awake or Start.
    /// </summary>
    static readonly List<GameObject> objects = new List<GameObject>();

    /// <summary>
    /// Adds the component before any message is sent, so the caller can set its fields first. An
    /// object added inactive keeps its component but is skipped by Load's Awake and Start.
    /// </summary>
    static T Add<T>(string name, bool active = true) where T : Component, new()
    {
        GameObject go = new GameObject(name);
        go.SetActive(active);
        objects.Add(go);
        return go.AddComponent<T>();
    }

    /// <summary>
    /// Creates the objects with the fields that the scene sets, then sends Awake and Start to the
    /// active ones, as a scene load does.
    /// </summary>
    public static void Load()
    {
        objects.Clear();
        Add<Menu>("Menu");
        // The AudioSource is added before Awake is sent, so SoundPlayer's GetComponent in Awake
        // finds it.
        Add<SoundPlayer>("SoundPlayer").gameObject.AddComponent<AudioSource>();
        Add<CameraTorch>("CameraTorch");
        // The unit id must be set before Start creates the ad with it; with a null id the client
        // never counts as loaded.
        Add<AdMob>("AdMob").interstitialAdUnitId = "interstitial-unit";

        SelectLevel select = Add<SelectLevel>("SelectLevel");
        select.mainMenuContainer = new GameObject("MainMenu");
        select.levelSelectContainer = new GameObject("LevelSelect");
        select.gameContainer = new GameObject("Game");
        select.levels = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            select.levels[i] = new GameObject("Model" + (i + 1));
            // Only Model1 starts shown; Describe lists every shown model.
            select.levels[i].SetActive(i == 0);
        }

        Main main = Add<Main>("Main");
        Sprite[] colours = new[] { "blue", "green", "red", "yellow", "white" }.Select(c => new Sprite { name = c }).ToArray();
        main.levels = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            // Pointers and beams are inactive, so Load sends them neither Awake nor Start.
            Weapon weapon = Add<Weapon>("Pointer" + (i + 1), false);
            weapon.laserSprite = Add<UI2DSprite>("Beam" + (i + 1), false);
            weapon.blueSprite = colours[0];
            weapon.greenSprite = colours[1];
            weapon.redSprite = colours[2];
            weapon.yellowSprite = colours[3];
            weapon.whiteSprite = colours[4];
            main.levels[i] = weapon.gameObject;
        }
        // Buttons are made in colour order, so colorButtons[i] pairs with colours[i], named like
        // "red button". A UI2DSprite's colour starts as white, which Describe reads as
        // highlighted.
        main.colorButtons = colours.Select(c => Add<UI2DSprite>(c.name + " button")).ToArray();
        main.powerButtonSprite = Add<UI2DSprite>("Power button");
        main.onSprite = new Sprite { name = "on" };
        main.offSprite = new Sprite { name = "off" };
        main.powerButtonSprite.sprite2D = main.offSprite;
        main.levelSound = new[] { new AudioClip { name = "laser1" }, new AudioClip { name = "laser2" } };
        main.defaultColor = LaserColors.Item1;
        main.webCam = Add<WebCamHandler>("Camera");
        // Describe reads this component's mainTexture as a WebCamTexture to report playing or
        // stopped.
        main.webCam.gameObject.AddComponent<UITexture>();

        // Every active object gets Awake before any gets Start, so a Start can rely on each
        // Instance that another object's Awake sets.
        foreach (string message in new[] { "Awake", "Start" })
        {
            foreach (GameObject go in objects.Where(o => o.activeSelf))
            {
                go.SendMessage(message);
            }
        }
    }

    /// <summary>
    /// One line of what the screen shows.
    /// </summary>
    public static string Describe()
    {
        SelectLevel select = SelectLevel.Instance;
        Main main = Main.Instance;
        // The implicit bool test treats a null activeGunScript, as before any level loads, as
        // false, so the beam then reads off.
        UI2DSprite beam = main.activeGunScript ? main.activeGunScript.laserSprite : null;
        UITexture picture = main.webCam.GetComponent<UITexture>();
        return "menu " + Menu.Instance.state
            + " | selector " + (select.levelSelectContainer.activeSelf ? string.Join(",", select.levels.Where(l => l.activeSelf).Select(l => l.name)) : "hidden")
            + " | level " + (main.activeLevel && main.activeLevel.activeSelf ? main.activeLevel.name : "none")
            + " | beam " + (beam && beam.gameObject.activeSelf ? "on " + beam.sprite2D.name : "off")
            + " | power " + main.powerButtonSprite.sprite2D.name
            + " | colour " + string.Join(",", main.colorButtons.Where(b => b.color.Equals(Color.white)).Select(b => b.name))
            + " | camera " + (main.webCam.gameObject.activeSelf ? "shown" : "hidden")
            + (((WebCamTexture)picture.mainTexture).isPlaying ? ", playing" : ", stopped");
    }
}

public static class Program
{
    static void Main()
    {
        Scene.Load();
        Console.WriteLine(Scene.Describe());
        string line;
        // ReadLine returns null at the end of input, which ends the program.
        while ((line = Console.ReadLine()) != null)
        {
            // A button calls a public method with no parameters on SelectLevel or Main, as NGUI's does.
            string name = line.Trim();
            // SelectLevel is searched first, so its method wins if both declare the name.
            // DeclaredOnly keeps inherited methods from counting as buttons, and Type.EmptyTypes
            // admits only parameterless ones. global:: is needed because Program's own Main method
            // hides the type's name.
            var button = new MonoBehaviour[] { SelectLevel.Instance, global::Main.Instance }
                .Select(script => (script, method: script.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null)))
                .FirstOrDefault(b => b.method != null);
            // When neither script has the method, FirstOrDefault yields a default tuple whose
            // method is null.
            if (button.method == null)
            {
                Console.WriteLine("No button calls " + name);
                continue;
            }
            Console.WriteLine("> " + name);
            // An exception in the button's method comes out of Invoke wrapped in a
            // TargetInvocationException, which nothing catches, so it ends the loop.
            button.method.Invoke(button.script, null);
            Console.WriteLine(Scene.Describe());
        }
    }
}
