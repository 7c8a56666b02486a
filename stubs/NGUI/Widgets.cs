// Stand-in for the NGUI widgets the scripts set: nothing is drawn, the fields hold what would show.
using UnityEngine;

public class UI2DSprite : MonoBehaviour
{
    public Sprite sprite2D;
    public Color color = Color.white;
}

public class UITexture : MonoBehaviour
{
    public Texture mainTexture;
    public Material material = new Material();
}
