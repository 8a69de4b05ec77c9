using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty engine, with example/'s scene builders.
public abstract class TestBase : IDisposable
{
	protected readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected TestBase()
	{
		Engine.Reset();
		Application.sceneBuilder = Scenes.Build;
		Application.dataPath = AppContext.BaseDirectory.TrimEnd('/');
		Console.SetOut(output);
	}

	public virtual void Dispose()
	{
		Console.SetOut(console);
	}

	// Loads a scene and runs its first frame. The menu page needs the ad manager that the splash
	// scene keeps, so the splash scene runs first, to its end.
	protected static void Load(string level)
	{
		if (level == "MenuPage" && !OBMENOAdsManager.Instance)
		{
			Load("Splash");
			Run(AdIDs.NextLevelLoadTime + 0.2f);
		}
		Engine.Load(level);
		Engine.Step(1f / 30);
	}

	protected static void Run(float seconds)
	{
		for (int i = 0; i < seconds * 30; i++)
		{
			Engine.Step(1f / 30);
		}
	}

	protected static T Find<T>(string name = null) where T : UnityEngine.Object
	{
		return UnityEngine.Object.FindObjectsOfType<T>().First(o => name == null || o.name == name);
	}

	protected static T Add<T>(string name = "Test") where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}
}

// Serves fixed files over HTTP on a loopback port; any other path answers 404.
public sealed class Server : IDisposable
{
	readonly HttpListener listener = new HttpListener();
	public readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
	public readonly string url;

	public Server()
	{
		int port = 20000 + Environment.ProcessId % 20000;
		url = "http://127.0.0.1:" + port + "/";
		listener.Prefixes.Add(url);
		listener.Start();
		new Thread(() =>
		{
			while (listener.IsListening)
			{
				try
				{
					HttpListenerContext context = listener.GetContext();
					if (files.TryGetValue(context.Request.Url.AbsolutePath.TrimStart('/'), out byte[] body))
					{
						context.Response.OutputStream.Write(body);
					}
					else
					{
						context.Response.StatusCode = 404;
					}
					context.Response.Close();
				}
				catch (Exception)
				{
				}
			}
		}) { IsBackground = true }.Start();
	}

	public void Dispose()
	{
		listener.Close();
	}
}
