// Stand-in for NGUI's UILabel: a widget that shows its text. The host prints the text on `show`.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = string.Empty;
}
