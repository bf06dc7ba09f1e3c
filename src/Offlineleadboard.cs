/*
 * On enable, shows the saved score for the level stored under "OpenLevel"; on disable, clears that
 * label.
 */
using UnityEngine;
using UnityEngine.UI;

public class Offlineleadboard : MonoBehaviour 
{

    Text label;

    void OnEnable()
    {
        label = transform.Find("Slot").Find("Score").GetComponent<Text>();
        label.text = "" + PlayerPrefs.GetInt("Score"+ PlayerPrefs.GetInt ("OpenLevel"));
    }

    void OnDisable()
    {
        label.text = string.Empty;
    }
}
