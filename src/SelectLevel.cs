/*
 * Lets the player browse level models, wrapping at both ends, and starts the chosen level through
 * Main. Awake shows the first model and records the last index; SwitchLeft and SwitchRight keep
 * exactly one model active. The index chosen here is passed unchanged to Main.LoadLevel, so this
 * levels array and Main's must be in the same order. Showing or closing the selector also sets
 * Menu's state and swaps the select and game containers.
 */
using UnityEngine;

public class SelectLevel : MonoBehaviour {

    public static SelectLevel Instance;

    public GameObject mainMenuContainer;
    public GameObject levelSelectContainer;
    public GameObject gameContainer;

    public GameObject[] levels;
    public int levelIndex;
    public int maxLevelIndex;
    public int prevLevelIndex;

    void Awake()
    {
        Instance = this;
        // levels needs at least one entry, or levels[0] fails on the next line.
        maxLevelIndex = levels.Length - 1;
        levels[0].SetActive(true);
    }

    void Start()
    {
        ShowLevelSelect();
    }

	void Update () {
	
	}

    /// <summary>
    /// Wraps from 0 to the last index. The previous model is hidden before the new one is shown, so
    /// a single model stays shown.
    /// </summary>
    public void SwitchLeft()
    {
        prevLevelIndex = levelIndex;
        if (levelIndex == 0)
        {
            levelIndex = maxLevelIndex;
        }
        else
        {
            levelIndex--;
        }

        levels[prevLevelIndex].SetActive(false);
        levels[levelIndex].SetActive(true);
    }

    public void SwitchRight()
    {
        prevLevelIndex = levelIndex;
        levels[levelIndex].SetActive(false);
        // Wraps from maxLevelIndex to 0, so with four models index 3 becomes 0; the old model is
        // hidden before the index changes.
        if(levelIndex == maxLevelIndex)
        {
            levelIndex = 0;
        }
        else
        {
            levelIndex++;
        }

        levels[levelIndex].SetActive(true);
    }

    public void ShowLevelSelect()
    {
        // Setting the menu state keeps Menu in step with which container is visible.
        Menu.Instance.state = MenuState.LevelSelect;
        levelSelectContainer.SetActive(true);
        gameContainer.SetActive(false);
    }

    public void CloseLevelSelect()
    {
        Menu.Instance.state = MenuState.Game;
        levelSelectContainer.SetActive(false);
        gameContainer.SetActive(true);
    }


    public void LoadLevel()
    {
        CloseLevelSelect();
        Main.Instance.LoadLevel(levelIndex);
        // The Unity object test is false when AdMob is missing or destroyed, so the level starts
        // without an interstitial in that case.
        if(AdMob.Instance)
        {
            AdMob.Instance.ShowInterstitialOnStart();
        }
        
    }

    /// <summary>
    /// LoadLevel1 to LoadLevel6 load fixed indices 0 to 5 and skip the interstitial that LoadLevel
    /// shows.
    /// </summary>
    public void LoadLevel1()
    {
        CloseLevelSelect();
        Main.Instance.LoadLevel(0);
    }

    public void LoadLevel2()
    {
        CloseLevelSelect();
        Main.Instance.LoadLevel(1);
    }

    public void LoadLevel3()
    {
        CloseLevelSelect();
        Main.Instance.LoadLevel(2);
    }

    public void LoadLevel4()
    {
        CloseLevelSelect();
        Main.Instance.LoadLevel(3);
    }

    public void LoadLevel5()
    {
        CloseLevelSelect();
        Main.Instance.LoadLevel(4);
    }

    public void LoadLevel6()
    {
        CloseLevelSelect();
        Main.Instance.LoadLevel(5);
    }
}
