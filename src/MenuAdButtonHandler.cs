/*
 * Handles touches on the menu ad each frame. It first shows one of two close buttons based on the
 * saved displayed flag. Unless the ads manager shows its more-games or exit view, it then raycasts
 * from the first touch and acts when mouse button 0 went down this frame. The ad object calls
 * LoadMarketURL, CloseButton hides this object and calls CloseMenuAd, and CloseButton1 only hides
 * it.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class MenuAdButtonHandler : MonoBehaviour
{
    public Camera MainCamera;
    public GameObject MenuAd;
    public GameObject CloseButton;
    public GameObject CloseButton1;

    Ray ray;
    RaycastHit hit;
    Vector3 touchPosition;
    void Start()
    {
        if (!MainCamera)
        {
            MainCamera = Camera.main;
        }
    }
    void Update()
    {
        if (PlayerPrefs.GetInt("displayed") == 0)
        {
            CloseButton.SetActive(true);
            CloseButton1.SetActive(false);
        }
        else
        {
            CloseButton.SetActive(false);
            CloseButton1.SetActive(true);
        }
        if (OBMENOAdsManager.Instance.IsMoreGamesShowing || OBMENOAdsManager.Instance.IsExitShowing)
        {
            return;
        }
        if (Input.touchCount > 0)
        {
            touchPosition = Input.GetTouch(0).position;
            ray = MainCamera.ScreenPointToRay(touchPosition);
            if (Physics.Raycast(ray, out hit))
            {
                if (Input.GetMouseButtonDown(0))
                { 
                    // Any pressed hit on any collider sets displayed to 1, so CloseButton1
                    // replaces CloseButton from the next frame on.
                    PlayerPrefs.SetInt("displayed", 1);
                    if (hit.collider.gameObject == MenuAd)
                    {
                        BribeviaDebug.Log("MenuAd Clicked");
                        OBMENOAdsManager.Instance.LoadMarketURL();
                    }//close button
                    else if(hit.collider.gameObject == CloseButton)
                    {
                        BribeviaDebug.Log("Closed Menu Ad");
                        gameObject.SetActive(false);
                        OBMENOAdsManager.Instance.CloseMenuAd();

                    }//close1 button
                    else if (hit.collider.gameObject == CloseButton1)
                    {
                        BribeviaDebug.Log("Closed Menu Ad");
                        gameObject.SetActive(false);

                    }

                }
            }
        }
    }
}
