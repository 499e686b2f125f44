/*
 * Every frame, sizes the orthographic view from screen height and eases the camera a tenth of the
 * way toward the followed transform.
 */
using UnityEngine;
public class CameraMovement : MonoBehaviour {
    public Transform follow;
    private Camera cam;
    void Start() {
        cam = GetComponent<Camera>();
    }
    void Update() {
        // At 100 pixels per unit, a screen 1080 pixels high gives a size of 5.4, which is half the
        // view height in units.
        cam.orthographicSize = Screen.height / 100f / 2f;
        if (follow) {
            transform.position = Vector3.Lerp(transform.position, follow.position + new Vector3(0f, 0.08f, - 10f), 0.1f);
        }
    }
}
