/*
 * Loops a rotation tween by interpolating the from and to Euler angle vectors rather than
 * orientations, so endpoints that describe the same orientation, such as 0 and 360, stay distinct.
 */
using UnityEngine;

/// <summary>
/// Tween the object's rotation.
/// </summary>
[AddComponentMenu("NGUI/Tween/360Rotation")]
public class MyTweenRotation : TweenRotation
{
	void Awake()
	{
		// Takes the first UITweener on the object, which is this one only when no other tweener
		// comes before it.
		UITweener t = GetComponent<UITweener>();
		t.style = UITweener.Style.Loop;
	}

	/// <summary>
	/// Tween's current value.
	/// </summary>
	protected override void OnUpdate (float factor, bool isFinished)
	{
		// Quaternion.Euler rebuilds the rotation from the interpolated angles every frame.
		cachedTransform.localRotation = Quaternion.Euler(Vector3.Lerp(from, to, factor));
	}
}
