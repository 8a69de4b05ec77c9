/*
 * Holds the player name from an input field and starts a game. Start fills the field with the
 * saved name or a default, and Update copies the field into playerName each frame, so both buttons
 * save the latest text. OfflineGame stores online as 0 and loads GamePlay; OnlineGame either
 * flashes the no-internet panel or stores online as 1 and opens the watch-video panel through
 * FinalsizeScore.fss.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuScript : MonoBehaviour {

    public string playerName;
    public GameObject inputField;
    public GameObject nointernet;
	// Use this for initialization
	void Start () {
        nointernetoff();
	    if(!string.IsNullOrEmpty(PlayerPrefs.GetString("playername")))
        {
            inputField.GetComponent<InputField>().text = "" + PlayerPrefs.GetString("playername");
        }
        else
        {
            inputField.GetComponent<InputField>().text = "Player007";
        }
	}
	
	// Update is called once per frame
	void Update () {
        playerName = inputField.GetComponent<InputField>().text;
	}

    public void OfflineGame()
    {
        PlayerPrefs.SetInt("online",0);
        PlayerPrefs.SetString("playername", playerName);
        
        Debug.Log("" + PlayerPrefs.GetString("playername"));
        Application.LoadLevel("GamePlay");
    }

    public void OnlineGame()
    {
        PlayerPrefs.SetString("playername",playerName);
        if(Application.internetReachability == NetworkReachability.NotReachable)
        {
            Debug.Log("No internet");
            nointernet.SetActive(true);
            // Hides the panel after one second; Invoke finds the method by its name string, so
            // renaming nointernetoff needs this string changed too.
            Invoke("nointernetoff", 1);
        }
        else
        {

            PlayerPrefs.SetInt("online",1);
            Debug.Log("" + PlayerPrefs.GetString("playername"));
            FinalsizeScore.fss.watchvideoScreen();
        }
    }

    public void nointernetoff()
    {
        nointernet.SetActive(false);
    }

}
