using UnityEngine;

/// <summary>
/// Lights the phone's flashlight through Android's camera: opened and set to "torch" by TorchOn,
/// set to "off" and released by TorchOff.
/// </summary>
public class CameraTorch : MonoBehaviour {

    public static CameraTorch Instance;

    AndroidJavaObject camera;

    void Awake()
    {
        Instance = this;
    }

    public void TorchOn()
    {
        camera = new AndroidJavaClass("android.hardware.Camera").CallStatic<AndroidJavaObject>("open");
        SetFlashMode("torch");
        camera.Call("startPreview");
    }

    public void TorchOff()
    {
        SetFlashMode("off");
        camera.Call("stopPreview");
        camera.Call("release");
        camera = null;
    }

    void SetFlashMode(string mode)
    {
        AndroidJavaObject parameters = camera.Call<AndroidJavaObject>("getParameters");
        parameters.Call("setFlashMode", mode);
        camera.Call("setParameters", parameters);
    }
}
