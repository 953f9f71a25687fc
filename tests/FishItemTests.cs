/*
 * Tests the pond: storing a hooked fish, the item grid built from saved counts and store start
 * times, selling a grown fish and closing the panel. Store start times are written with HoursAgo
 * before Restart, so growth is measured against the real clock.
 */
using UnityEngine;
using Xunit;

// 水池
public class FishItemTests : Play {
	[Fact]
	public void CaughtFishGoesInThePondAndShowsItsPrice() {
		string show = Do("FishInit fish7_0_3", "ShuiChuiTextShow");
		Assert.Contains("r_shui_gold: 40", show);
		Assert.Contains("r_shui_maxhours: /4时", show);
		// ShuichiInit rebuilds the grid, so the item for fish 7 shows the stored fish and the
		// total capacity rises to 1.
		Do("ShuiChuiButtonClick", "ShuichiInit");
		Assert.Equal(1, PlayerPrefs.GetInt("fish[7].StoreCount"));
		Assert.Contains("shuichi_item_clone[7]/Button/Text (1): 1/3", Screen);
		Assert.Contains("TextShuiChiMaxCount: 总容量1/15", Screen);
	}

	[Fact]
	public void LastPondFishIsPricedAndKeptAfterRestart() {
		Assert.Contains("r_shui_maxhours: /2时", Do("FishInit fish64_0_66", "ShuiChuiTextShow", "ShuiChuiButtonClick"));
		// Restart rebuilds the pond from the saved prefs, so the stored fish must still appear in
		// the grid.
		Restart();
		Assert.Contains("shuichi_item_clone[70]/Button/Text (1): 1/3", Screen);
	}

	[Fact]
	public void FishThatCannotBeKeptOrAFullPondIsRefused() {
		string show = Do("FishInit fish21_0_55", "ShuiChuiTextShow");
		Assert.Contains("r_shui_gold: 0", show);
		Assert.Contains("shuixiangButton not interactable", show);
		Assert.Contains("shuixiangButton interactable", Do("FishInit fish7_0_3", "ShuiChuiTextShow"));
		// Sets the pond count to 15, the capacity shown earlier, so storing is refused and fish
		// 7's StoreCount stays 0.
		Assert.Contains("Text_piao_box2: 水池已满", Do("NowAllStoreCount 15", "ShuiChuiButtonClick"));
		Assert.Equal(0, PlayerPrefs.GetInt("fish[7].StoreCount"));
	}

	[Fact]
	public void PondShowsLockedCaughtGrowingAndGrownFish() {
		// This save holds fish 9 caught but not stored, fish 7 stored 3 hours ago, fish 8 stored
		// 17 hours ago and fish 1 never caught. The grid must show one of each state.
		PlayerPrefs.SetInt("fish[9].Count", 1);
		PlayerPrefs.SetInt("fish[7].Count", 1);
		PlayerPrefs.SetInt("fish[7].StoreCount", 1);
		PlayerPrefs.SetString("fish[7].StoreStartDate", HoursAgo(3));
		PlayerPrefs.SetInt("fish[8].Count", 1);
		PlayerPrefs.SetInt("fish[8].StoreCount", 1);
		PlayerPrefs.SetString("fish[8].StoreStartDate", HoursAgo(17));
		Restart();
		Assert.Contains("shuichi_item_clone[1]/Button/Text: ???", Screen);
		Assert.Contains("shuichi_item_clone[9]/Slider/Text: 未放养", Screen);
		Assert.Contains("shuichi_item_clone[7]/Slider/Text: 剩余0小时59分", Screen);
		Assert.Contains("shuichi_item_clone[7]/Texthoursgold: 30", Screen);
		Assert.Contains("shuichi_item_clone[8]/Slider/Text: 成长已满", Screen);
		Assert.Contains("shuichi_item_clone[8]/Texthoursdiamond: 1", Screen);
	}

	[Fact]
	public void SignedInPlayerSellsAGrownFishForGoldAndDiamonds() {
		PlayerPrefs.SetInt("fish[8].Count", 1);
		PlayerPrefs.SetInt("fish[8].StoreCount", 1);
		PlayerPrefs.SetString("fish[8].StoreStartDate", HoursAgo(17));
		// Two fish are stored, which gives the capacity of 2/15. Only fish 8 has a start time old
		// enough to be grown.
		PlayerPrefs.SetInt("fish[7].StoreCount", 1);
		Restart();
		Assert.Contains("TextShuiChiMaxCount: 总容量2/15", Screen);
		string details = Do("ButtonClick shuichi_item_clone[8]");
		Assert.Contains("shuxiangall/chuichimessagebox shown", details);
		Assert.Contains("chuichimessagebox/Image/TextTs: 恭喜！成长已满,出售获得：", details);
		// The player is not signed in yet, so the sale must not go through. After Login the same
		// action succeeds and the gold reaches the cloud row.
		Assert.DoesNotContain("出售成功", Do("SellButtonClick"));
		string sold = Do("Login", "SellButtonClick");
		Assert.Contains("Text_piao_box2: 出售成功！", sold);
		Assert.Contains("TextShuiChiMaxCount: 总容量1/15", sold);
		Assert.Equal(195, game.blvar.var_gold_int);
		Assert.Equal(1, game.blvar.var_diamond_int);
		Assert.Equal(0, PlayerPrefs.GetInt("fish[8].StoreCount"));
		Assert.Equal("195", CloudRow()["var_gold_int"]);
	}

	[Fact]
	public void ClosingThePondEmptiesItsGrid() {
		Do("CloseShuichi_pos");
		Assert.Equal(0, GameObject.Find("Panel_chichi_grid").transform.childCount);
		Assert.Contains("shuichi_pos hidden", Screen);
	}
}
