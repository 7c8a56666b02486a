using System.Collections;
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

    /// <summary>
    /// Waits for the answer to the permission prompt; without permission or a camera, wct stays null.
    /// </summary>
    IEnumerator Start()
    {
        yield return Application.RequestUserAuthorization(UserAuthorization.WebCam | UserAuthorization.Microphone);
        if (Application.HasUserAuthorization(UserAuthorization.WebCam | UserAuthorization.Microphone))
        {
            devices = WebCamTexture.devices;
            if (devices.Length == 0)
            {
                resultString = "no camera!";
                yield break;
            }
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
    /// Guarded so a repeated call does not restart a playing texture, and does nothing without wct.
    /// </summary>
    public void PlayWebCam()
    {
        if (wct != null && wct.isPlaying == false)
        {
            wct.Play();
        }
    }

    public void StopWebCam()
    {
        if (wct != null && wct.isPlaying == true)
        {
            wct.Stop();
        }
    }
}
