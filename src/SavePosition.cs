/*
 * Saves the position and X/Y rotation of CurrentPlayerPosition1 to PlayerPrefs every 5 seconds. On
 * Awake it restores them, but only if the stored Restart flag is 1. The first save writes the
 * Restart value read in Awake and only then sets the field to 1, so the stored flag is 1 from the
 * second save onward.
 */
using UnityEngine;

public class SavePosition : MonoBehaviour {

    public Transform CurrentPlayerPosition1;
    public int Restart;
    public float timer;
    public Transform pos1;



    /// <summary>
    /// Moves the object to pos1's pose; the next periodic save stores that pose.
    /// </summary>
    public void resetcars() {
        CurrentPlayerPosition1.transform.position = pos1.transform.position;
        CurrentPlayerPosition1.transform.rotation = pos1.transform.rotation;
    }
    void Awake()
    {
        Restart = PlayerPrefs.GetInt("Restart");
        if (Restart == 1)
        {
            Vector3 newPos = new Vector3(PlayerPrefs.GetFloat("PosX"), PlayerPrefs.GetFloat("PosY"), PlayerPrefs.GetFloat("PosZ"));
            // Z rotation is always restored as 0 because only the X and Y angles are saved.
            Vector3 newAng = new Vector3(PlayerPrefs.GetFloat("AngX"), PlayerPrefs.GetFloat("AngY"), 0);
            CurrentPlayerPosition1.position = newPos;
            CurrentPlayerPosition1.eulerAngles = newAng;

            
        }
    }
   
    void Update()
    {
        timer += Time.deltaTime;
        // The timer is reset to 0 rather than reduced by 5, so each interval starts fresh from the
        // frame that saved.
        if (timer >= 5)
        {
            PlayerPrefs.SetInt("Restart", Restart);
            PlayerPrefs.SetFloat("PosX", CurrentPlayerPosition1.position.x);
            PlayerPrefs.SetFloat("PosY", CurrentPlayerPosition1.position.y);
            PlayerPrefs.SetFloat("PosZ", CurrentPlayerPosition1.position.z);
            PlayerPrefs.SetFloat("AngX", CurrentPlayerPosition1.eulerAngles.x);
            PlayerPrefs.SetFloat("AngY", CurrentPlayerPosition1.eulerAngles.y);
            Restart = 1;
            timer = 0;
        }

    }

}
