/*
 * Tilts this object toward the mouse: the cursor's offset from screen center is scaled to -1..1 on
 * each axis, smoothed, multiplied by range in degrees and applied on top of the rotation captured
 * in Start.
 */
using UnityEngine;

public class TiltWindow : MonoBehaviour
{
	public Vector2 range = new Vector2(5f, 3f);
	
	Transform mTrans;
	Quaternion mStart;
	Vector2 mRot = Vector2.zero;

	void Start()
	{
		mTrans = transform;
		mStart = mTrans.localRotation;
	}
	
	void Update ()
	{
		Vector3 pos = Input.mousePosition;
		
		float halfWidth  = Screen.width  * 0.5f;
		float halfHeight = Screen.height * 0.5f;
		
		float x = Mathf.Clamp((pos.x - halfWidth)  / halfWidth,  -1f, 1f);
		float y = Mathf.Clamp((pos.y - halfHeight) / halfHeight, -1f, 1f);
		// Moves about 5 × deltaTime of the remaining distance per frame, for example roughly 8% at
		// 60 fps.
		mRot = Vector2.Lerp(mRot, new Vector2(x, y), Time.deltaTime * 5f);
		
		mTrans.localRotation = mStart * Quaternion.Euler(-mRot.y * range.y, mRot.x * range.x, 0f);
    }
}
