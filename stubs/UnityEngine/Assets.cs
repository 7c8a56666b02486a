// Stand-in for the Unity engine's assets and plain values: sprites, sounds, textures, colours. Nothing
// is drawn or heard; an AudioSource prints the clip it plays.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            Debug.Log("Sound: " + clip.name);
        }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color gray => new Color(0.5f, 0.5f, 0.5f);
        public static Color white => new Color(1f, 1f, 1f);
    }

    public struct Color32
    {
    }
}
