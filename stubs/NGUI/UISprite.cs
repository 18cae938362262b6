// Stand-in for NGUI's UISprite: a widget that shows one sprite of its atlas, filled by fillAmount
// (0 to 1). The host prints the sprite's name and fill on `show`.
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public UIAtlas atlas;
	public string spriteName = string.Empty;
	public float fillAmount = 1f;
}
