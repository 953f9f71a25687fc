/*
 * Tests sign-in and the cloud save. Do drives the game with command lines, and CloudRow reads this
 * player's row back from the local cloud file. Restart saves the prefs and loads the game again,
 * so the user id saved at sign-in must survive it.
 */
using UnityEngine;
using Xunit;

// Bmob 游戏云：登陆与云存档
public class BmobConTests : Play {
	[Fact]
	public void UserButtonSignsInAndEachUpdateWritesTheSave() {
		Do("Login");
		Assert.True(game.bmob_convar.isLogin);
		// Hooks a fish, stores it in the pond and sets gold and the log count, so one UpdateGame
		// must upload all three fields that are checked below.
		Do("FishInit fish7_0_3", "ShuiChuiButtonClick", "var_gold_int 1234", "fzbLog 2", "UpdateGame");
		Assert.Equal("1234", CloudRow()["var_gold_int"]);
		Assert.Equal("2", CloudRow()["fzbLog"]);
		Assert.Contains("7|1|1|240|", CloudRow()["shuiChiData"]);
	}

	[Fact]
	public void RestartedGameSignsInAgainWithItsSavedId() {
		Do("Login");
		string id = PlayerPrefs.GetString("user_string");
		Restart();
		Assert.True(game.bmob_convar.isLogin);
		Assert.Equal(id, PlayerPrefs.GetString("user_string"));
		Do("var_diamond_int 9", "UpdateGame");
		Assert.Equal("9", CloudRow()["var_diamond_int"]);
	}

	[Fact]
	public void WithoutANetworkTheNetworkDialogOpensAndNothingIsWritten() {
		// Set before Login so the sign-in runs with no network. Nothing may then reach the prefs,
		// not even a user id.
		Application.internetReachability = NetworkReachability.NotReachable;
		Assert.Contains("Canvas/dhk_ok_net shown", Do("Login"));
		Assert.False(game.bmob_convar.isNet());
		Assert.False(game.bmob_convar.isLogin);
		Assert.False(PlayerPrefs.HasKey("user_string"));
	}
}
