/*
 * Offers one button that logs the standard achievement-unlocked app event. It passes a null value
 * to sum and one description parameter, updates the status text and adds a log line pointing to
 * the app's analytics page.
 */
namespace Facebook.Unity.Example
{
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Example to log AppEvents
    /// </summary>
    internal class AppEvents : MenuBase
    {
        protected override void GetGui()
        {
            if (Button("Log FB App Event"))
            {
                Status = "Logged FB.AppEvent";
                FB.LogAppEvent(
                    "fb_mobile_achievement_unlocked",
                    null,
                    new Dictionary<string, object>()
                    {
                        { "fb_description", "Clicked 'Log AppEvent' button" }
                    });
                LogView.AddLog("You may see results showing up at https://www.facebook.com/analytics/" + FB.AppId);
            }
        }
    }
}
