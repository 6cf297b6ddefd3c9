using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts each test from a clean run, as a new player would: the stand-in's state is shared.
public static class Play
{
	public static void Fresh()
	{
		PlayerPrefs.DeleteAll();
		levelcomplete.isnextclick = false;
		AudioListener.pause = false;
		Example.Start();
	}

	public static void Load(string scene)
	{
		SceneManager.LoadScene(scene);
		Host.Frame(0.02f);
		Host.Frame(0.02f);
	}

	public static void Open(string scene, int levelNumber = 0)
	{
		Fresh();
		PlayerPrefs.SetInt("level_number", levelNumber);
		Load(scene);
	}

	public static bool Shown(string name) => GameObject.Find(name) != null;

	public static string Scene => SceneManager.GetSceneAt(0).name;

	// Makes an interstitial ready, so each one the game shows is printed as shown.
	public static void AdReady() => admob.Admob.Instance().loadInterstitial();

	public static string Output(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	public static int Count(string output, string line) => output.Split(line).Length - 1;

	public static void Near(Vector3 expected, Vector3 actual, float within = 0.05f) =>
		Assert.True(Vector3.Distance(expected, actual) < within, $"expected {expected}, got {actual}");
}
