/*
 * In every LateUpdate, projects the two corner transforms through the source camera into
 * normalized screen coordinates and uses them as this camera's viewport rect, scaling the
 * orthographic size by the rect height. The camera is disabled while the top-left corner's object
 * is inactive.
 */
using UnityEngine;

/// <summary>
/// Restricts this camera's rendering to the screen area between two corner transforms seen by the source camera.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
    public Camera sourceCamera;
    public Transform topLeft;
    public Transform bottomRight;
    public float fullSize = 1f;

    Camera mCam;

    void Start ()
    {
        mCam = GetComponent<Camera>();
        if (sourceCamera == null) sourceCamera = Camera.main;
    }

    void LateUpdate ()
    {
        if (topLeft != null && bottomRight != null)
        {
            if (topLeft.gameObject.activeInHierarchy)
            {
                Vector3 v0 = sourceCamera.WorldToScreenPoint(topLeft.position);
                Vector3 v1 = sourceCamera.WorldToScreenPoint(bottomRight.position);
                // Example: on an 800x600 screen with corners projected to (100,500) and (300,200),
                // the rect is x 0.125, y 0.333, width 0.25, height 0.5.
                Rect r = new Rect(v0.x / Screen.width, v1.y / Screen.height,
                    (v1.x - v0.x) / Screen.width, (v0.y - v1.y) / Screen.height);

                // The orthographic size should match the height
                float size = fullSize * r.height;

                if (r != mCam.rect) mCam.rect = r;
                if (mCam.orthographicSize != size) mCam.orthographicSize = size;
                mCam.enabled = true;
            }
            else
            {
                mCam.enabled = false;
            }
        }
    }
}
