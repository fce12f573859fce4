using UnityEngine;

/// <summary>
/// Attaching this script to a camera will make it possible to safely resize it using a rectangle of the screen.
/// Example: making a picture-in-picture effect, where a mini-US is rendered to a corner of the screen.
/// </summary>

[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
[ExecuteInEditMode]
public class UIViewport : MonoBehaviour
{
	/// <summary>
	/// Camera that will be used to determine the world coordinates covered by the rectangle above.
	/// </summary>

	public Camera sourceCamera;

	/// <summary>
	/// Top-left and bottom-right corners of the camera's viewport rectangle.
	/// </summary>

	public Transform topLeft, bottomRight;

	/// <summary>
	/// Alternative to specifying the top-left and bottom-right transforms manually is to specify a full-size multiplier.
	/// </summary>

	public float fullSize = 1f;

	Camera mCam;

	void Start ()
	{
		mCam = GetComponent<Camera>();
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	/// <summary>
	/// Update the camera's rectangle on LateUpdate, after all other changes have been done.
	/// </summary>

	void LateUpdate ()
	{
		// Without both corners the camera is left as it is.
		if (topLeft != null && bottomRight != null)
		{
			// Deactivating the top-left object's hierarchy switches this camera off.
			if (topLeft.gameObject.activeInHierarchy)
			{
				Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
				Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

				// Screen points are normalised into a viewport rect whose origin is bottom-left,
				// so y comes from the bottom-right corner. Example: 1000x500 screen, tl (100,400),
				// br (300,100) gives x 0.1, y 0.2, w 0.2, h 0.6.
				Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height,
					(br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);

				// Calculate the orthographic camera's new size
				float orthoSize = fullSize * rect.height;

				// Update the camera's rectangle and size, but only if it actually changed
				if (rect != mCam.rect) mCam.rect = rect;
				// With fullSize 1 and the example above, the orthographic size becomes 0.6.
				if (mCam.orthographicSize != orthoSize) mCam.orthographicSize = orthoSize;

				// Enable the camera
				mCam.enabled = true;
			}
			else
			{
				// Disable the camera
				mCam.enabled = false;
			}
		}
	}
}
