/*
 * Offers a button that fetches the app link through HandleResult. On mobile only, a second button
 * fetches deferred app link data the same way.
 */
namespace Facebook.Unity.Example
{
    using UnityEngine;

    /// <summary>
    /// Example usage of App Links API
    /// </summary>
    internal class AppLinks : MenuBase
    {
        protected override void GetGui()
        {
            if (Button("Get App Link"))
            {
                FB.GetAppLink(this.HandleResult);
            }

            if (Constants.IsMobile)
            {
                if (Button("Fetch Deferred App Link"))
                {
                    FB.Mobile.FetchDeferredAppLinkData(this.HandleResult);
                }
            }
        }
    }
}
