/*
 * All enums in one place
 */

/// <summary>
/// Player prefs storage name container
/// </summary>
public enum PlayerPrefsCollection
{
    LevelList,
    LastCompletedLevel,
    SoundVolume,
    RateUs,
}

/// <summary>
/// Laser colors list
/// </summary>
public enum LaserColors
{
    Item1,
    Item2,
    Item3,
    Item4,
    Item5,
}

/// <summary>
/// Switch type enum.
/// </summary>
public enum SwitchType
{
    OneSide,
    BothSides
}

public enum ActivityStatusCollection
{
    Idle,
    Move,
    Push,
}

public enum LeaderboardType
{
    Numeric,
    Timer,
}

public enum MusicPlayerMode
{
    RandomPlay,
    NormalPlay,
}

/// <summary>
/// Set by SelectLevel to LevelSelect or Game when screens switch.
/// </summary>
public enum MenuState
{
    None,
    Game,
    MainMenu,
    PauseGame,
    WinMenu,
    LooseMenu,
    LevelSelect,
}

public enum MenuType
{
    MainMenu,
    GameMenu
}
