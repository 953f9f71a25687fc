/*
 * Tests recharge and VIP rewards through Do commands, seeding prefs and restarting to set unlock
 * levels and recharge totals. Payment answers come from the c.b.Unity stub, which answers unpaid
 * until PayNextOrder is called. A paid order is checked in the game fields, the saved prefs and
 * the cloud row.
 */
using UnityEngine;
using Xunit;

// 充值与 VIP
public class BmobPayConsoleTests : Play {
	[Fact]
	public void RechargeIsLockedUntilLevelThreeIsPassed() {
		Assert.Contains("Canvas/dhk_ok/OkDhkText: 未解锁", Do("PayButtonClick 1"));
		PlayerPrefs.SetInt("var_fishweight_int", 1200);
		Restart();
		Assert.Contains("Canvas/index/user button shown", Screen);
		Assert.Contains("Canvas/pay_box shown", Do("PayButtonClick 2"));
	}

	[Fact]
	public void UnpaidOrderAddsNothingAndAPaidOneAddsDiamondsAndUploads() {
		// Seeded before Restart so the reloaded game reads it from the save.
		PlayerPrefs.SetInt("LoginPaySwitch", 1);
		Restart();
		Assert.Contains("dhk_pay_text: 订单金额: ￥12    商品:  钻石×38", Do("Login", "setvar_number_string diamond2"));
		Do("buy 1");
		Assert.False(game.BmobPayConsolevar.var_Succeed_bool);
		Assert.Equal(0, game.blvar.var_diamond_int);
		// Only this call lets the stub's next answer be Succeed. buy 1 before it got Fail, so
		// diamonds stayed 0.
		c.b.Unity.PayNextOrder();
		string paid = Do("buy 2");
		Assert.Contains("OkDhkTextshop: 钻石+38", paid);
		Assert.Contains("Textinfo: 当前累积充值：12￥", paid);
		Assert.Equal(38, game.blvar.var_diamond_int);
		Assert.Equal(12, PlayerPrefs.GetInt("vipAllBuyMoney"));
		Assert.Equal("38", CloudRow()["var_diamond_int"]);
		// The stub clears its flag after one Succeed, so this second order answers Fail and
		// diamonds stay at 38.
		Do("buy 2");
		Assert.Equal(38, game.blvar.var_diamond_int);
	}

	[Fact]
	public void VipRewardNeedsTheTotalAndIsGivenOnce() {
		Assert.Contains("OkTextVipTitle: 金额不足！", Do("Vipbuy 1"));
		// The recharge total is written straight into the save, and Restart loads it, so no
		// payment is needed to reach tier 2.
		PlayerPrefs.SetInt("vipAllBuyMoney", 30);
		Restart();
		Assert.Contains("OkTextVipTitle: 恭喜，领取成功！", Do("Vipbuy 2"));
		Assert.Equal(15000, game.blvar.var_gold_int);
		Assert.Equal(170, game.blvar.var_tili_int);
		// Claiming the same tier again must add nothing, so gold stays 15000.
		Do("Vipbuy 2");
		Assert.Equal(15000, game.blvar.var_gold_int);
		Assert.Contains("OkTextVip: 充值钻石满98元领取", Do("Vipbuy 3"));
	}

	[Fact]
	public void VipTiersRaiseStaminaRecoveryAndPondSize() {
		// The VIP tier flags are read from this saved string at load. The checks below show the
		// maximum stamina, the recovery rate and the pond size that result.
		PlayerPrefs.SetString("vipinfo", "0=0|1=1|2=1|3=0");
		Restart();
		FishingGame bl = game.blvar;
		Assert.Equal(30 + 1 + 24, bl.var_tilimax_int);
		Assert.Equal(11, bl.var_tiliadd_int);
		Assert.Equal(18, bl.var_ShuiChiMaxCount_int);
		Assert.Contains("TexttiliMAX: /55", Screen);
	}
}
