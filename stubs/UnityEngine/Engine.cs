// Stand-in for the Unity engine (UnityEngine): the player loop the host drives -- object registry,
// lifecycle messages, coroutines, invokes, Instantiate, Destroy and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Seconds one frame lasts before Time.timeScale.</summary>
		public static float frameStep = 1f / 30f;
		/// <summary>Unity's Development Build: Debug.isDebugBuild.</summary>
		public static bool developmentBuild;
		/// <summary>Set by Application.Quit.</summary>
		public static bool quitRequested;
		/// <summary>The host's scene builders: creates the named scene's objects, false when it has none.</summary>
		public static Func<string, bool> sceneBuilder = n => false;
		/// <summary>Scene names in build order: the index OnLevelWasLoaded receives.</summary>
		public static List<string> sceneNames = new List<string>();
		/// <summary>Where Debug.Log and its kin go: kind ("log", "warning", "error", "exception") and text.</summary>
		public static Action<string, string> log = (k, m) => Console.Error.WriteLine(k + ": " + m);

		internal static string activeScene = "";
		internal static float time, unscaledTime, deltaTime, unscaledDeltaTime, levelLoadTime, timeScale = 1f;
		internal static int frameCount;

		static readonly List<GameObject> roots = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
		static readonly Dictionary<Collider, HashSet<Collider>> overlaps = new Dictionary<Collider, HashSet<Collider>>();
		/// <summary>Every collider and camera, so triggers, rays and rendering need not walk the whole scene each frame.</summary>
		static readonly List<Component> physical = new List<Component>();
		static int loading;
		static string pendingScene;
		static AsyncOperation pendingOperation;

		class InvokeEntry
		{
			public MonoBehaviour owner;
			public string method;
			public float next, rate;
		}

		public static string ActiveScene { get { return activeScene; } }

		// ---- registry ----

		internal static void Register(GameObject g) { roots.Add(g); }
		internal static void Unroot(GameObject g) { roots.Remove(g); }
		internal static void Root(GameObject g) { if (!g.destroyed) roots.Add(g); }

		/// <summary>Every live object of the loaded scenes, roots in creation order, depth first.</summary>
		public static IEnumerable<GameObject> SceneObjects()
		{
			foreach (GameObject r in roots.ToArray())
				if (!r.isAsset && !r.destroyed)
					foreach (Transform t in r.transform.SelfAndDescendants())
						yield return t.gameObject;
		}

		/// <summary>Turns a built object tree into a prefab: out of the scene, never started, only copied.</summary>
		public static GameObject MakePrefab(GameObject g)
		{
			g.isAsset = true;
			roots.Remove(g);
			return g;
		}

		/// <summary>Creates objects as a scene load does: their Awake runs when the whole action is done.</summary>
		public static void Build(Action action)
		{
			loading++;
			try { action(); }
			finally { loading--; }
			if (loading == 0) FlushAwake();
		}

		// ---- serialized fields ----

		internal static bool IsSerialized(FieldInfo f)
		{
			if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
			return f.IsPublic || f.IsDefined(typeof(SerializeField), true);
		}

		static bool IsSerializableClass(Type t)
		{
			return t.IsClass && !t.IsAbstract && t != typeof(string) && !typeof(Object).IsAssignableFrom(t)
				&& !typeof(Delegate).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false)
				&& t.Assembly != typeof(object).Assembly;
		}

		static IEnumerable<FieldInfo> SerializedFields(Type t)
		{
			for (; t != null && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (IsSerialized(f)) yield return f;
		}

		static object NewInstance(Type t)
		{
			return t.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(t, true) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
		}

		static Type ListElement(Type t)
		{
			return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : null;
		}

		/// <summary>Unity's rule: serialized arrays, lists, strings and [Serializable] class fields are never null.</summary>
		internal static void FillSerializedDefaults(object o) { Fill(o, 0); }

		static void Fill(object o, int depth)
		{
			// Classes nested deeper than six levels are left unfilled here, while Unity's
			// serializer allows ten levels of nesting.
			if (depth > 6) return;
			foreach (FieldInfo f in SerializedFields(o.GetType()))
			{
				Type t = f.FieldType;
				object v = f.GetValue(o);
				if (v == null)
				{
					if (t == typeof(string)) v = "";
					else if (t.IsArray) v = Array.CreateInstance(t.GetElementType(), 0);
					else if (ListElement(t) != null) v = Activator.CreateInstance(t);
					else if (IsSerializableClass(t)) v = NewInstance(t);
					else continue;
					f.SetValue(o, v);
				}
				if (IsSerializableClass(t)) Fill(v, depth + 1);
				Type e = t.IsArray ? t.GetElementType() : ListElement(t);
				if (e != null && IsSerializableClass(e))
				{
					IList list = (IList)v;
					for (int i = 0; i < list.Count; i++)
					{
						if (list[i] == null) list[i] = NewInstance(e);
						Fill(list[i], depth + 1);
					}
				}
			}
		}

		// ---- Instantiate ----

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation, Transform parent)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original is Component ? ((Component)original).gameObject : original as GameObject;
			if (source == null)
			{
				// Other assets are copied shallowly with MemberwiseClone, so a list or array field
				// of the copy is the same object as the original's; Unity's Instantiate gives the
				// copy its own serialized data.
				Object copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<object, object> map = new Dictionary<object, object>();
			Object result;
			loading++;
			try
			{
				GameObject root = CopyTree(source, map);
				root.name = source.name + "(Clone)";
				foreach (KeyValuePair<object, object> pair in map.ToList())
					if (pair.Key is Component && !(pair.Key is Transform))
						CopyFields(pair.Key, pair.Value, map, 0);
				if (parent != null)
				{
					root.transform.SetParent(parent, false);
				}
				else
				{
					root.transform.localPosition = source.transform.position;
					root.transform.localRotation = source.transform.rotation;
					root.transform.localScale = source.transform.lossyScale;
				}
				if (position.HasValue) root.transform.position = position.Value;
				if (rotation.HasValue) root.transform.rotation = rotation.Value;
				result = (Object)map[original];
			}
			finally { loading--; }
			if (loading == 0) FlushAwake();
			return result;
		}

		static GameObject CopyTree(GameObject source, Dictionary<object, object> map)
		{
			GameObject copy = source.transform is RectTransform ? new GameObject(source.name, typeof(RectTransform)) : new GameObject(source.name);
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.layer = source.layer;
			copy.tag = source.tag;
			copy.activeFlag = source.activeFlag;
			CopyFields(source.transform, copy.transform, map, 0);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.Live.Where(x => !(x is Transform)))
			{
				Component n = (Component)Activator.CreateInstance(c.GetType());
				n.owner = copy;
				copy.components.Add(n);
				if (c is Behaviour) typeof(Behaviour).GetField("enabledFlag", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(n, ((Behaviour)c).enabled);
				map[c] = n;
				ComponentAdded(n);
			}
			foreach (Transform child in source.transform.children.ToArray())
			{
				if (child.destroyed) continue;
				GameObject childCopy = CopyTree(child.gameObject, map);
				childCopy.transform.SetParent(copy.transform, false);
			}
			return copy;
		}

		static void CopyFields(object from, object to, Dictionary<object, object> map, int depth)
		{
			foreach (FieldInfo f in SerializedFields(from.GetType()))
				f.SetValue(to, CopyValue(f.GetValue(from), map, depth));
		}

		static object CopyValue(object v, Dictionary<object, object> map, int depth)
		{
			if (v == null) return null;
			if (v is Object)
			{
				object m;
				return map.TryGetValue(v, out m) ? m : v;
			}
			Type t = v.GetType();
			if (t.IsArray)
			{
				Array a = (Array)v;
				Array n = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) n.SetValue(CopyValue(a.GetValue(i), map, depth), i);
				return n;
			}
			if (ListElement(t) != null)
			{
				IList l = (IList)v, n = (IList)Activator.CreateInstance(t);
				foreach (object x in l) n.Add(CopyValue(x, map, depth));
				return n;
			}
			// Serialized classes nested seven or more levels deep are shared by reference here
			// rather than copied, while Unity copies nesting up to ten levels.
			if (IsSerializableClass(t) && depth < 7)
			{
				object n = NewInstance(t);
				CopyFields(v, n, map, depth + 1);
				return n;
			}
			return v;
		}

		// ---- messages ----

		static readonly Dictionary<Type, Dictionary<string, MethodInfo[]>> methodCache = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();

		static MethodInfo[] Methods(Type t, string name)
		{
			Dictionary<string, MethodInfo[]> byName;
			if (!methodCache.TryGetValue(t, out byName)) methodCache[t] = byName = new Dictionary<string, MethodInfo[]>();
			MethodInfo[] found;
			if (!byName.TryGetValue(name, out found))
			{
				List<MethodInfo> list = new List<MethodInfo>();
				for (Type x = t; x != null && x != typeof(MonoBehaviour); x = x.BaseType)
					foreach (MethodInfo m in x.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (m.Name == name && !m.IsGenericMethodDefinition && !list.Any(o => o.GetBaseDefinition() == m.GetBaseDefinition() && o.GetParameters().Length == m.GetParameters().Length))
							list.Add(m);
				byName[name] = found = list.ToArray();
			}
			return found;
		}

		public static bool HasMethod(MonoBehaviour b, string name) { return Methods(b.GetType(), name).Length > 0; }

		/// <summary>Calls a message by name whatever its access; an exception is logged and the loop goes on.</summary>
		public static object Call(MonoBehaviour b, string name, params object[] args)
		{
			MethodInfo[] ms = Methods(b.GetType(), name);
			MethodInfo m = ms.FirstOrDefault(x => x.GetParameters().Length == args.Length) ?? ms.FirstOrDefault(x => x.GetParameters().Length == 0);
			if (m == null)
			{
				if (ms.Length == 0) return null;
				m = ms[0];
			}
			ParameterInfo[] ps = m.GetParameters();
			object[] a = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++)
				a[i] = i < args.Length ? args[i] : ps[i].HasDefaultValue ? ps[i].DefaultValue : null;
			try { return m.Invoke(b, a); }
			catch (TargetInvocationException e) { LogException(e.InnerException); }
			return null;
		}

		internal static void LogException(Exception e)
		{
			// Only the first line of the stack trace is kept here; Unity logs the whole trace.
			log("exception", e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n').FirstOrDefault()?.Trim());
		}

		static void Message(IEnumerable<MonoBehaviour> targets, string name, params object[] args)
		{
			foreach (MonoBehaviour b in targets.ToList())
				if (!b.destroyed && HasMethod(b, name)) Call(b, name, args);
		}

		// ---- lifecycle ----

		internal static void ComponentAdded(Component c)
		{
			if (c is Collider || c is Camera) physical.Add(c);
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null) return;
			behaviours.Add(b);
			if (loading > 0) pendingAwake.Add(b);
			else if (b.gameObject.activeInHierarchy) Awaken(b);
		}

		static void FlushAwake()
		{
			while (pendingAwake.Count > 0)
			{
				List<MonoBehaviour> list = pendingAwake.ToList();
				pendingAwake.Clear();
				foreach (MonoBehaviour b in list)
					if (!b.destroyed && !b.awoken && b.gameObject.activeInHierarchy) Awaken(b);
			}
		}

		static void Awaken(MonoBehaviour b)
		{
			b.awoken = true;
			Call(b, "Awake");
			if (b.destroyed) return;
			if (b.enabled && b.gameObject.activeInHierarchy && !b.onEnableCalled)
			{
				b.onEnableCalled = true;
				Call(b, "OnEnable");
			}
			Call(b, "Main");
		}

		internal static void EnabledChanged(Behaviour c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null || !b.awoken || b.destroyed || !b.gameObject.activeInHierarchy) return;
			if (b.enabled && !b.onEnableCalled) { b.onEnableCalled = true; Call(b, "OnEnable"); }
			else if (!b.enabled && b.onEnableCalled) { b.onEnableCalled = false; Call(b, "OnDisable"); }
		}

		internal static void ActiveChanged(GameObject g, List<GameObject> activeBefore)
		{
			foreach (Transform t in g.transform.SelfAndDescendants().ToList())
			{
				GameObject o = t.gameObject;
				bool was = activeBefore.Contains(o), now = o.activeInHierarchy;
				if (was == now) continue;
				foreach (MonoBehaviour b in o.Live.OfType<MonoBehaviour>().ToList())
				{
					if (now)
					{
						if (!b.awoken) { if (loading > 0) pendingAwake.Add(b); else Awaken(b); }
						else if (b.enabled && !b.onEnableCalled) { b.onEnableCalled = true; Call(b, "OnEnable"); }
					}
					else
					{
						if (b.onEnableCalled) { b.onEnableCalled = false; Call(b, "OnDisable"); }
						StopCoroutines(b, c => true);
					}
				}
			}
		}

		internal static void QueueDestroy(Object o, float delay) { destroyQueue.Add(new KeyValuePair<Object, float>(o, time + delay)); }

		internal static void DestroyNow(Object o)
		{
			if (o == null) return;
			GameObject g = o as GameObject;
			Component c = o as Component;
			if (c is Transform) g = c.gameObject;
			if (g != null)
			{
				List<Transform> all = g.transform.SelfAndDescendants().ToList();
				all.Reverse();
				foreach (Transform t in all)
				{
					foreach (Component x in t.gameObject.Live.ToList()) DestroyComponent(x);
					t.gameObject.destroyed = true;
				}
				if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
				roots.Remove(g);
			}
			else if (c != null)
			{
				DestroyComponent(c);
				c.gameObject.components.Remove(c);
			}
			else o.destroyed = true;
		}

		static void DestroyComponent(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null)
			{
				if (b.onEnableCalled) { b.onEnableCalled = false; Call(b, "OnDisable"); }
				if (b.awoken) Call(b, "OnDestroy");
				StopCoroutines(b, x => true);
				invokes.RemoveAll(i => i.owner == b);
			}
			c.destroyed = true;
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (routine == null) return null;
			Coroutine c = new Coroutine { owner = owner, routine = routine, methodName = methodName };
			c.stack.Push(routine);
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				c.done = true;
				return c;
			}
			coroutines.Add(c);
			c.lastFrame = frameCount;
			Advance(c);
			return c;
		}

		internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
		{
			foreach (Coroutine c in coroutines.Where(x => x.owner == owner && which(x)).ToList())
			{
				c.done = true;
				coroutines.Remove(c);
			}
		}

		static void Advance(Coroutine c)
		{
			c.waitingOn = null;
			while (!c.done)
			{
				if (c.stack.Count == 0) { Finish(c); return; }
				IEnumerator top = c.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { LogException(e); Finish(c); return; }
				if (c.done) return;
				if (!more) { c.stack.Pop(); continue; }
				object yielded = top.Current;
				if (yielded is IEnumerator) { c.stack.Push((IEnumerator)yielded); continue; }
				c.waitingOn = yielded;
				if (yielded is WaitForSeconds) c.resumeTime = time + ((WaitForSeconds)yielded).seconds;
				return;
			}
		}

		/// <summary>Ends a coroutine; those waiting on it go on at once.</summary>
		static void Finish(Coroutine c)
		{
			c.done = true;
			coroutines.Remove(c);
			foreach (Coroutine w in coroutines.Where(x => x.waitingOn == c && !x.done).ToList()) Advance(w);
		}

		static bool Ready(Coroutine c, bool endOfFrame)
		{
			object w = c.waitingOn;
			if (w is WaitForEndOfFrame) return endOfFrame;
			if (endOfFrame) return false;
			if (w is WaitForSeconds) return time >= c.resumeTime;
			if (w is Coroutine) return ((Coroutine)w).done;
			if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
			return true;
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine c in coroutines.ToList())
			{
				if (c.done) continue;
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { Finish(c); continue; }
				if (c.lastFrame == frameCount && !(endOfFrame && c.waitingOn is WaitForEndOfFrame && !c.resumedAtEnd)) continue;
				if (!Ready(c, endOfFrame)) continue;
				c.lastFrame = frameCount;
				c.resumedAtEnd = endOfFrame;
				Advance(c);
			}
		}

		// ---- invokes ----

		internal static void AddInvoke(MonoBehaviour b, string method, float delay, float rate)
		{
			invokes.Add(new InvokeEntry { owner = b, method = method, next = time + delay, rate = rate });
		}

		internal static void CancelInvoke(MonoBehaviour b, string method) { invokes.RemoveAll(i => i.owner == b && (method == null || i.method == method)); }

		internal static bool IsInvoking(MonoBehaviour b, string method) { return invokes.Any(i => i.owner == b && i.method == method); }

		static void RunInvokes()
		{
			foreach (InvokeEntry i in invokes.ToList())
			{
				if (!invokes.Contains(i)) continue;
				if (i.owner.destroyed) { invokes.Remove(i); continue; }
				if (time < i.next || !i.owner.gameObject.activeInHierarchy) continue;
				if (i.rate < 0) invokes.Remove(i);
				else i.next = Math.Max(i.next + i.rate, time);
				Call(i.owner, i.method);
			}
		}

		// ---- physics ----

		/// <summary>The colliders or cameras of active scene objects, in creation order.</summary>
		internal static IEnumerable<T> Live<T>() where T : Component
		{
			return physical.OfType<T>().Where(c => !c.destroyed && c.gameObject.activeInHierarchy);
		}

		/// <summary>
		/// Only OnTriggerEnter is sent here, when axis-aligned bounds first overlap, and no
		/// Rigidbody is needed; Unity also sends OnTriggerStay and OnTriggerExit and needs a
		/// Rigidbody on one of the two colliders.
		/// </summary>
		static void CheckTriggers()
		{
			List<Collider> all = Live<Collider>().Where(c => c.enabled).ToList();
			foreach (Collider trigger in all.Where(c => c.isTrigger))
			{
				HashSet<Collider> before;
				if (!overlaps.TryGetValue(trigger, out before)) overlaps[trigger] = before = new HashSet<Collider>();
				Bounds tb = trigger.bounds;
				HashSet<Collider> now = new HashSet<Collider>(all.Where(o => o != trigger && o.gameObject != trigger.gameObject && tb.Intersects(o.bounds)));
				foreach (Collider other in now.Where(o => !before.Contains(o)))
				{
					Message(trigger.gameObject.Live.OfType<MonoBehaviour>().Where(b => b.isActiveAndEnabled), "OnTriggerEnter", other);
					if (!other.isTrigger) Message(other.gameObject.Live.OfType<MonoBehaviour>().Where(b => b.isActiveAndEnabled), "OnTriggerEnter", trigger);
				}
				overlaps[trigger] = now;
			}
			foreach (Collider gone in overlaps.Keys.Where(k => k.destroyed).ToList()) overlaps.Remove(gone);
		}

		// ---- the frame ----

		/// <summary>Runs one frame: time, triggers, Start, Update, invokes, coroutines, LateUpdate, rendering, OnGUI, end of frame, destroys, scene load.</summary>
		public static void Step()
		{
			// Each frame lasts a fixed step, 1/captureFramerate or frameStep, however much real
			// time passes; Unity's deltaTime follows the clock unless captureFramerate is set.
			float step = Time.captureFramerate > 0 ? 1f / Time.captureFramerate : frameStep;
			frameCount++;
			unscaledDeltaTime = step;
			deltaTime = step * timeScale;
			time += deltaTime;
			unscaledTime += step;
			behaviours.RemoveAll(b => b.destroyed);
			physical.RemoveAll(c => c.destroyed);

			CheckTriggers();
			foreach (MonoBehaviour b in behaviours.ToList())
			{
				if (b.destroyed || !b.awoken || b.started || !b.isActiveAndEnabled) continue;
				b.started = true;
				object r = Call(b, "Start");
				if (r is IEnumerator) StartCoroutine(b, (IEnumerator)r, null);
			}
			// No FixedUpdate is sent in this stub, while Unity also calls FixedUpdate on its
			// fixed-timestep loop, zero or more times a frame.
			Message(behaviours.Where(b => b.started && HasMethod(b, "Update") && b.isActiveAndEnabled), "Update");
			RunInvokes();
			RunCoroutines(false);
			Message(behaviours.Where(b => b.started && HasMethod(b, "LateUpdate") && b.isActiveAndEnabled), "LateUpdate");
			foreach (Camera cam in Live<Camera>().Where(c => c.enabled).ToList())
				cam.RenderEffects();
			GUI.BeginFrame();
			// OnGUI runs once a frame here, for no particular event; Unity calls it at least twice
			// a frame, for layout and for repaint, and once more for each input event.
			Message(behaviours.Where(b => b.started && HasMethod(b, "OnGUI") && b.isActiveAndEnabled), "OnGUI");
			GUI.EndFrame();
			RunCoroutines(true);

			foreach (KeyValuePair<Object, float> d in destroyQueue.Where(d => d.Value <= time).ToList())
			{
				destroyQueue.Remove(d);
				DestroyNow(d.Key);
			}
			if (pendingScene != null && (pendingOperation == null || pendingOperation.allowSceneActivation))
			{
				string n = pendingScene;
				AsyncOperation op = pendingOperation;
				pendingScene = null;
				pendingOperation = null;
				LoadScene(n);
				if (op != null) { op.progressValue = 1f; op.done = true; }
			}
			Input.EndFrame();
		}

		internal static void RequestLoad(string name, AsyncOperation op)
		{
			pendingScene = name;
			pendingOperation = op;
			if (op != null) op.progressValue = 0.9f;
		}

		/// <summary>Loads a scene now: the objects not kept by DontDestroyOnLoad go, the host builds the named scene.</summary>
		public static void LoadScene(string name)
		{
			if (!sceneNames.Contains(name))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (GameObject r in roots.Where(g => !g.keptOnLoad).ToList()) DestroyNow(r);
			destroyQueue.RemoveAll(d => d.Key.destroyed);
			activeScene = name;
			levelLoadTime = time;
			Build(() => sceneBuilder(name));
			int index = sceneNames.IndexOf(name);
			Message(behaviours.Where(b => b.awoken && b.isActiveAndEnabled), "OnLevelWasLoaded", index);
		}

		/// <summary>Clears every object, coroutine and clock: a fresh start, as tests need.</summary>
		public static void Reset()
		{
			foreach (GameObject r in roots.ToList()) DestroyNow(r);
			roots.Clear(); behaviours.Clear(); physical.Clear(); coroutines.Clear(); invokes.Clear(); destroyQueue.Clear(); pendingAwake.Clear(); overlaps.Clear();
			pendingScene = null; pendingOperation = null; activeScene = "";
			time = unscaledTime = deltaTime = unscaledDeltaTime = levelLoadTime = 0; timeScale = 1; frameCount = 0; quitRequested = false;
			Time.captureFramerate = 0;
			Input.ResetAll();
		}
	}
}
