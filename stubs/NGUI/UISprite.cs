// Stand-in for NGUI's UISprite: a widget that shows one sprite of its atlas, filled by fillAmount,
// which is kept between 0 and 1. The host prints the sprite's name and fill on `show`.
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public UIAtlas atlas;
	public string spriteName = string.Empty;
	float fill = 1f;

	public float fillAmount { get { return fill; } set { fill = Mathf.Clamp(value, 0f, 1f); } }
}
