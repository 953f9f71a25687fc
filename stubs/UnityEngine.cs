// 代替品：Unity 引擎（UnityEngine）。Unity 在此无法获得，这只是让游戏脚本能运行的简单替身，不是重写引擎，
// 只有脚本用到的成员。它也代替场景：GameObject.Find 与 Transform.Find 找不到同名物体时就地造一个
// （从场景根物体 Transform.Find 造出的那个物体是等着打开的面板，先隐藏；其余都显示），玩家能看到的变化逐行写到标准输出。
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		string m_name;
		internal bool destroyed;

		public virtual string name { get { return m_name; } set { m_name = value; } }

		public static implicit operator bool(Object obj) { return !IsNull(obj); }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return base.Equals(other); }
		public override int GetHashCode() { return base.GetHashCode(); }
		static bool IsNull(Object obj) { return ReferenceEquals(obj, null) || obj.destroyed; }

		public static T Instantiate<T>(T original) where T : Object { return (T)original.Clone(); }
		/// <summary>
		/// Position and rotation are ignored in this stub, while Unity places the clone at the
		/// given position and rotation.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return original.Clone(); }
		/// <summary>
		/// Only GameObject overrides this, so instantiating anything else throws in this stub,
		/// whereas Unity can also copy components and assets.
		/// </summary>
		internal virtual Object Clone() { throw new NotSupportedException("Instantiate " + name); }

		// 与 Unity 一样，销毁在当前动作结束后才生效
		public static void Destroy(Object obj) { Engine.pending.Add(obj); }
	}

	public sealed class GameObject : Object
	{
		internal bool active = true;
		internal List<Component> components = new List<Component>();
		readonly Transform m_transform;

		public GameObject(string name) : this(name, null) { Engine.roots.Add(m_transform); }
		internal GameObject(string name, Transform parent)
		{
			this.name = name;
			m_transform = new Transform();
			m_transform.gameObject = this;
			components.Add(m_transform);
			if (parent != null) m_transform.SetParent(parent, false);
		}

		public Transform transform { get { return m_transform; } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			Engine.Screen(this, value ? " shown" : " hidden");
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T) return (T)(object)c;
			// 场景里的引擎组件（UI、PlayMakerFSM）缺了就补上；游戏自己的脚本只由启动程序挂
			if (typeof(Component).IsAssignableFrom(typeof(T)) && typeof(T).Assembly == typeof(GameObject).Assembly)
				return (T)(object)AddComponent(typeof(T));
			return default(T);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		// 与 Unity 一样，私有方法也能收到
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
			{
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				// A missing method is skipped silently here, while Unity's SendMessage by default
				// logs an error when no component receives it.
				if (m == null) continue;
				try { m.Invoke(c, new object[] { value }); }
				catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
			}
		}

		// 找场景里激活的同名物体；场景里根本没有这个名字就造一个
		public static GameObject Find(string name)
		{
			bool exists = false;
			foreach (Transform root in Engine.roots.ToArray())
			{
				GameObject found = Search(root, name, true, ref exists);
				if (found != null) return found;
			}
			return exists ? null : new GameObject(name);
		}
		static GameObject Search(Transform t, string name, bool activeAbove, ref bool exists)
		{
			bool active = activeAbove && t.gameObject.active;
			if (t.gameObject.name == name)
			{
				exists = true;
				if (active) return t.gameObject;
			}
			foreach (Transform child in t.children)
			{
				GameObject found = Search(child, name, active, ref exists);
				if (found != null) return found;
			}
			return null;
		}

		internal override Object Clone()
		{
			GameObject copy = Copy(this, name + "(Clone)", null);
			Engine.roots.Add(copy.transform);
			return copy;
		}
		static GameObject Copy(GameObject original, string name, Transform parent)
		{
			GameObject copy = new GameObject(name, parent);
			copy.active = original.active;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components)
			{
				if (c is Transform) continue;
				Component cc = c.Copy();
				cc.gameObject = copy;
				copy.components.Add(cc);
			}
			foreach (Transform child in original.transform.children)
				Copy(child.gameObject, child.gameObject.name, copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		/// <summary>
		/// This is a shallow copy: reference fields still point at the original's objects, whereas
		/// Unity's Instantiate remaps references inside the copied hierarchy to the clones.
		/// </summary>
		internal Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component { }
	public class MonoBehaviour : Behaviour { }

	public class Transform : Component, IEnumerable
	{
		internal List<Transform> children = new List<Transform>();
		Transform m_parent;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;

		public Transform parent { get { return m_parent; } set { SetParent(value, true); } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		public void SetParent(Transform parent, bool worldPositionStays)
		{
			if (m_parent != null) m_parent.children.Remove(this);
			else Engine.roots.Remove(this);
			m_parent = parent;
			if (parent != null) parent.children.Add(this);
			else Engine.roots.Add(this);
		}

		// 找子物体（激活与否都找），路径如 "index/user button"；没有就造出来
		public Transform Find(string path)
		{
			Transform t = this;
			string[] names = path.Split('/');
			for (int i = 0; i < names.Length; i++)
			{
				Transform next = t.children.Find(c => c.gameObject.name == names[i]);
				if (next == null)
				{
					GameObject made = new GameObject(names[i], t);
					made.active = !(i == names.Length - 1 && m_parent == null && Engine.roots.Contains(this));
					next = made.transform;
				}
				t = next;
			}
			return t;
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}
	public struct Quaternion { }
	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1; }
	}

	public class Sprite : Object { }
	public class Texture2D : Object { }
	public class TextAsset : Object
	{
		readonly string m_text;
		public TextAsset(string text) { m_text = text; }
		public override string ToString() { return m_text; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static void InitState(int seed) { random = new System.Random(seed); }
		// 与 Unity 一样不含最大值
		public static int Range(int min, int max) { return min >= max ? min : random.Next(min, max); }
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public static class Application
	{
		// 设备有网络；测试可以说没有
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
	}

	// 存档：工作目录里的纯文本文件，一行一个键，重启游戏仍在（改它可以拨玩家的时钟）
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, string> keys;

		static Dictionary<string, string> Keys
		{
			get
			{
				if (keys != null) return keys;
				keys = new Dictionary<string, string>();
				if (File.Exists(FileName))
					foreach (string line in File.ReadAllLines(FileName))
					{
						int eq = line.IndexOf('=');
						if (eq > 0) keys[line.Substring(0, eq)] = line.Substring(eq + 1).Replace("\\n", "\n");
					}
				return keys;
			}
		}
		internal static void Reload() { keys = null; }

		public static bool HasKey(string key) { return Keys.ContainsKey(key); }
		public static void SetInt(string key, int value) { Keys[key] = value.ToString(); }
		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return Keys.ContainsKey(key) && int.TryParse(Keys[key], out value) ? value : defaultValue;
		}
		public static void SetString(string key, string value) { Keys[key] = value ?? ""; }
		public static string GetString(string key) { return Keys.ContainsKey(key) ? Keys[key] : ""; }
		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in Keys) lines.Add(kv.Key + "=" + kv.Value.Replace("\n", "\\n"));
			File.WriteAllLines(FileName, lines);
		}
	}

	// 游戏打包的资源：构建时 src/Assets/Resources 复制到程序旁
	public static class Resources
	{
		public static Object Load(string path, Type systemTypeInstance)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources");
			if (!Directory.Exists(folder) || Directory.GetFiles(folder, path + ".*").Length == 0) return null;
			// This stub gives a new, empty instance named after the path and reads nothing from
			// the file, whereas Unity loads the asset's data.
			Object asset = (Object)Activator.CreateInstance(systemTypeInstance);
			asset.name = path;
			return asset;
		}
	}

	// Android 的 Java 类；这里只有 Bmob 支付插件 c.b.Unity
	public class AndroidJavaClass
	{
		readonly string className;
		public AndroidJavaClass(string className)
		{
			// This stub throws a plain Exception carrying the message text, while Unity throws
			// AndroidJavaException for a class it cannot find.
			if (className != "c.b.Unity") throw new Exception("AndroidJavaException: java.lang.ClassNotFoundException: " + className);
			this.className = className;
		}
		public void CallStatic(string methodName, params object[] args) { c.b.Unity.CallStatic(methodName, args); }
	}

	// 替身自己的宿主接口（不是 Unity 的）：启动程序与测试用它清空场景、造预制体、结束一个动作
	public static class Engine
	{
		internal static List<Transform> roots = new List<Transform>();
		internal static List<Object> pending = new List<Object>();

		public static void Reset()
		{
			roots.Clear();
			pending.Clear();
			PlayerPrefs.Reload();
			HutongGames.PlayMaker.FsmVariables.GlobalVariables = new HutongGames.PlayMaker.FsmVariables();
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		}

		// 预制体：不在场景里，只给 Instantiate 复制
		public static GameObject Prefab(string name) { return new GameObject(name, null); }

		public static void EndOfAction()
		{
			foreach (Object obj in pending.ToArray())
			{
				GameObject go = obj as GameObject;
				if (go == null) continue;
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				else roots.Remove(go.transform);
				MarkDestroyed(go);
			}
			pending.Clear();
		}
		static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			foreach (Transform child in go.transform.children) MarkDestroyed(child.gameObject);
		}

		// 屏幕：一行一个变化，以物体在场景里的路径开头
		internal static void Screen(GameObject go, string change)
		{
			string path = go.name;
			for (Transform t = go.transform.parent; t != null; t = t.parent) path = t.gameObject.name + "/" + path;
			Console.WriteLine(path + change);
		}
	}
}
