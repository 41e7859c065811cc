using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Player
{
	/// <summary>Marks a static class that builds the named scene: Build(), and optionally Facts() for `show`.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class SceneAttribute : Attribute
	{
		public readonly string name;
		public readonly int buildIndex;
		public SceneAttribute(string name, int buildIndex) { this.name = name; this.buildIndex = buildIndex; }
	}

	/// <summary>The registry of scene builders, found by their [Scene] attribute, in build order.</summary>
	public static class Scenes
	{
		static readonly List<KeyValuePair<SceneAttribute, Type>> all = typeof(Scenes).Assembly.GetTypes()
			.Select(t => new KeyValuePair<SceneAttribute, Type>(t.GetCustomAttribute<SceneAttribute>(), t))
			.Where(p => p.Key != null).OrderBy(p => p.Key.buildIndex).ToList();

		public static IEnumerable<string> Names { get { return all.Select(p => p.Key.name); } }

		static Type Builder(string name) { return all.Where(p => p.Key.name == name).Select(p => p.Value).FirstOrDefault(); }

		public static bool Build(string name)
		{
			Type t = Builder(name);
			if (t == null) return false;
			t.GetMethod("Build").Invoke(null, null);
			return true;
		}

		/// <summary>
		/// What the scene's builder adds to the screen: facts the code computed that no text shows.
		/// A fact the game's state cannot give (after an exception in its code) is told as such.
		/// </summary>
		public static IEnumerable<string> Facts(string name)
		{
			Type t = Builder(name);
			MethodInfo m = t == null ? null : t.GetMethod("Facts");
			if (m == null) return Enumerable.Empty<string>();
			try { return ((IEnumerable<string>)m.Invoke(null, null)).ToList(); }
			catch (TargetInvocationException e) { return new[] { "facts unavailable: " + e.InnerException.GetType().Name }; }
		}
	}
}
