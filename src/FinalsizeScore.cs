/*
 * Switches the menu between panels by toggling six GameObjects, and shows the last and best sizes
 * saved in PlayerPrefs. Start resets the watchvideo and sound flags, stores the instance in fss
 * for other scripts such as MainMenuScript, and opens the main menu view. Each panel method sets
 * all six objects, so the result never depends on which panel was shown before.
 */
using UnityEngine;

public class FinalsizeScore : MonoBehaviour {

    public GameObject MainMenu;
    public GameObject spinnerselectionUI;
    public GameObject spinners;
    public GameObject settingsUI;
    public GameObject close;
    public GameObject watchvideo;
    public GameObject crossads;
    public UILabel lastSize;
    public UILabel bestSize;
    public int[] coinspurchased;

    /// <summary>
    /// Null until Start runs, so callers like MainMenuScript.OnlineGame rely on this scene's Start
    /// having run first.
    /// </summary>
    public static FinalsizeScore fss;

	// Use this for initialization
	void Start () {
        // Time.timeScale persists across scene loads, so it is reset here.
        Time.timeScale = 1;
        fss = this;
        PlayerPrefs.SetInt("watchvideo",0);
        PlayerPrefs.SetInt("sound",0);
        backSpinnerSelection();
	}
	
	// Update is called once per frame
	void Update () {
        // Reread each frame so values saved by other scripts appear without a refresh call; a
        // missing key shows 0.
        lastSize.text = "" + PlayerPrefs.GetInt("lasteatvalue");
        bestSize.text = "" + PlayerPrefs.GetInt("besteatvalue");
	}

    public void SpinnerSelection()
    {
        MainMenu.SetActive(false);
        crossads.SetActive(false);
        watchvideo.SetActive(false);
        spinnerselectionUI.SetActive(true);
        spinners.SetActive(true);
        settingsUI.SetActive(false);
    }

    public void backSpinnerSelection()
    {
        MainMenu.SetActive(true);
        crossads.SetActive(true);
        watchvideo.SetActive(false);
        spinnerselectionUI.SetActive(false);
        spinners.SetActive(false);
        settingsUI.SetActive(false);
    }

    public void soundSetting()
    {
        MainMenu.SetActive(false);
        crossads.SetActive(false);
        watchvideo.SetActive(false);
        spinnerselectionUI.SetActive(false);
        spinners.SetActive(false);
        settingsUI.SetActive(true);
    }

    public void Close()
    {
        MainMenu.SetActive(true);
        crossads.SetActive(true);
        spinnerselectionUI.SetActive(false);
        watchvideo.SetActive(false);
        spinners.SetActive(false);
        settingsUI.SetActive(false);
    }

    public void watchvideoScreen()
    {
        MainMenu.SetActive(false);
        crossads.SetActive(false);
        spinnerselectionUI.SetActive(false);
        watchvideo.SetActive(true);
        spinners.SetActive(false);
        settingsUI.SetActive(false);
    }



}
