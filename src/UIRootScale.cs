/*
 * Each frame, in edit mode as well as in play, forces the UIRoot on the same object to fixed-size
 * scaling. It picks manualHeight so that the whole manualWidth × manualHeight area fits on screen.
 * The ratio property gives screen pixels per UI unit.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UIRootScale : MonoBehaviour {
	
	private UIRoot uiRoot_;
	
	public int manualWidth = 1024;
	public int manualHeight = 768;
	public float ratio
	{
		get {
			if( uiRoot_ )
				return (float)Screen.height / (float)uiRoot_.manualHeight;
			return 1.0f;
		}
	}

	void Awake()
	{
		uiRoot_ = GetComponent<UIRoot>();
	}
	
	void Update()
	{
		if( !uiRoot_ ) return;
		// Keeps the aspect calculation free of zero or negative sizes.
		if( manualWidth <= 0 || manualHeight <= 0 ) return;
		
		int height = manualHeight;
		// Compares the screen's aspect with the target's. For example, with a 1024×768 target and
		// a 600×800 screen, d is 819200/460800 ≈ 1.78, so the height becomes 1365. On wider
		// screens d ≤ 1 and the height stays at 768.
		float d = (float)(Screen.height * manualWidth)/(float)(Screen.width * manualHeight);
		if( d > 1.0f )
			height = (int)((float)height * d);
		
		if( uiRoot_.scalingStyle != UIRoot.Scaling.FixedSize ) uiRoot_.scalingStyle = UIRoot.Scaling.FixedSize;
		if( uiRoot_.manualHeight != height ) uiRoot_.manualHeight = height;
		// Clears the minimum and maximum limits so they cannot override the computed height.
		if( uiRoot_.minimumHeight > 1 ) uiRoot_.minimumHeight = 1;
		if( uiRoot_.maximumHeight < int.MaxValue ) uiRoot_.maximumHeight = int.MaxValue;
	}
}
