/*
 * Connects a Unity menu to the Facebook SDK. Start initializes the SDK, and the public methods
 * facebookloginExample and facebookshareExample log in with read permissions or share a fixed
 * link. While logged in, Update shows the profile-picture object and requests the user's first
 * name; LoginCallback then issues a second request whose reply goes to GetFacebookData. That
 * method saves the name and a picture URL to PlayerPrefs, fills the name field and starts SoFast,
 * which downloads the picture. textureurl is the state shared by GetFacebookData and SoFast, so it
 * is set before the coroutine starts.
 */
namespace Facebook.Unity.Example
{

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Facebook.Unity;
    using UnityEngine;

    /// <summary>
    /// Example class for communicating with the Facebook SDK and Unity
    /// </summary>
    internal sealed class FBExample : MenuBase
    {
        /// <summary>
        /// Receives the first name once GetFacebookData succeeds.
        /// </summary>
        public UnityEngine.UI.InputField inputname;
        /// <summary>
        /// Update shows this while FB.IsLoggedIn is true and hides it otherwise, re-checking every
        /// frame.
        /// </summary>
        public GameObject propic;
        /// <summary>
        /// Picture URL built from the user id. GetFacebookData writes it and saves it under the
        /// textureurl key, and SoFast downloads from it.
        /// </summary>
        public string textureurl;
        /// <summary>
        /// Must carry a UI Image, because SoFast sets that Image's overrideSprite to the downloaded
        /// picture.
        /// </summary>
        public GameObject profilepics;





        void Start()
        {
            // Initialization is asynchronous: OnInitComplete runs later, so FB.IsInitialized can
            // still be false in the first frames.
            FB.Init(OnInitComplete, OnHideUnity);
            Status = "FB.Init() called with " + FB.AppId;
            
        }

        protected override bool ShowBackButton()
        {
            return false;
        }
        void Update()
        {
            if (FB.IsLoggedIn)
            {
                FB.API("me?fields=first_name", Facebook.Unity.HttpMethod.GET, LoginCallback);
                propic.SetActive(true);
            }
            else
            {
                propic.SetActive(false);
            }


            if (FB.IsInitialized)
            {
               
            }

        }
        protected override void GetGui()
        {
        }

        /// <summary>
        /// Login Facebook Facebook callback.
        /// </summary>
        /// <param name="result">Result.</param>
        private void LoginCallback(IResult result)
        {
            string message;
            // An error takes precedence over login state; cancellation is assumed only when there
            // is no error and the user is not logged in.
            if (result.Error != null)
            {
                message = "Error Response:\n" + result.Error;
            }
            else if (!FB.IsLoggedIn)
            {
                message = "Login cancelled by Player";
            }
            else
            {
                message = "Login was successful!";

                // On success a second first-name request is made, and its reply is stored by
                // GetFacebookData.
                FB.API("me?fields=first_name", Facebook.Unity.HttpMethod.GET, GetFacebookData);
            }
        }

        /// <summary>
        /// Requests read permissions only: public_profile, email and user_friends.
        /// </summary>
        private void CallFBLogin()
        {
            List<string> permission = new List<string>();
            permission.Add("public_profile");
            permission.Add("email");
            permission.Add("user_friends");
            FB.LogInWithReadPermissions(permission, HandleResult);
        }

        /// <summary>
        /// Publish permission goes through its own login call because the SDK keeps read and
        /// publish permission requests apart.
        /// </summary>
        private void CallFBLoginForPublish()
        {
            List<string> permission = new List<string>();
            permission.Add("publish_actions");
            FB.LogInWithPublishPermissions(permission, HandleResult);
        }

        private void CallFBLogout()
        {
            FB.LogOut();
        }

        private void OnInitComplete()
        {


            Status = "Success - Check log for details";

            LastResponse = "Success Response: OnInitComplete Called\n";
            string logMessage = string.Format(
                "OnInitCompleteCalled IsLoggedIn='{0}' IsInitialized='{1}'",
                FB.IsLoggedIn,
                FB.IsInitialized);
            if (AccessToken.CurrentAccessToken != null)
            {
            }
        }
       
        /// <summary>
        /// The SDK calls this when its UI hides or shows the game; isGameShown is false while the
        /// game is hidden.
        /// </summary>
        private void OnHideUnity(bool isGameShown)
        {
            Status = "Success - Check log for details";
            LastResponse = string.Format("Success Response: OnHideUnity Called {0}\n", isGameShown);
        }
        /// <summary>
        /// Both branches end by requesting login, and the else branch first starts initialization.
        /// </summary>
        public void facebookloginExample()
        {
            if (FB.IsInitialized)
            {
            CallFBLogin();
            Status = "Login called";
            }
            else
            {
                FB.Init(OnInitComplete, OnHideUnity);
                Status = "FB.Init() called with " + FB.AppId;
            CallFBLogin();
            Status = "Login called";
            }
        }

        /// <summary>
        /// Stores nothing when the request failed or was cancelled. Reads first_name and id before
        /// storing anything, so if either key is missing it throws and nothing is saved.
        /// </summary>
        void GetFacebookData(IGraphResult result)//get data about the user
        {
            if (result.Error != null || result.Cancelled)
            {
                return;
            }
            string name = result.ResultDictionary["first_name"].ToString();
            string id = result.ResultDictionary["id"].ToString();
            Debug.Log("fbName: " + name);
            PlayerPrefs.SetString("playername", name);
            inputname.text = name;

            Debug.Log("userid: " + id);

            // The address is the Graph picture endpoint for this id; SoFast reads it from the
            // field, not from PlayerPrefs.
            this.textureurl = "http://graph.facebook.com/" + id + "/picture";
            PlayerPrefs.SetString("textureurl", textureurl);



            // Unity's overloaded equality reports a destroyed component as null, so no coroutine
            // is started on an object that is gone.
            if (this == null)
            {
                return;
            }

            // Started by name, so StopCoroutine with the same string can cancel it.
            StartCoroutine("SoFast");

        }

        private IEnumerator SoFast()// getting profile picture of the user
        {
            WWW www = new WWW(textureurl);

            yield return www;
            // On a download error the image stays unchanged. Otherwise the sprite covers the whole
            // texture, with its pivot at the bottom-left and one pixel per unit.
            if (www.error == null)
            {
                profilepics.GetComponent<UnityEngine.UI.Image>().overrideSprite = Sprite.Create(www.texture, new Rect(0, 0, www.texture.width, www.texture.height), new Vector2(0, 0), 1f);
            }
        }

        private IEnumerator MyPictureCallback(IGraphResult result)
        {
            if (FB.IsLoggedIn)
            {
                WWW www = new WWW("http://graph.facebook.com/" + result.ResultDictionary["id"] + "/picture");
                Texture2D picture = new Texture2D(128, 128, TextureFormat.DXT1, false);
                yield return www;
                www.LoadImageIntoTexture(picture);
                Debug.Log("Working");
            }
        }

        /// <summary>
        /// Fixed share content used by every ShareLink call below. The link and image strings are
        /// parsed with new Uri, which throws UriFormatException if either is malformed.
        /// </summary>
        private string shareLink = "https://play.google.com/store/apps/details?id=com.altaren.fidgetspinner.io";
        private string shareTitle = "Fidget Spinner IO Real Time Multiplayer Battle";
        private string shareDescription = "Fidget spinner IO Best Multiplayer game in the World!";
        private string shareImage = "https://images.example/share-image.png";


        /// <summary>
        /// Every branch ends with ShareLink and the same arguments. The not-logged-in branches
        /// request login first, and the uninitialized branch also calls Init before that.
        /// </summary>
        public void facebookshareExample()
        {
            
            if (FB.IsInitialized)
            {
            if (FB.IsLoggedIn)
            {
                FB.ShareLink(
                        new Uri(shareLink),
                        shareTitle,
                        shareDescription,
                        new Uri(shareImage),
                        HandleResult);
            }
            else
            {
                CallFBLogin();
            FB.ShareLink(
                new Uri(shareLink),
                shareTitle,
                shareDescription,
                new Uri(shareImage),
                HandleResult);
            }
            }
            else
            {
                FB.Init(OnInitComplete, OnHideUnity);
                CallFBLogin();
            FB.ShareLink(
                new Uri(shareLink),
                shareTitle,
                shareDescription,
                new Uri(shareImage),
                HandleResult);
            }
        }
    }
}
