/*
 * Shows the Cel object only while this component is enabled, and points the icon at this object's
 * transform.
 */
using UnityEngine;

public class GetIcon : MonoBehaviour
{
    public GameObject Cel;
    public WorldMapComponentCel icon;

    void OnEnable()
    {
        icon.target = this.gameObject.transform;
        Cel.gameObject.SetActive(true);
    }

    void OnDisable()
    {
        // The icon's target is left unchanged here, and only Cel is hidden.
        Cel.gameObject.SetActive(false);
    }
}
