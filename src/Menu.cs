using UnityEngine;

/// <summary>
/// Holds which screen is shown; SelectLevel sets it when screens switch.
/// </summary>
public class Menu : MonoBehaviour {

    public static Menu Instance;

    public MenuState state;

    void Awake()
    {
        Instance = this;
    }
}
