/*
 * Keeps this object orbiting the RCC camera's playerCar each late update, steered by the control
 * vector. A control.x of exactly 1 or -1 changes the yaw by 4 degrees a frame. A control.z of
 * exactly 1 or -1 changes distance by 0.5 a frame; other values, such as 0.5, do nothing. Distance
 * stays between 3 and maxdistance. Enabling the component shows both panel objects, and disabling
 * it hides them.
 */
using UnityEngine;

public class RCCCameraOrbit : MonoBehaviour {
    public float mouse_sens = 1;
    public float mouse_sens2 = 1;
    public float zoomSpeed = .5f;
    [SerializeField] private RCC_Camera rccCamera;
    public Transform target;
    public Camera cam_holder;
    public float x_axis;
    public float y_axis;
    public float z_axis;


    public float _rotY = 0;
    public float _rotX = 0;
    public Vector3 control;
    public GameObject panels;
    public GameObject panels2;

    public Transform m_Cam;
    public Vector3 centr;

    /// <summary>
    /// Sets only m_Cam's world rotation to centr; _rotX, _rotY and distance are left alone, so the
    /// next late update keeps the same orbit.
    /// </summary>
    public void Camcentr() {
        m_Cam.eulerAngles = centr;

    }

    void OnEnable() {
        panels.gameObject.active = true;
        panels2.gameObject.active = true;
    }

    void OnDisable() {
        panels.gameObject.active = false;
        panels2.gameObject.active = false;
    }

    void LookAtTarget() {
        if (control.x == 1) {
            _rotX = _rotX + 4.0f;
        }

        if (control.x == -1) {
            _rotX = _rotX - 4.0f;
        }
        if (control.z == 1) {
            distance = distance + 0.5f;
        }

        if (control.z == -1) {
            distance = distance - 0.5f;

        }
        // The upper clamp runs before the lower one, so if maxdistance is below 3 the distance
        // ends up at 3.
        if (distance >= maxdistance) {
            distance = maxdistance;
        }
        if (distance <= 3f) {
            distance = 3;
        }
        // The yaw comes from _rotX, and the pitch from _rotY followed by a fixed 15-degree tilt.
        Quaternion rotation = Quaternion.Euler(_rotY, 0, 0);
        rotation *= Quaternion.Euler(15f, _rotX, 0);
        transform.rotation = rotation;
        // Backing off along the new forward keeps the car on the view axis; with distance 3 the
        // object sits 3 units behind the car along that line.
        transform.position = transform.forward * -distance + rccCamera.playerCar.position;
    }

    public float distance = 3.0f;
    public float maxdistance = 20.0f;
    public float timer;
    void LateUpdate() {
        LookAtTarget();
    }
}
