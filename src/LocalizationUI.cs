/*
 * At start, fills each assigned object's text with the localized string keyed by that object's
 * name, using a UI Text if present, otherwise a TextMesh.
 */
using UnityEngine;

public class LocalizationUI : MonoBehaviour {


    public GameObject[] goArray;


    void Start() {

        foreach(GameObject item in goArray) {
            if (item != null)
            {
                if (item.GetComponent<UnityEngine.UI.Text>() != null)
                {
                    item.GetComponent<UnityEngine.UI.Text>().text = Local.getInstance().getText(item.name);
                }
                else if (item.GetComponent<TextMesh>() != null)
                {
                    item.GetComponent<TextMesh>().text = Local.getInstance().getText(item.name);
                }
            }
        }
    }
    /// <summary>
    /// Passes key generation through to the Local singleton.
    /// </summary>
    public void generateKeys()
    {
        Local.getInstance().generateKeys();
    }
}
