/*
 * Drives the Facebook example scripts through FB, whose account comes from the FB_FIRST_NAME,
 * FB_ID and FB_APP_ID environment variables. With none set, the login ends cancelled. Each test
 * loads MenuPage or adds an example menu, then triggers a login, share or button press. It steps
 * one frame and checks PlayerPrefs, the FBExample fields, GUI.drawn labels or LogView.events.
 * Dispose logs out and clears the variables, so the next test starts signed out with no account.
 */
using System;
using System.Collections.Generic;
using Facebook.Unity;
using Facebook.Unity.Example;
using UnityEngine;
using Xunit;

public class FacebookTests : TestBase
{
	public override void Dispose()
	{
		FB.LogOut();
		Environment.SetEnvironmentVariable("FB_FIRST_NAME", null);
		Environment.SetEnvironmentVariable("FB_ID", null);
		Environment.SetEnvironmentVariable("FB_APP_ID", null);
		base.Dispose();
	}

	static void SetAccount(string firstName, string id)
	{
		Environment.SetEnvironmentVariable("FB_FIRST_NAME", firstName);
		Environment.SetEnvironmentVariable("FB_ID", id);
	}

	static FBExample LoadMenuPage()
	{
		Load("MenuPage");
		return Find<FBExample>();
	}

	[Fact]
	public void LoginStoresFirstNameAndPictureUrl()
	{
		SetAccount("Ana", "42");
		FBExample facebook = LoadMenuPage();
		facebook.facebookloginExample();
		Engine.Step(1f / 30);
		Assert.Equal("Ana", PlayerPrefs.GetString("playername"));
		Assert.Equal("Ana", facebook.inputname.text);
		// The picture URL is built from the FB_ID of 42.
		Assert.Equal("http://graph.facebook.com/42/picture", PlayerPrefs.GetString("textureurl"));
		Assert.True(facebook.propic.activeSelf);
	}

	[Fact]
	public void CancelledLoginStoresNothing()
	{
		PlayerPrefs.SetString("playername", "Kim");
		FBExample facebook = LoadMenuPage();
		facebook.facebookloginExample();
		Engine.Step(1f / 30);
		Assert.False(FB.IsLoggedIn);
		Assert.Equal("Kim", PlayerPrefs.GetString("playername"));
		Assert.Equal("Kim", facebook.inputname.text);
		// A cancelled login leaves the stored name in place and the picture hidden.
		Assert.False(facebook.propic.activeSelf);
	}

	[Fact]
	public void ShareWhileSignedOutSignsInThenShares()
	{
		SetAccount("Ana", "42");
		LoadMenuPage().facebookshareExample();
		Engine.Step(1f / 30);
		// The post id begins with the user id 42 and an underscore, which shows that the share ran
		// after the automatic sign-in.
		Assert.Contains(GUI.drawn, label => label.StartsWith("Success Response:\npostId=42_"));
	}

	[Theory]
	[InlineData(typeof(AccessTokenMenu), "Refresh Access Token", "Success Response:\naccess_token=", "Success Response:\naccess_token=")]
	[InlineData(typeof(AppEvents), "Log FB App Event", "Logged FB.AppEvent", "You may see results showing up at https://www.facebook.com/analytics/123")]
	[InlineData(typeof(AppLinks), "Get App Link", "Success Response:\nurl=", "Success Response:\nurl=")]
	[InlineData(typeof(AppLinks), "Fetch Deferred App Link", "Success Response:\nurl=", "Success Response:\nurl=")]
	[InlineData(typeof(Pay), "Call Pay", "Cancelled Response:\n", "Cancelled Response:\n")]
	public void ExampleMenuButtonShowsAnswer(Type menu, string button, string shown, string logged)
	{
		SetAccount("Ana", "42");
		Environment.SetEnvironmentVariable("FB_APP_ID", "123");
		// Signs in first so that every menu action runs for a logged-in user with app id 123, the
		// id the AppEvents row expects in its analytics link.
		FB.LogInWithReadPermissions(new List<string>(), result => { });
		new GameObject("Menu").AddComponent(menu);
		GUILayout.Press(button);
		Engine.Step(1f / 30);
		Assert.Contains(GUI.drawn, label => label.StartsWith(shown));
		Assert.StartsWith(logged, LogView.events[0]);
	}
}
