/*
 * Each late update, turns nameCanvas toward the main camera, then flips it 180 degrees about its
 * own Y axis.
 */
using UnityEngine;

public class NickPlayer : MonoBehaviour {
    public GameObject nameCanvas;


    void LateUpdate() {

        nameCanvas.transform.LookAt(Camera.main.transform);
        nameCanvas.transform.Rotate(0, 180, 0);


    }
}
