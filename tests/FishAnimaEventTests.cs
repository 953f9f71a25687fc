/*
 * Checks that the end of the float animation fires both popup events on their FSMs and sets the
 * finished flag.
 */
using Xunit;

// 浮漂动画结束
public class FishAnimaEventTests : Play {
	[Fact]
	public void AnimationEndPopsUpTheRightPanelAndTheTopBox() {
		string end = Do("FishAnimaOverEvent");
		Assert.Contains("yu obj <- PopupRightUI", end);
		Assert.Contains("top_tanchu <- topbox_popup", end);
		Assert.True(game.FishAnimaEventvar.FishAnimaIsOver);
	}
}
