using UnityEngine;

/*
 * This function is useful for show the exit panel.
 */

public class Exit : MonoBehaviour {

    public GameObject ExitPanel;        // Show The Exit Panel.

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // On Android the back button arrives as KeyCode.Escape, so it also opens the exit panel.
        if (Input.GetKeyDown(KeyCode.Escape)) 
        {
            ExitPanel.SetActive(true); 
        }
    }
}
