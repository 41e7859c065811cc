using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Player
{
	/// <summary>
	/// What the scene builders build with: objects, UI rows, prefabs, the event triggers a row
	/// holds, and blank placeholders for the inspector references no job reads.
	/// </summary>
	public static class Kit
	{
		public static GameObject Obj(string name, Transform parent = null)
		{
			GameObject g = new GameObject(name);
			if (parent != null) g.transform.SetParent(parent, false);
			return g;
		}

		/// <summary>A UI object: it has a RectTransform.</summary>
		public static GameObject UI(string name, Transform parent = null)
		{
			GameObject g = new GameObject(name, typeof(RectTransform));
			if (parent != null) g.transform.SetParent(parent, false);
			return g;
		}

		public static TextMeshProUGUI Text(string name, Transform parent, string text = "")
		{
			TextMeshProUGUI t = UI(name, parent).AddComponent<TextMeshProUGUI>();
			t.text = text;
			return t;
		}

		/// <summary>A button row with a label child named after the row plus "Text".</summary>
		public static Button Button(string name, Transform parent, Action onClick = null)
		{
			GameObject row = UI(name, parent);
			Button b = row.AddComponent<Button>();
			b.targetGraphic = row.AddComponent<Image>();
			Text(name + "Text", row.transform);
			if (onClick != null) b.onClick.AddListener(() => onClick());
			return b;
		}

		/// <summary>A slider row: a move left or right steps its value by a tenth of its range, as Unity's slider does.</summary>
		public static Slider Slider(string name, Transform parent, float min, float max, float value)
		{
			Slider s = UI(name, parent).AddComponent<Slider>();
			s.minValue = min;
			s.maxValue = max;
			s.value = value;
			On(s.gameObject, e => s.value += (e.moveDir == MoveDirection.Right ? 1 : e.moveDir == MoveDirection.Left ? -1 : 0) * (max - min) * 0.1f);
			return s;
		}

		/// <summary>What the row's event trigger delivers on move and on cancel.</summary>
		public static Triggers On(GameObject row, Action<AxisEventData> move = null, Action cancel = null)
		{
			Triggers t = row.GetComponent<Triggers>() ?? row.AddComponent<Triggers>();
			if (move != null) t.move = move;
			if (cancel != null) t.cancel = cancel;
			return t;
		}

		public static GameObject Prefab(GameObject g) { return Engine.MakePrefab(g); }

		static readonly Dictionary<Type, Type> concrete = new Dictionary<Type, Type>
		{
			{ typeof(Renderer), typeof(MeshRenderer) }, { typeof(Collider), typeof(BoxCollider) },
			{ typeof(Graphic), typeof(Image) }, { typeof(MaskableGraphic), typeof(Image) },
			{ typeof(TMP_Text), typeof(TextMeshProUGUI) }, { typeof(Selectable), typeof(Button) }
		};

		/// <summary>
		/// Gives every empty engine reference of the component (and of its nested settings
		/// classes) a blank object named after its field, under the component's object. References
		/// to the game's own components are left to the builder.
		/// </summary>
		public static void Placeholders(Component c) { Fill(c, c.transform, 0); }

		static void Fill(object o, Transform under, int depth)
		{
			for (Type t = o.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true) || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
					object v = f.GetValue(o);
					if (v is UnityEngine.Object ? (UnityEngine.Object)v : v != null)
					{
						if (depth < 2 && v.GetType().IsDefined(typeof(SerializableAttribute), false) && !(v is UnityEngine.Object) && v.GetType().Assembly != typeof(object).Assembly && v.GetType().IsClass)
							Fill(v, under, depth + 1);
						continue;
					}
					object blank = Blank(f.FieldType, f.Name, under);
					if (blank != null) f.SetValue(o, blank);
				}
		}

		static object Blank(Type type, string name, Transform under)
		{
			if (type.Assembly != typeof(GameObject).Assembly && type.Assembly != typeof(TMP_Text).Assembly) return null;
			if (type == typeof(GameObject)) return UI(name, under);
			if (typeof(Transform).IsAssignableFrom(type)) return UI(name, under).transform;
			if (typeof(Component).IsAssignableFrom(type))
			{
				Type make = concrete.ContainsKey(type) ? concrete[type] : type;
				return make.IsAbstract ? null : UI(name, under).AddComponent(make);
			}
			UnityEngine.Object asset = null;
			if (type == typeof(Material)) asset = new Material(new Shader(name));
			else if (type == typeof(Texture2D) || type == typeof(Texture)) asset = new Texture2D(8, 8);
			else if (type == typeof(RenderTexture)) asset = new RenderTexture(8, 8, 0);
			else if (type == typeof(MovieTexture)) asset = new MovieTexture();
			else if (type == typeof(Sprite)) asset = new Sprite();
			else if (type == typeof(Shader)) asset = new Shader(name);
			else if (type == typeof(Mesh)) asset = new Mesh();
			else if (type == typeof(TMP_FontAsset)) asset = new TMP_FontAsset();
			else if (type == typeof(AudioClip)) asset = new AudioClip();
			if (asset != null) asset.name = name;
			return asset;
		}
	}

	/// <summary>A row's event trigger, as the scene held it: what a move and a cancel call.</summary>
	public class Triggers : MonoBehaviour
	{
		public Action<AxisEventData> move;
		public Action cancel;
	}
}
