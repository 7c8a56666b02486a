using UnityEngine;

/// <summary>
/// Plays sound effects once through the AudioSource on this object.
/// </summary>
public class SoundPlayer : MonoBehaviour {

    public static SoundPlayer Instance;

    AudioSource audioSource;

    void Awake()
    {
        Instance = this;
        audioSource = GetComponent<AudioSource>();
    }

    public void PlaySound(AudioClip clip)
    {
        audioSource.PlayOneShot(clip);
    }
}
