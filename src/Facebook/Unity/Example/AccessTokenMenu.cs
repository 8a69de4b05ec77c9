/*
 * Draws one button that asks the Facebook SDK to refresh the current access token, reporting
 * through HandleResult.
 */
namespace Facebook.Unity.Example
{
using UnityEngine;


    internal class AccessTokenMenu : MenuBase
    {
        protected override void GetGui()
        {
            if (Button("Refresh Access Token"))
            {
                FB.Mobile.RefreshCurrentAccessToken(this.HandleResult);
            }
        }
    }
}
