// Stand-in for the 2D Toolkit camera, which cannot be had here: it keeps the resolution override
// that the scripts set; nothing is drawn.
using UnityEngine;

public class tk2dCamera : MonoBehaviour
{
	public tk2dCameraResolutionOverride CurrentResolutionOverride { get; } = new tk2dCameraResolutionOverride();
}

public class tk2dCameraResolutionOverride
{
	public enum AutoScaleMode { StretchToFit }

	public AutoScaleMode autoScaleMode;
}
