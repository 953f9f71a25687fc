// 启动：Unity 在此无法获得，这里只做宿主的那份事：把脚本挂到各自的物体上，设好检视面板会设的引用与表，
// 给每个预制体字段一个物体，依次调用各脚本的 Start（FishItem 在 FishingGame 之前），
// 然后从标准输入一行读一个动作，如同场景的按钮与 PlayMaker 的动作交给脚本那样：
// 公有方法和参数，以空格分开（buyTili 2），或公有字段和值（var_levelnowSelect_int 3）；
// GameObject 参数是那个名字的物体（PlayMaker 交给 FishInit 的鱼）。每个动作之后待销毁的物体才销毁；
// 动作抛出异常就写到标准输出，然后继续，与 Unity 一样。测试也经这同一套接线进入游戏。
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using cn.bmob.api;
using UnityEngine;

/// <summary>
/// Load builds one scene object, and Main then feeds it input lines until end of input. Do, Act and
/// Value turn each line into a reflective call on whichever script first matches. Run wraps every
/// Start call and every action, so a failure is printed and does not stop the loop. The scripts
/// array is the shared state: its order fixes both the order of the Start calls and which script
/// wins when several have the same member name.
/// </summary>
public class Scene {
	public FishingGame blvar;
	public bmob_con bmob_convar;
	public BmobPayConsole BmobPayConsolevar;
	public yushibuff yushibuffvar;
	public FishItem FishItemvar;
	public fishitemtest fishitemtestvar;
	public getbjfloat getbjfloatvar;
	public FishAnimaEvent FishAnimaEventvar;
	private MonoBehaviour[] scripts;

	public static void Main(){
		Scene scene = Load ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			scene.Do (line);
		}
		PlayerPrefs.Save ();//与Unity退出时一样保存
	}

	public static Scene Load(){
		Engine.Reset ();
		Scene scene = new Scene ();
		scene.blvar = new GameObject ("bj1").AddComponent<FishingGame> ();
		GameObject bmob = new GameObject ("bmob_con");
		scene.bmob_convar = bmob.AddComponent<bmob_con> ();
		// BmobUnity sits on the same object as bmob_con because bmob_con.Start finds it with
		// GetComponent, not through a reference set here.
		bmob.AddComponent<BmobUnity> ();
		scene.BmobPayConsolevar = new GameObject ("BmobPayConsole").AddComponent<BmobPayConsole> ();
		scene.yushibuffvar = new GameObject ("Canvas_shop(Clone)").AddComponent<yushibuff> ();
		GameObject shuichi = new GameObject ("shuichi");
		scene.FishItemvar = shuichi.AddComponent<FishItem> ();
		scene.fishitemtestvar = shuichi.AddComponent<fishitemtest> ();
		GameObject yu = new GameObject ("yu obj");
		scene.getbjfloatvar = yu.AddComponent<getbjfloat> ();
		scene.FishAnimaEventvar = yu.AddComponent<FishAnimaEvent> ();

		FishingGame bl = scene.blvar;
		bl.bmob_convar = scene.bmob_convar;
		bl.BmobPayConsolevar = scene.BmobPayConsolevar;
		bl.FishItemvar = scene.FishItemvar;
		bl.yushibuffvar = scene.yushibuffvar;
		bl.guanqiainfo = Table ("guanqiainfo");
		bl.fishzero = Table ("fishzero");
		bl.fishobjinfo = Table ("fishobjinfo");
		bl.ExpTxt = Table ("ExpTxt");
		bl.bgprefab1 = Engine.Prefab ("bg1");
		bl.bgprefab2 = Engine.Prefab ("bg2");
		bl.bgprefab3 = Engine.Prefab ("bg3");
		bl.bgprefab4 = Engine.Prefab ("bg4");
		bl.bgprefab5 = Engine.Prefab ("bg5");
		bl.piao_box_fab = Engine.Prefab ("piao_box");
		bl.piao_box_fab2 = Engine.Prefab ("piao_box2");
		bl.febobj = Engine.Prefab ("febobj");
		scene.bmob_convar.blvar = bl;
		scene.BmobPayConsolevar.blvar = bl;
		scene.BmobPayConsolevar.bmob_convar = scene.bmob_convar;
		scene.BmobPayConsolevar.yushibuffvar = scene.yushibuffvar;
		scene.yushibuffvar.blvar = bl;
		scene.yushibuffvar.bmob_convar = scene.bmob_convar;
		scene.FishItemvar.blvar = bl;
		scene.FishItemvar.bmob_convar = scene.bmob_convar;
		scene.FishItemvar.listinfo = Table ("listinfo");
		scene.FishItemvar.shuichi_item_prefab = Engine.Prefab ("shuichi_item");
		// fishitemtest gets the very prefab object FishItem holds, not a second one from
		// Engine.Prefab.
		scene.fishitemtestvar.perfabtest = scene.FishItemvar.shuichi_item_prefab;
		scene.getbjfloatvar.blvar = bl;

		// FishingGame is last, so its Start sees the state left by the Start of bmob_con and
		// FishItem.
		scene.scripts = new MonoBehaviour[] { scene.bmob_convar, scene.BmobPayConsolevar, scene.yushibuffvar, scene.FishItemvar,
			scene.fishitemtestvar, scene.getbjfloatvar, scene.FishAnimaEventvar, bl };
		foreach (MonoBehaviour script in scene.scripts) {
			// Start is looked up as a non-public instance method; if a script has no such method,
			// GetMethod gives null, and the resulting NullReferenceException is printed by Run
			// while the loop goes on to the next script.
			Run (() => script.GetType ().GetMethod ("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke (script, null));
		}
		// Objects queued for destruction during the Start calls are removed here, once, just as
		// after an action.
		Engine.EndOfAction ();
		return scene;
	}

	static TextAsset Table(string name){
		// Tables come from the Assets folder beside the executable, e.g. Table("ExpTxt") reads
		// Assets/ExpTxt.txt; a missing file throws out of Load, since this is not inside Run.
		return new TextAsset (File.ReadAllText (Path.Combine (AppContext.BaseDirectory, "Assets", name + ".txt")));
	}

	//一个动作：方法和参数，或字段和值
	public void Do(string line){
		// Only spaces separate words and repeats are dropped, so "buyTili  2" gives
		// ["buyTili","2"]; a blank line returns before EndOfAction.
		string[] words = line.Split (new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		// words[1..] is the argument list, empty for a bare name such as "Login".
		Run (() => Act (words [0], words [1..]));
		// Runs even when the action threw, because Run has already caught it.
		Engine.EndOfAction ();
	}

	/// <summary>
	/// For each script in array order, public instance methods declared on that type are tried
	/// first, matching name and argument count; then a field that takes exactly one value is tried.
	/// The first hit ends the search, and no hit throws, which Run prints.
	/// </summary>
	void Act(string name, string[] args){
		foreach (MonoBehaviour script in scripts) {
			foreach (MethodInfo method in script.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)) {
				ParameterInfo[] parameters = method.GetParameters ();
				if (method.Name != name || parameters.Length != args.Length) {
					continue;
				}
				object[] values = new object[args.Length];
				for (int i = 0; i < args.Length; i++) {
					// A failed conversion throws before Invoke, so the method is not called at
					// all.
					values [i] = Value (parameters [i].ParameterType, args [i]);
				}
				method.Invoke (script, values);
				return;
			}
			FieldInfo field = script.GetType ().GetField (name);
			if (field != null && args.Length == 1) {
				field.SetValue (script, Value (field.FieldType, args [0]));
				return;
			}
		}
		throw new MissingMethodException ("没有这个动作：" + name + " " + string.Join (" ", args));
	}

	static object Value(Type type, string text){
		if (type == typeof(GameObject)) {
			return GameObject.Find (text);
		}
		// The invariant culture makes "1.5" parse as 1.5 whatever the machine's locale; bool
		// fields take "True" or "False".
		return Convert.ChangeType (text, type, CultureInfo.InvariantCulture);
	}

	static void Run(Action action){
		try {
			action ();
		} catch (Exception e) {
			// Invoke wraps the thrown exception in TargetInvocationException, so the wrapper is
			// peeled off to print the real type and message.
			while (e is TargetInvocationException && e.InnerException != null) {
				e = e.InnerException;
			}
			Console.WriteLine (e.GetType ().Name + ": " + e.Message);
			// Only the top frame is printed: the line where the exception arose.
			Console.WriteLine (e.StackTrace.Split ('\n') [0].Trim ());
		}
	}
}
