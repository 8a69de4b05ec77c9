// Stand-in for the Facebook SDK (a sign-in and social service): nothing leaves this machine. The
// account that signs in comes from the settings FB_FIRST_NAME and FB_ID, the app id from FB_APP_ID
// (environment variables); with no FB_ID set, a login is cancelled.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Facebook.Unity
{
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isUnityShown);
	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public enum HttpMethod
	{
		GET
	}

	public interface IResult
	{
		string Error { get; }
		bool Cancelled { get; }
		string RawResult { get; }
		IDictionary<string, object> ResultDictionary { get; }
	}

	public interface IGraphResult : IResult
	{
	}

	class Result : IGraphResult
	{
		public string Error { get; set; }
		public bool Cancelled { get; set; }
		public IDictionary<string, object> ResultDictionary { get; set; } = new Dictionary<string, object>();

		public string RawResult
		{
			get { return string.Join(",", ResultDictionary.Select(p => p.Key + "=" + p.Value)); }
		}
	}

	public class AccessToken
	{
		public static AccessToken CurrentAccessToken;
		public string TokenString;
		public string UserId;

		internal AccessToken(string userId)
		{
			TokenString = Guid.NewGuid().ToString("N");
			UserId = userId;
		}
	}

	public static class Constants
	{
		public static bool IsMobile
		{
			get { return true; }
		}
	}

	public static class FB
	{
		public static bool IsInitialized { get; private set; }

		public static string AppId
		{
			get { return Environment.GetEnvironmentVariable("FB_APP_ID") ?? ""; }
		}

		public static bool IsLoggedIn
		{
			get { return AccessToken.CurrentAccessToken != null; }
		}

		static Result SignedIn(string what)
		{
			return IsLoggedIn ? new Result() : new Result { Error = what + ": nobody is signed in" };
		}

		public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null)
		{
			IsInitialized = true;
			onInitComplete();
		}

		public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<IResult> callback)
		{
			string id = Environment.GetEnvironmentVariable("FB_ID");
			AccessToken.CurrentAccessToken = string.IsNullOrEmpty(id) ? null : new AccessToken(id);
			Result result = new Result { Cancelled = !IsLoggedIn };
			if (IsLoggedIn)
			{
				result.ResultDictionary["user_id"] = id;
			}
			callback(result);
		}

		public static void LogInWithPublishPermissions(IEnumerable<string> permissions, FacebookDelegate<IResult> callback)
		{
			LogInWithReadPermissions(permissions, callback);
		}

		public static void LogOut()
		{
			AccessToken.CurrentAccessToken = null;
		}

		// Answers "me?fields=a,b" with the asked fields the account has, and its id.
		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback)
		{
			Result result = SignedIn(query);
			if (IsLoggedIn)
			{
				Dictionary<string, object> account = new Dictionary<string, object>
				{
					{ "first_name", Environment.GetEnvironmentVariable("FB_FIRST_NAME") ?? "" },
					{ "id", AccessToken.CurrentAccessToken.UserId }
				};
				foreach (string field in query.Split('=').Last().Split(',').Append("id").Where(account.ContainsKey))
				{
					result.ResultDictionary[field] = account[field];
				}
			}
			callback(result);
		}

		public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Uri photoURL, FacebookDelegate<IResult> callback)
		{
			Result result = SignedIn("share");
			if (IsLoggedIn)
			{
				result.ResultDictionary["postId"] = AccessToken.CurrentAccessToken.UserId + "_" + Guid.NewGuid().ToString("N");
			}
			callback(result);
		}

		public static void LogAppEvent(string logEvent, float? valueToSum, Dictionary<string, object> parameters)
		{
			Debug.Log("App event " + logEvent + " " + string.Join(",", parameters.Select(p => p.Key + "=" + p.Value)));
		}

		// The app was not opened from a link.
		public static void GetAppLink(FacebookDelegate<IResult> callback)
		{
			Result result = new Result();
			result.ResultDictionary["url"] = "";
			callback(result);
		}

		public static class Mobile
		{
			public static void FetchDeferredAppLinkData(FacebookDelegate<IResult> callback)
			{
				GetAppLink(callback);
			}

			public static void RefreshCurrentAccessToken(FacebookDelegate<IResult> callback)
			{
				Result result = SignedIn("refresh");
				if (IsLoggedIn)
				{
					AccessToken.CurrentAccessToken = new AccessToken(AccessToken.CurrentAccessToken.UserId);
					result.ResultDictionary["access_token"] = AccessToken.CurrentAccessToken.TokenString;
				}
				callback(result);
			}
		}

		// Nothing is ever paid here: every payment is cancelled.
		public static class Canvas
		{
			public static void Pay(string product, string action = "purchaseitem", int quantity = 1, FacebookDelegate<IResult> callback = null)
			{
				callback(new Result { Cancelled = true });
			}
		}
	}
}
