/*
 * Startup logic. Each run it clears the SharkLevelPopup and RatePopup flags and counts loads in
 * SceneLoadCount, which is 1 on the first run and one more each time after. After 12 seconds it
 * loads MenuPage.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class AutoLoadMenuScene : MonoBehaviour {


    
    void Start () {
        PlayerPrefs.SetInt("SharkLevelPopup", 0);
        PlayerPrefs.SetInt("RatePopup", 0);


        if (!PlayerPrefs.HasKey("SceneLoadCount"))
        {
            PlayerPrefs.SetInt("SceneLoadCount", 1);
        }
        else if (PlayerPrefs.HasKey("SceneLoadCount"))
        {
            PlayerPrefs.SetInt("SceneLoadCount",(PlayerPrefs.GetInt("SceneLoadCount") + 1));
        }


        StartCoroutine(LoadMenuScene(12f));
    }

    IEnumerator LoadMenuScene(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        Application.LoadLevel("MenuPage");
    }

}
