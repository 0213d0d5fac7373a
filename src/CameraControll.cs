/*
 * Moves and zooms an orthographic camera from touch input, in Update each frame. Touches that
 * start over a UI element are ignored; two fingers pinch-zoom and one moving finger drags the
 * view.
 */
using UnityEngine;

public class CameraControll : MonoBehaviour
{
    public Camera camera;
    public float minOrot;
    public float maxOrto;
    public float speed;
    public float orthoZoomSpeed = 0.5f;


    void Update()
    {
        // Only the first touch's finger is checked, so a pinch that begins on the UI is ignored
        // entirely.
        if (Input.touchCount >= 1 &&
            UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.touches[0].fingerId))
        {
            return;
        }

        if (Input.touchCount == 2)
        {
            Touch firstTouch = Input.GetTouch(0);
            Touch secondTouch = Input.GetTouch(1);

            // Subtracting this frame's movement gives each finger's position in the previous
            // frame.
            Vector2 firstTouchPrevPos = firstTouch.position - firstTouch.deltaPosition;
            Vector2 secondTouchPrevPos = secondTouch.position - secondTouch.deltaPosition;

            float prevTouchDeltaMag = (firstTouchPrevPos - secondTouchPrevPos).magnitude;
            float touchDeltaMag = (firstTouch.position - secondTouch.position).magnitude;

            // Fingers moving closer give a positive value and zoom out. For example, 200 to 180
            // pixels gives 20, and 20 × 0.5 grows the size by 10 before clamping.
            float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

            camera.orthographicSize += deltaMagnitudeDiff * orthoZoomSpeed;

            camera.orthographicSize = Mathf.Clamp(camera.orthographicSize, minOrot, maxOrto);
        }
        if (Input.touchCount == 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                var delta = Input.GetTouch(0).deltaPosition;
                // The camera moves opposite to the finger along its local x and z axes.
                transform.Translate(-delta.x * speed * Time.deltaTime, 0f, -delta.y * speed * Time.deltaTime);   
            }
        }
    }
}
