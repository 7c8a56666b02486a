/*
 * Drives one level's laser screen: it switches the laser on and off, changes its color and loads
 * or closes levels. Main, the active Weapon, the torch and the webcam share four flags,
 * laserActive, torchActive, cameraActive and the loaded level, and each handler keeps them
 * consistent, so the torch is lit only while the laser is on and the webcam is off. LoadLevel must
 * run before Shoot or SwitchColor because it sets activeGunScript from the level object.
 * CloseLevel undoes the level state and hands control back to SelectLevel.
 */
using UnityEngine;
using System;

    public class Main : MonoBehaviour {

    /// <summary>
    /// Set in Awake so other scripts can reach this object through Main.Instance.
    /// </summary>
    public static Main Instance;

    public GameObject[] levels;
    public GameObject activeLevel;
    public int levelIndex;

    public Weapon activeGunScript;

   
    public AudioClip[] levelSound;

    public AudioClip reloadSound;
    public AudioClip changeColorSound;
 

    public GameObject currentEffect;

    public UI2DSprite[] colorButtons;
    public UI2DSprite powerButtonSprite;
    public Sprite onSprite;
    public Sprite offSprite;
    public LaserColors defaultColor;

    public WebCamHandler webCam;

    /// <summary>
    /// Taken from CameraTorch.Instance in Start, so torch calls only work after Start has run.
    /// </summary>
    CameraTorch torchScript;
    bool torchActive = false;
    bool cameraActive = false;

    public bool laserActive = false;

    void Awake()
    {
        Instance = this;
        
    }

    void Start()
    {
        this.torchScript = CameraTorch.Instance;
        // The webcam object's active state at start seeds cameraActive, which later decides
        // whether the torch may be used.
        this.cameraActive = webCam.gameObject.activeSelf;
    }

    void Update() {

    }
   
    public void Shoot()
    {

        if (!laserActive)
        {
            // levelSound needs at least one clip; Random.Range with int bounds excludes the upper
            // bound, so with three clips the index is 0, 1 or 2.
            SoundPlayer.Instance.PlaySound(levelSound[UnityEngine.Random.Range(0, levelSound.Length)]);

            activeGunScript.LaserActive(true);
            laserActive = true;

            powerButtonSprite.sprite2D = onSprite;

            // The torch stays off while the webcam is live, because ToggleWebcam turns it off when
            // the camera starts.
            if (torchActive == false && cameraActive == false)
            {
                torchScript.TorchOn();
                torchActive = true;
            }
        }

        else if (laserActive == true)
        {
            activeGunScript.LaserActive(false);
            laserActive = false;


            powerButtonSprite.sprite2D = offSprite;

            // The torch is switched off only if this class switched it on, and never while the
            // webcam is running.
            if (torchActive == true && cameraActive == false)
            {
                torchScript.TorchOff();
                torchActive = false;
            }
        }
    }

    public void ToggleWebcam()
    {

        // Starting the camera turns the torch off first; stopping it relights the torch only when
        // the laser is still on.
        if (cameraActive == false)
        {
            if (torchActive == true)
            {
                torchScript.TorchOff();
                torchActive = false;
            }

            webCam.gameObject.SetActive(true);
            webCam.PlayWebCam();

            cameraActive = true;

        
        }

        else if (cameraActive == true)
        {
            cameraActive = false;
            webCam.StopWebCam();

            webCam.gameObject.SetActive(false);

            // This restores the torch that Shoot would have lit if the camera had been off when
            // the laser started.
            if (laserActive == true)
            {
                torchScript.TorchOn();
                torchActive = true;
            }
        }
    }

    /// <summary>
    /// Each SwitchColorN sets the weapon color, plays a random clip only while the laser is on, and
    /// highlights button N-1, so SwitchColor3 highlights colorButtons[2].
    /// </summary>
    public void SwitchColor1()
    {
        activeGunScript.SetColor1();
        if(laserActive == true)
        {
            SoundPlayer.Instance.PlaySound(levelSound[UnityEngine.Random.Range(0, levelSound.Length)]);
        }
        ResetColorButtons(0);
    }

    public void SwitchColor2()
    {
        activeGunScript.SetColor2();
        if (laserActive == true)
        {
            SoundPlayer.Instance.PlaySound(levelSound[UnityEngine.Random.Range(0, levelSound.Length)]);
        }
            ResetColorButtons(1);
    }

    public void SwitchColor3()
    {
        activeGunScript.SetColor3();
        if (laserActive == true)
        {
            SoundPlayer.Instance.PlaySound(levelSound[UnityEngine.Random.Range(0, levelSound.Length)]);
        }
        ResetColorButtons(2);
    }

    public void SwitchColor4()
    {
        activeGunScript.SetColor4();
        if (laserActive == true)
        {
            SoundPlayer.Instance.PlaySound(levelSound[UnityEngine.Random.Range(0, levelSound.Length)]);
        }
        ResetColorButtons(3);
    }

    public void SwitchColor5()
    {
        activeGunScript.SetColor5();
        if (laserActive == true)
        {
            SoundPlayer.Instance.PlaySound(levelSound[UnityEngine.Random.Range(0, levelSound.Length)]);
        }
        ResetColorButtons(4);
    }

    /// <summary>
    /// levelIndex must be a valid index into levels; the previous level is not hidden here, because
    /// CloseLevel does that.
    /// </summary>
    public void LoadLevel(int levelIndex)
    {
        this.levelIndex = levelIndex;
        // Resets the time scale to normal speed, so a level loaded after a pause runs normally.
        Time.timeScale = 1f;
        activeLevel = levels[levelIndex];
        activeLevel.SetActive(true);
        // The Weapon must sit on the level object itself; a component on a child is not found by
        // GetComponent.
        activeGunScript = activeLevel.GetComponent<Weapon>();

        // Resets the new weapon to defaultColor and highlights the matching button.
        SetDefaultColor();

    }

    /// <summary>
    /// Turns the torch and laser off and resets color before leaving, so the next level starts with
    /// the laser off and the power button showing offSprite.
    /// </summary>
    public void CloseLevel()
    {
        if(torchActive == true)
        {
            torchScript.TorchOff();
            torchActive = false;
        }

        SetDefaultColor();
        activeGunScript.LaserActive(false);
        laserActive = false;
        powerButtonSprite.sprite2D = offSprite;
        // ShowLevelSelect sets the menu state to LevelSelect and swaps the containers before this
        // level is hidden.
        SelectLevel.Instance.ShowLevelSelect();
        activeLevel.SetActive(false);
    }

    
    /// <summary>
    /// Grays every color button and then whitens only the chosen one; index must be within
    /// colorButtons.
    /// </summary>
    void ResetColorButtons(int index)
    {
        foreach(UI2DSprite button in colorButtons)
        {
            button.color = Color.gray;
        }            
        colorButtons[index].color = Color.white;
    }

    void SetDefaultColor()
    {
        switch (defaultColor)
        {
            case LaserColors.Item1:
                activeGunScript.SetColor1();
                break;
            case LaserColors.Item2:
                activeGunScript.SetColor2();
                break;
            case LaserColors.Item3:
                activeGunScript.SetColor3();
                break;
            case LaserColors.Item4:
                activeGunScript.SetColor4();
                break;
            case LaserColors.Item5:
                activeGunScript.SetColor5();
                break;
        }

        // The enum's position doubles as the button index: Item1 is 0 and Item5 is 4, matching the
        // SwitchColor handlers.
        ResetColorButtons((int)defaultColor);
    }
}
