using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.Loader;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test runs in a world of its own: the program's assemblies loaded afresh, as at a new start of the
// game, on a PlayerPrefs file of its own. The game is started and fed as the start does it.
public class World
{
	class Fresh : AssemblyLoadContext
	{
		protected override Assembly Load(AssemblyName name)
		{
			return new[] { "Tests", "Start", "Game", "Stubs" }.Contains(name.Name) ? LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, name.Name + ".dll")) : null;
		}
	}

	StringWriter said = new StringWriter();

	// Runs the calling test in a new world; false when it is already in one.
	protected bool Begin([CallerMemberName] string test = null)
	{
		if (AssemblyLoadContext.GetLoadContext(GetType().Assembly) != AssemblyLoadContext.Default) return false;
		string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
		Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
		try { Again(test); } finally { File.Delete(prefs); }
		return true;
	}

	// Runs a method of this test in a new world on the same PlayerPrefs: the next start of the game.
	protected void Again(string method)
	{
		TextWriter console = Console.Out;
		Type type = new Fresh().LoadFromAssemblyPath(GetType().Assembly.Location).GetType(GetType().FullName);
		object test = Activator.CreateInstance(type);
		try {
			type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(test, null);
			type.GetMethod(nameof(NoErrors), BindingFlags.Instance | BindingFlags.NonPublic).Invoke(test, null);
		} catch (TargetInvocationException e) {
			ExceptionDispatchInfo.Capture(e.InnerException).Throw();
		} finally {
			Console.SetOut(console);
		}
	}

	protected void NoErrors() { Assert.DoesNotContain("error:", said.ToString()); }

	protected void Start(params string[] commands)
	{
		Application.isEditor = true;
		Console.SetOut(said);
		Program.Boot();
		Do(commands);
	}

	protected void Do(params string[] commands)
	{
		foreach (string command in commands) Program.Command(command);
	}

	// From the Lobby into the game scene, through a match of its own.
	protected void ToGame(params string[] commands)
	{
		Do("wait 1.1", "set RoomNameInput Test", "click CreateRoom", "wait 0.2");
		Do(commands);
	}

	protected string[] Lines { get { return said.ToString().Split('\n'); } }

	protected void Saw(string line) { Assert.Contains(line, Lines); }

	protected void NotSaw(string line) { Assert.DoesNotContain(line, Lines); }

	protected int Count(string part) { return Lines.Count(l => l.Contains(part)); }

	// An object by name, shown or not; the first one made.
	protected static GameObject Any(string name) { return Engine.objects.First(o => o.name == name); }

	protected static T Get<T>(string name) { return Any(name).GetComponent<T>(); }

	// My own player in the game scene.
	protected static GameObject Me { get { return Engine.objects.First(o => o.GetComponent<PhotonView>() is PhotonView v && v.ownerId == 1 && o.GetComponent<Fire>() != null); } }

	protected static GameObject Other { get { return Engine.objects.First(o => o.GetComponent<PhotonView>() is PhotonView v && v.ownerId > 1); } }
}
