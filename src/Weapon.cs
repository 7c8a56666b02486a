/*
 * Displays a laser sprite in one of five colors and turns it on or off. Main calls these methods
 * on the Weapon found on the loaded level.
 */
using UnityEngine;

public class Weapon : MonoBehaviour {

    public bool isPressed;
    public Sprite blueSprite;
    public Sprite greenSprite;
    public Sprite redSprite;
    public Sprite yellowSprite;
    public Sprite whiteSprite;
    public GameObject blueEffect;
    public GameObject greenEffect;
    public GameObject redEffect;

    Main main;

    public UI2DSprite laserSprite;


    void Awake()
    {
        main = Main.Instance;
    }

    void Start()
    {
    }

    void Update () {
    }

    /// <summary>
    /// Each SetColor method only swaps the sprite and leaves visibility alone; SetColor1 to
    /// SetColor5 match Main's color buttons 0 to 4.
    /// </summary>
    public void SetColor1()
    {
        laserSprite.sprite2D = blueSprite;
    }

    public void SetColor2()
    {
        laserSprite.sprite2D = greenSprite;
    }

    public void SetColor3()
    {
        laserSprite.sprite2D = redSprite;
    }

    public void SetColor4()
    {
        laserSprite.sprite2D = yellowSprite;
    }

    public void SetColor5()
    {
        laserSprite.sprite2D = whiteSprite;
    }


    /// <summary>
    /// Turns the whole laser sprite object on or off, which Main uses as its laser power switch.
    /// </summary>
    public void LaserActive(bool flag)
    {
        laserSprite.gameObject.SetActive(flag);
    }

}
