// Stand-in for the Facebook SDK (a sign-in service, not rebuilt): it logs in a local account whose
// first name the start sets, with a blank profile picture, and prints the requests and shares it is
// asked for.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
	public delegate void FacebookDelegate<T>(T result) where T : IResult;
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isUnityShown);

	public enum HttpMethod { GET }

	public interface IResult
	{
		string Error { get; }
		IDictionary<string, object> ResultDictionary { get; }
	}

	public interface ILoginResult : IResult { }
	public interface IGraphResult : IResult { Texture2D Texture { get; } }
	public interface IAppRequestResult : IResult { }
	public interface IShareResult : IResult { }

	class Result : ILoginResult, IGraphResult, IAppRequestResult, IShareResult
	{
		public string Error { get; set; }
		public IDictionary<string, object> ResultDictionary { get; set; } = new Dictionary<string, object>();
		public Texture2D Texture { get; set; }
	}

	public static class FB
	{
		/// <summary>The local account's first name (a setting of the start); empty, no account.</summary>
		public static string AccountFirstName = "Player";

		public static bool IsInitialized { get; private set; }
		public static bool IsLoggedIn { get; private set; }

		public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
		{
			IsInitialized = true;
			onInitComplete?.Invoke();
		}

		public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
		{
			string error = AccountFirstName == "" ? "no Facebook account on this device" : null;
			if (error == null) IsLoggedIn = true;
			callback?.Invoke(new Result { Error = error });
		}

		public static void LogOut() { IsLoggedIn = false; }

		/// <summary>Answers "/me?fields=first_name" and "/me/picture..." for the local account.</summary>
		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback)
		{
			var result = new Result();
			if (!IsLoggedIn) result.Error = "not logged in";
			else if (query.StartsWith("/me/picture")) result.Texture = new Texture2D();
			else result.ResultDictionary["first_name"] = AccountFirstName;
			callback?.Invoke(result);
		}

		public static void AppRequest(string message, IEnumerable<string> to, IEnumerable<object> filters, IEnumerable<string> excludeIds, int? maxRecipients, string data, string title, FacebookDelegate<IAppRequestResult> callback)
		{
			Engine.Output.WriteLine("Facebook app request: " + message);
			callback?.Invoke(new Result { Error = IsLoggedIn ? null : "not logged in" });
		}

		public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Uri photoURL, FacebookDelegate<IShareResult> callback)
		{
			Engine.Output.WriteLine("Facebook share: " + contentTitle + " " + contentURL);
			callback?.Invoke(new Result { Error = IsLoggedIn ? null : "not logged in" });
		}
	}
}
