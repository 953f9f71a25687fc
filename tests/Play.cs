/*
 * Base of the test classes. The constructor gives each test an empty temporary folder as its
 * working directory, so the prefs file and the cloud file start absent. It then routes console
 * output into a writer and loads the game. Do swaps in a fresh writer per action and returns its
 * text, Restart saves the prefs and loads again, and Dispose restores the console and deletes the
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;
using Xunit;

// 引擎的状态是静态的，测试一个一个跑
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// 每个测试在自己的空工作目录里开始一个新存档，经启动程序的接线进入游戏，读屏幕上的输出
public class Play : IDisposable {
	/// <summary>
	/// A random folder name per test instance keeps leftover saves from one test out of another.
	/// </summary>
	readonly string folder = Path.Combine(Path.GetTempPath(), "fishing-" + Guid.NewGuid().ToString("N"));
	readonly TextWriter console = Console.Out;
	StringWriter screen = new StringWriter();
	protected Scene game;

	public Play() {
		Directory.CreateDirectory(folder);
		Directory.SetCurrentDirectory(folder);
		Console.SetOut(screen);
		game = Scene.Load();
	}

	// 重开游戏：存档与云端都还在
	protected void Restart() {
		// Writes the prefs to PlayerPrefs.txt first, so the file holds every change before the
		// game is loaded again.
		PlayerPrefs.Save();
		game = Scene.Load();
	}

	// 玩家的动作；返回这个动作让屏幕上多出的内容
	protected string Do(params string[] lines) {
		// A fresh writer per call means the returned text holds only this action's output. Screen
		// reads the same writer afterwards.
		screen = new StringWriter();
		Console.SetOut(screen);
		foreach (string line in lines) game.Do(line);
		return screen.ToString();
	}

	protected string Screen { get { return screen.ToString(); } }

	// 存档里的时间格式，几小时之前
	protected static string HoursAgo(double hours) {
		// The save's timestamp format. Negative hours give a time in the future.
		return DateTime.Now.AddHours(-hours).ToString("yyyy-MM-dd HH:mm:ss");
	}

	// 云端里这个玩家的那一行
	protected static Dictionary<string, string> CloudRow() {
		var cloud = JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, Dictionary<string, string>>>>(File.ReadAllText("BmobCloud.json"));
		// The row is keyed by the user id that sign-in saved, so it needs Login and an upload
		// first.
		return cloud["FishingGame"][PlayerPrefs.GetString("user_string")];
	}

	public void Dispose() {
		Console.SetOut(console);
		// Moves out of the folder first, so it is not the current directory when it is deleted.
		Directory.SetCurrentDirectory(Path.GetTempPath());
		Directory.Delete(folder, true);
	}
}
