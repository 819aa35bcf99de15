using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in holds one global scene, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from empty PlayerPrefs and Time.timeScale 1, drives a scene with the host's
/// own commands and reads what the host shows.
/// </summary>
public abstract class Play : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();
	readonly Host host = new Host();

	protected Play()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1f;
		Console.SetOut(output);
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	protected string Printed
	{
		get { return output.ToString(); }
	}

	protected bool Ended
	{
		get { return host.Ended; }
	}

	protected void Start(string scene)
	{
		host.Start(scene);
	}

	protected void Do(params string[] commands)
	{
		foreach (string command in commands)
		{
			host.Run(command);
		}
	}

	/// <summary>
	/// The value the host shows under that key, or null when it is not on screen.
	/// </summary>
	protected string Seen(string key)
	{
		string value;
		return host.Screen().TryGetValue(key, out value) ? value : null;
	}

	protected void Hit(string enemy, int times)
	{
		for (int i = 0; i < times; i++)
		{
			Do("press playAnimation 1", "touch " + enemy);
		}
	}

	/// <summary>
	/// Faces the enemy from inside its attack zone and hits it until it is gone, waiting out its
	/// respawn.
	/// </summary>
	protected void Kill(string side, string enemy)
	{
		Do("touch " + side + "attackdetector", "touch fight" + side);
		for (int i = 0; i < 30 && Seen(enemy) != null; i++)
		{
			if (Seen(enemy) == "hidden")
			{
				Do("wait 2.1");
			}
			else
			{
				Hit(enemy, 1);
			}
		}
	}

	/// <summary>
	/// Two seconds of right input: 100 physics steps.
	/// </summary>
	protected void Walk()
	{
		Do("press startMoving 1", "wait 2", "press startMoving 0");
	}

	protected static void Set(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}

	protected static Rigidbody2D PlayerBody
	{
		get { return GameObject.Find("Player").GetComponent<Rigidbody2D>(); }
	}
}
