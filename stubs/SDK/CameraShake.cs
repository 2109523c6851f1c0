// Replacement of the outside CameraShake script: while shake is above 0 it moves the camera around its
// place and counts down, then puts it back and disables itself.
using UnityEngine;

public class CameraShake : MonoBehaviour
{
	public float shake;

	public float shakeAmount = 0.7f;

	public float decreaseFactor = 1f;

	readonly System.Random mRandom = new System.Random();

	Vector3 mOriginalPos;

	void OnEnable()
	{
		mOriginalPos = transform.localPosition;
	}

	void Update()
	{
		if(shake > 0)
		{
			transform.localPosition = mOriginalPos + new Vector3((float)mRandom.NextDouble() * 2 - 1, (float)mRandom.NextDouble() * 2 - 1) * shakeAmount;
			shake -= Time.deltaTime * decreaseFactor;
		}
		else
		{
			shake = 0f;
			transform.localPosition = mOriginalPos;
			enabled = false;
		}
	}
}
