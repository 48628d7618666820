using UnityEngine;

/// <summary>
/// Scenes are laid out for an 800x480 screen; x positions and scales follow the ratio of the real aspect to it.
/// </summary>
public static class UIResolutionSet {
	
	const float DesignAspect = 800f / 480f;
	
	public static float newPosX(float x)
	{
		return x * Camera.main.aspect / DesignAspect;
	}
	
	public static float newScaleValue(float scale)
	{
		return scale * Camera.main.aspect / DesignAspect;
	}
}
