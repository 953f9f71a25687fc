/*
 * Drives the main game through Do commands. It covers daily sign-in, casting odds, hooking and
 * reel speed, landing and levelling, stamina recovery, diamond purchases, the stage map, the fish
 * market and popups. Most tests seed PlayerPrefs and then call Restart, so the reloaded game
 * starts from that save. They then check the screen text that Do returns and the FishingGame
 * fields on game.blvar. Reseeding Random with InitState makes the rolls repeat across a Restart.
 */
using System;
using HutongGames.PlayMaker;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// FishingGame 的各项：签到、下竿、上钩、升级与关卡、体力、钻石兑换、关卡地图、鱼市、弹框
public class FishingGameTests : Play {
	[Fact]
	public void SignInPaysTodaysRewardOnceAndClosesThePanel() {
		Assert.Contains("Text7dayButton: 领取奖励", Do("day7"));
		Assert.Contains("Canvas/7day shown", Screen);
		// The first claim on a fresh save pays 1800 gold, hides the panel and moves the streak
		// counter to 2. A second claim the same day is refused and the gold stays put.
		string claim = Do("AddGold_7day");
		Assert.Contains("TextGold: 1800", claim);
		Assert.Contains("Canvas/7day hidden", claim);
		Assert.Equal(2, PlayerPrefs.GetInt("var_alladdday_int"));
		Assert.Contains("今天已领，请明天再来领取", Do("AddGold_7day"));
		Assert.Equal(1800, game.blvar.var_gold_int);
	}

	[Fact]
	public void SeventhDayPaysTenDiamondsAndStartsTheStreakAgain() {
		// The last claim is set to yesterday by day of year, with a streak of 7, so today's claim
		// is the seventh day: diamonds instead of gold, and the streak resets to 1.
		PlayerPrefs.SetInt("var_savedateday_int", DateTime.Today.DayOfYear - 1);
		PlayerPrefs.SetInt("var_alladdday_int", 7);
		Restart();
		Do("day7", "AddGold_7day");
		Assert.Equal(10, game.blvar.var_diamond_int);
		Assert.Equal(0, game.blvar.var_gold_int);
		Assert.Equal(1, PlayerPrefs.GetInt("var_alladdday_int"));
	}

	[Fact]
	public void CastHandsTheStagesOddsToTheFloat() {
		string cast = Do("var_levelnowSelect_int 2", "random_init");
		Assert.Contains("levelcontentText: 【本关新增】：大鸿鱼、中鸿鱼、大黑鱼", cast);
		Assert.Contains("yu obj <- random fish", cast);
		// The stage odds are handed to the float's FSM variables. A fish absent from stage 2 must
		// read 0, and stage 0 gives the error text.
		FsmVariables floats = game.getbjfloatvar.GetComponent<PlayMakerFSM>().FsmVariables;
		Assert.Equal(0.15f, floats.FindFsmFloat("pmoddsfish2_0_15").Value);
		Assert.Equal(0.5f, floats.FindFsmFloat("pmoddsfish3_0_5").Value);
		Assert.Equal(0f, floats.FindFsmFloat("pmoddsfish4_0_5").Value);
		Assert.Contains("levelcontentText: 第0关,错语", Do("var_levelnowSelect_int 0", "random_init"));
	}

	[Fact]
	public void BaitAndBigFishSodaRaiseTheBigFishOddsButNotTheCrucian() {
		PlayerPrefs.SetInt("shopGoods3_Count", 20);
		PlayerPrefs.SetInt("shopGoods3_IsSelect", 1);
		PlayerPrefs.SetInt("shopGoods14_Count", 50);
		PlayerPrefs.SetInt("shopGoods14_IsSelect", 1);
		Restart();
		// With both goods selected, oddsfish3 gains two increments, oddsfish1 gains only one and
		// oddsfish2 none, as the three checks below show.
		Do("var_levelnowSelect_int 2", "random_init");
		Assert.Equal(0.5f + 0.1f + 0.05f, game.blvar.oddsfish3_0_5, 5);
		Assert.Equal(0.5f + 0.05f, game.blvar.oddsfish1_0_5, 5);
		Assert.Equal(0.15f, game.blvar.oddsfish2_0_15);
	}

	[Fact]
	public void HookRollsTheFishAndSetsTheReelOfItsSize() {
		string hook = Do("FishInit fish7_0_3");
		Assert.Contains("TextFishName: 小泥鳅", hook);
		FishingGame bl = game.blvar;
		Assert.InRange(bl.var_WinFishWeight_int, 34, 171);
		Assert.InRange(bl.var_WinGlod_int, 6, 33);
		Assert.Contains("TextSellWight: 重:" + bl.var_WinFishWeight_int + "g", hook);
		Assert.Equal(bl.fishZero[3].HongSpeed, bl.var_HongSpeed_float);
		// The base reel speed of the fish's size gets 0.001 added. The comparison uses 5 decimals
		// to absorb float rounding.
		Assert.Equal(bl.fishZero[3].LvSpeed + 0.001f, bl.var_LvSpeed_float, 5);
	}

	[Fact]
	public void CarbonRodDoublesTheReelAndLandsSmallFishAtOnceAndGoldSodaRaisesTheGold() {
		// The same seed before both hooks makes the second game roll the same weight and gold as
		// the first, so the gold soda's effect can be compared directly.
		UnityEngine.Random.InitState(5);
		Do("FishInit fish7_0_3");
		int gold = game.blvar.var_WinGlod_int;
		PlayerPrefs.SetInt("shopGoods6_Count", 1);
		PlayerPrefs.SetInt("shopGoods6_IsSelect", 1);
		PlayerPrefs.SetInt("shopGoods11_Count", 50);
		PlayerPrefs.SetInt("shopGoods11_IsSelect", 1);
		Restart();
		UnityEngine.Random.InitState(5);
		Do("FishInit fish7_0_3");
		FishingGame bl = game.blvar;
		// The expected reel is the doubled base plus 100 when the fish weighs under 100 g. For
		// example, weight 80 gives 2 × (LvSpeed + 0.001) + 100.
		float reel = (bl.fishZero[3].LvSpeed + 0.001f) * 2 + (bl.var_WinFishWeight_int < 100 ? 100 : 0);
		Assert.Equal(reel, bl.var_LvSpeed_float, 3);
		// The cast to int truncates, so gold 21 × 1.3 = 27.3 gives 27.
		Assert.Equal((int)(gold * 1.3f), bl.var_WinGlod_int);
		// 大物师竿钓鳙鱼：这个种子落在七成的秒杀里
		PlayerPrefs.SetInt("shopGoods6_IsSelect", 0);
		PlayerPrefs.SetInt("shopGoods16_Count", 1);
		PlayerPrefs.SetInt("shopGoods16_IsSelect", 1);
		Restart();
		UnityEngine.Random.InitState(1);
		Do("FishInit fish6_0_5");
		// A value over 100 marks an instant landing, the same +100 step as in the reel formula
		// above.
		Assert.True(game.blvar.var_LvSpeed_float > 100);
	}

	[Fact]
	public void LandingCountsTheCaughtFishInThePond() {
		// Landing counts only the hooked species, and the level weight grows by exactly the fish's
		// weight.
		Do("FishInit fish7_0_3", "addfishnum");
		Assert.Equal(1, PlayerPrefs.GetInt("fish[7].Count"));
		Assert.Equal(0, PlayerPrefs.GetInt("fish[1].Count"));
		Assert.Equal(game.blvar.var_WinFishWeight_int, game.blvar.var_fishweight_int);
	}

	[Fact]
	public void LevellingUpIntoANewStagePaysTheWinBoxOnce() {
		string up = Do("var_WinFishWeight_int 300", "addfishnum", "SaveAll", "guanQiaJieShuosuo");
		Assert.Contains("Canvas/leve up Panel shown", up);
		Assert.Contains("Canvas/guanqia win Panel shown", up);
		Assert.Contains("gan <- gan back", up);
		Assert.Equal(3, game.blvar.var_level_num);
		Assert.Equal(6, game.blvar.var_diamond_int);
		Assert.Equal(60, game.blvar.var_tili_int);
		// The second catch raises the level to 4 inside the same stage, so no win box opens, gan
		// back is absent and the diamonds stay 6.
		string same = Do("var_WinFishWeight_int 900", "addfishnum", "SaveAll", "guanQiaJieShuosuo");
		Assert.Equal(4, game.blvar.var_level_num);
		Assert.DoesNotContain("gan back", same);
		Assert.Equal(6, game.blvar.var_diamond_int);
	}

	[Fact]
	public void EachCastTakesStaminaAndTheBaitInUse() {
		PlayerPrefs.SetInt("shopGoods1_IsSelect", 1);
		Restart();
		// Only bait 1 is selected. Its count starts at 50 on a fresh save, as the reload test
		// below shows, so one cast leaves 49 bait and 49 stamina.
		Do("subtili");
		Assert.Equal(49, game.blvar.var_tili_int);
		Assert.Equal(49, PlayerPrefs.GetInt("shopGoods1_Count"));
		// Prefs are changed here without Restart, so the test relies on subtili reading the bait
		// counts from prefs at each cast.
		PlayerPrefs.SetInt("shopGoods1_Count", 0);
		string over = Do("subtili");
		Assert.Contains("普通鱼饵不足，请到渔市购买。", over);
		Assert.Contains("gan <- goods over", over);
		PlayerPrefs.SetInt("shopGoods1_Count", 5);
		// Soda 10 is selected with none owned, so the cast is blocked and the bait count of 5 is
		// left untouched.
		PlayerPrefs.SetInt("shopGoods10_IsSelect", 1);
		Assert.Contains("经验汽水用完啦！请到渔市购买。", Do("subtili"));
		Assert.Equal(5, PlayerPrefs.GetInt("shopGoods1_Count"));
	}

	[Fact]
	public void NoStaminaStopsTheCast() {
		string cast = Do("var_tili_int 0", "subtili");
		Assert.Contains("gan <- tili over", cast);
		Assert.Contains("Text_piao_box2: 体力不足，等会再来吧", cast);
	}

	[Fact]
	public void ReopeningHoursLaterGivesStaminaAndKeepsTheSave() {
		PlayerPrefs.SetInt("var_tili_int", 10);
		PlayerPrefs.SetInt("var_gold_int", 500);
		// The last save was 2 hours ago, so stamina 10 + 20 = 30 at load, while the rest of the
		// save is kept.
		PlayerPrefs.SetString("loaddatetime", HoursAgo(2));
		Restart();
		Assert.Contains("Canvas/dhk_ok/OkDhkText: 赠送体力+20", Screen);
		Assert.DoesNotContain("Exception", Screen);
		Assert.Equal(30, game.blvar.var_tili_int);
		Assert.Equal(500, game.blvar.var_gold_int);
		Assert.Equal(50, PlayerPrefs.GetInt("shopGoods1_Count"));
	}

	[Fact]
	public void StaminaRecoveryStopsAtTheMaximumAndFillsAfterADay() {
		PlayerPrefs.SetInt("var_tili_int", 10);
		// Five hours from 10 reach only 31, the cap. A 25-hour gap from 0 fills straight to the
		// same 31.
		PlayerPrefs.SetString("loaddatetime", HoursAgo(5));
		Restart();
		Assert.Equal(31, game.blvar.var_tili_int);
		PlayerPrefs.SetInt("var_tili_int", 0);
		PlayerPrefs.SetString("loaddatetime", HoursAgo(25));
		Restart();
		Assert.Contains("恭喜，体力已满！", Screen);
		Assert.Equal(31, game.blvar.var_tili_int);
	}

	[Fact]
	public void ClockSetBackIsLoggedAsCheating() {
		PlayerPrefs.SetInt("var_tili_int", 10);
		// A stamina claim time 30 hours in the future marks the clock as set back. The 2 hours
		// elapsed then give nothing, and one cheat is logged.
		PlayerPrefs.SetString("GetTiliDateFZB", HoursAgo(-30));
		PlayerPrefs.SetString("loaddatetime", HoursAgo(2));
		Restart();
		Assert.Contains("请不要使用辅助等修改手段", Screen);
		Assert.Equal(1, game.blvar.fzbLog);
		Assert.Equal(10, game.blvar.var_tili_int);
	}

	[Fact]
	public void ClaimingStaminaOnlineNeedsSignIn() {
		// Without sign-in the online claim fails. After Login, one hour elapsed raises stamina
		// from 20 to 30.
		Assert.Contains("领取体力失败，请检查网络，重启游戏", Do("tilihuifuNet"));
		PlayerPrefs.SetString("loaddatetime", HoursAgo(1));
		Do("var_tili_int 20", "Login", "tilihuifuNet");
		Assert.Equal(30, game.blvar.var_tili_int);
	}

	[Fact]
	public void DiamondsBuyStaminaOrGold() {
		Assert.Contains("钻石不足", Do("buyTili 1"));
		// Both purchases together must cost exactly 80 diamonds for the balance to end at 0.
		// buyGold 3 is then refused.
		string buy = Do("var_diamond_int 80", "buyTili 4", "buyGold 1");
		Assert.Contains("Texttili: 301", buy);
		Assert.Equal(41000, game.blvar.var_gold_int);
		Assert.Equal(0, game.blvar.var_diamond_int);
		Assert.Contains("钻石不足", Do("buyGold 3"));
	}

	[Fact]
	public void StageMapMarksDoneCurrentAndLockedStages() {
		// At level 5, stage 2 is done, stage 3 is current and stage 4 is locked. Each state shows
		// as a different sprite name, and only the locked stage loses interactability.
		string map = Do("var_level_num 5", "levelrefresh");
		Assert.Equal("anniu3", GameObject.Find("guanqia2").GetComponent<Image>().sprite.name);
		Assert.Equal("anniu1", GameObject.Find("guanqia3").GetComponent<Image>().sprite.name);
		Assert.Equal("anniu2", GameObject.Find("guanqia4").GetComponent<Image>().sprite.name);
		Assert.Contains("guanqia4 not interactable", map);
		Assert.DoesNotContain("guanqia3 not interactable", map);
	}

	[Fact]
	public void FishMarketPricesTenFishAtTheStreakMultiplierAndEmptiesOnSale() {
		// Fish 7 has ten or more and is priced with the streak multiplier. Fish 8 has fewer than
		// ten and sells at 850 without it. A streak of 3 lifts fish 7's price to 4200.
		Assert.Contains("当前一共可售2520金币", Do("scbutton 7"));
		Assert.Contains("不足10条，不能享受倍率，当前一共可售850金币", Do("scbutton 8"));
		Assert.Contains("没有这种鱼，快点去钓吧！", Do("scbutton 1"));
		PlayerPrefs.SetInt("var_alladdday_int", 3);
		Restart();
		Assert.Contains("当前一共可售4200金币", Do("scbutton 7"));
		// After selling fish 7, its slot is empty now and also after Restart, while fish 8 is
		// untouched.
		Do("scbutton 7", "mallsell");
		string empty = Do("scbutton 7");
		Assert.Contains("sc <- tanchu okdhk", empty);
		Assert.Contains("没有这种鱼，快点去钓吧！", empty);
		Restart();
		Assert.Contains("没有这种鱼，快点去钓吧！", Do("scbutton 7"));
		Assert.Contains("当前一共可售850金币", Do("scbutton 8"));
	}

	[Fact]
	public void PopupsShowTheirMessage() {
		Assert.Contains("Canvas/dhk_ok/OkDhkText: 你好", Do("open_ok_dhk 你好"));
		// The two words go to Text_piao_box 1 and 2 of a piao_box clone under gold_pos.
		string piao = Do("open_xxk_piao 金币+ 5");
		Assert.Contains("gold_pos/piao_box(Clone)/Text_piao_box 1: 金币+", piao);
		Assert.Contains("Text_piao_box 2: 5", piao);
		Assert.Contains("Text_piao_box 2: 7", Do("open_xxk_piao3 7"));
		Assert.Contains("Text_piao_box2: 好", Do("open_xxk_piao2 好"));
		Assert.Contains("Canvas/dhk_ok_net shown", Do("open_ok_dhk_net"));
	}
}
