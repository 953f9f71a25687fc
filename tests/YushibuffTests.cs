/*
 * Drives the tackle shop through Do commands and the screen text they return, checking prices,
 * refusals, selection toggles and effects on fishing. Each test sets gold or PlayerPrefs, runs
 * shop commands, then reads the returned text, saved prefs or game.blvar fields, using Restart to
 * check what reloads.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// 渔具店
public class YushibuffTests : Play {
	[Fact]
	public void BuyingBaitPaysChoosesItAndKeepsItAfterRestart() {
		string ask = Do("var_gold_int 2000", "BuyButtonClick 1");
		Assert.Contains("Canvas_shop(Clone)/shopyesnodhk shown", ask);
		Assert.Contains("goodsTitle: 基础鱼饵×20", ask);
		string buy = Do("buyconfirm");
		Assert.Contains("ListToggle1 on", buy);
		// Gold goes from 2000 to 200, so this bait costs 1800, and its count goes from 50 to 70,
		// matching the ×20 in the title.
		Assert.Contains("TextGold: 200", buy);
		Assert.Equal(70, PlayerPrefs.GetInt("shopGoods1_Count"));
		Restart();
		Assert.Contains("shopGoodcountText1: 70", Screen);
		Assert.Contains("ListToggle1 on", Screen);
		Assert.Equal(200, game.blvar.var_gold_int);
	}

	[Fact]
	public void TooLittleMoneyOrTheWoodenRodIsSaid() {
		Assert.Contains("Text_piao_box2: 金币不足。", Do("BuyButtonClick 1"));
		Assert.Contains("Text_piao_box2: 钻石不足", Do("BuyButtonClick 10"));
		Assert.Contains("Text_piao_box2: 无需再次购买，直接勾选使用", Do("BuyButtonClick 4", "buyconfirm"));
		Assert.Equal(0, PlayerPrefs.GetInt("shopGoods10_Count"));
	}

	[Fact]
	public void BoughtRodStrengthensTheNextCatch() {
		// Gold goes from 7600 to 0, so goods 5 costs exactly 7600.
		Do("var_gold_int 7600", "BuyButtonClick 5", "buyconfirm", "FishInit fish25_0_8");
		FishingGame bl = game.blvar;
		Assert.Equal(0, bl.var_gold_int);
		// The bought rod multiplies the base speed plus 0.001 by 1.5, compared to four decimals.
		Assert.Equal((bl.fishZero[bl.var_FishSize_int].LvSpeed + 0.001f) * 1.5f, bl.var_LvSpeed_float, 4);
	}

	[Fact]
	public void UntickedChoiceIsKept() {
		Do("var_gold_int 2000", "BuyButtonClick 1", "buyconfirm");
		GameObject.Find("ListToggle1").GetComponent<Toggle>().isOn = false;
		Do("ToggleSelect", "subtili");
		Assert.Equal(0, PlayerPrefs.GetInt("shopGoods1_IsSelect"));
		Assert.Equal(70, PlayerPrefs.GetInt("shopGoods1_Count"));
		// These prefs are written before Restart, so goods 10 loads with 50 and ticked.
		PlayerPrefs.SetInt("shopGoods10_Count", 50);
		PlayerPrefs.SetInt("shopGoods10_IsSelect", 1);
		Restart();
		GameObject.Find("ListToggle10").GetComponent<Toggle>().isOn = false;
		Do("ToggleSelect", "FishInit fish7_0_3");
		Assert.Equal(game.blvar.var_WinFishWeight_int, game.blvar.var_WinExp_int);
	}
}
