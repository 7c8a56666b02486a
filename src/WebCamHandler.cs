using UnityEngine;

/// <summary>
/// Feeds the first camera device into the attached UITexture.
/// </summary>
public class WebCamHandler : MonoBehaviour {

    public static WebCamHandler Instance;

    WebCamTexture webcam;
    Texture2D texture;
    WebCamDevice[] devices;
    string deviceName;
    WebCamTexture wct;
    string resultString;

    bool update;

    public int requestWidth = 320;
    public int requestHeight = 240;

    Color32[] data;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        // Authorization is checked right after the request, so a prompt answered later leaves wct
        // null and Play/Stop would throw.
        Application.RequestUserAuthorization(UserAuthorization.WebCam | UserAuthorization.Microphone);
        if (Application.HasUserAuthorization(UserAuthorization.WebCam | UserAuthorization.Microphone))
        {
            devices = WebCamTexture.devices;
            // Throws when the device reports no cameras.
            deviceName = devices[0].name;

            wct = new
                WebCamTexture(deviceName, requestWidth, requestHeight, 24);
            GetComponent<UITexture>().mainTexture = wct;
            GetComponent<UITexture>().material.mainTexture = wct;
            wct.Play();

            resultString = "no problems";
        }
        else
            resultString = "no permission!";
    }

    /// <summary>
    /// Guarded so a repeated call does not restart a playing texture.
    /// </summary>
    public void PlayWebCam()
    {
        if (wct.isPlaying == false)
        {
            wct.Play();
        }
    }

    public void StopWebCam()
    {
        if (wct.isPlaying == true)
        {
            wct.Stop();
        }
    }
}
