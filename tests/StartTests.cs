/*
 * Checks that a new save shows Texttili 50, throws nothing and stores 50 of goods 1.
 */
using UnityEngine;
using Xunit;

public class StartTests : Play {
	[Fact]
	public void NewSaveShowsStaminaFiftyAndSavesTheFirstRunBait() {
		Assert.Contains("Texttili: 50", Screen);
		Assert.DoesNotContain("Exception", Screen);
		Assert.Equal(50, PlayerPrefs.GetInt("shopGoods1_Count"));
	}
}
