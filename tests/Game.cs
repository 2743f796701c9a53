using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads the start's scenes and plays typed keys through the start, as the program does; the
/// preferences go to a fresh file, so every test begins on easy.
/// </summary>
public abstract class Game : IDisposable
{
	protected const int Intro = 0, Casque = 1, House = 2;
	readonly StringWriter output = new StringWriter();

	protected Game()
	{
		Host.Register();
		Engine.Out = output;
		Engine.quit = false;
		Screen.showCursor = true;
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
	}

	protected string Seen { get { return output.ToString(); } }

	/// <summary>What was printed from now on.</summary>
	protected Func<string> From()
	{
		int start = Seen.Length;
		return () => Seen.Substring(start);
	}

	protected void Keys(params string[] lines)
	{
		foreach (string line in lines)
			Host.Play(line);
	}

	protected static GameObject Obj(string name) { return Engine.Find(name); }
	protected static T Get<T>(string name) where T : Component { return Obj(name).GetComponent<T>(); }
	protected static MasterScript Master { get { return Get<MasterScript>("Master"); } }
	protected static GameObject View { get { return Obj("Player").GetComponentInChildren<Camera>().gameObject; } }
	protected static Transform Player { get { return Obj("Player").transform; } }

	/// <summary>Begin from the menu, then wait until the stand-up clip gives the player control.</summary>
	protected void Begin()
	{
		Engine.LoadScene(House);
		Keys("", "Return", "x125");
	}

	/// <summary>Begin, then open the shower curtain on a safe roll: the hunt starts.</summary>
	protected void Hunt()
	{
		Begin();
		Get<EventRideau>("Shower").RandomRange = 0;
		Use("Shower curtain");
	}

	protected void Use(string name)
	{
		Keys("look " + name, "", "Mouse0", "");
	}

	/// <summary>Turns toward the object and walks until standing over it.</summary>
	protected void WalkTo(string name, float near = .5f)
	{
		Vector3 target = Obj(name).transform.position;
		for (int i = 0; i < 3000 && Flat(Player.position - target) > near; i++)
			Keys("look " + name, "W");
	}

	protected static float Flat(Vector3 v) { return (float)Math.Sqrt(v.x * v.x + v.z * v.z); }

	public void Dispose()
	{
		Assert.DoesNotContain("exception", Seen);
		File.Delete(PlayerPrefs.path);
	}
}
