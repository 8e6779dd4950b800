using UnityEngine;

public class MenuLoadLevel : MonoBehaviour {
    public int Level;
    public bool Exit;
    public bool LoadLevel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Both flags may be set, in which case the level load is requested before Quit.
    /// </summary>
    public void OnClick()
    {
        if (LoadLevel) {
            Application.LoadLevel(Level);
        }
if (Exit) {
Application.Quit();

}
    }
}
