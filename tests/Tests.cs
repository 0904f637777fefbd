/*
 * These xUnit tests drive the example's scene through the stub frame loop. Each one rebuilds the
 * scene with Scene, advances time with Play, then checks texts, saved progress, button timing,
 * power bar colours or the hint's visibility. They share the static bar and hint fields and the
 * stub's static object list, so a test reads them only after its own Scene call.
 */
using UnityEngine;
using Xunit;
using static Example;

// One class: the tests take the stand-in's one scene in turn.
public class Tests {
	static bool Shows => hint.gameObject.activeSelf;

	[Fact]
	public void RoundEndsShowOldBestSaveRecordMoneyStarAdOnceAMinute() {
		var ads = SA_Singleton<AndroidAdMobController>.instance;
		int asked = ads.interstitials;
		Ending e = Scene(0, 1);
		GameManager g = GameManager.me;
		int best = g.lvl[0], money = g.money, stars = g.lvl_star[0];
		// Setting the score above the stored best makes the text show the old best. The last
		// assertion expects money to grow by both scores, best+5 and then 1, and stars by 2.
		easy.me.score = best + 5;
		Play(15);
		Assert.Equal("final score \n" + (best + 5) + "\nbest:" + best, e.fin_score.text);
		Assert.False(g.pub_ready);
		easy.me.score = 1;
		e.gameObject.AddComponent<Ending>().fin_score = e.fin_score;
		// 600 frames are 60 s of stub time; by then pub_ready must be true again after exactly one
		// more interstitial.
		Play(600);
		Assert.True(g.pub_ready && ads.interstitials == asked + 1);
		Scene(1, 1);
		g = GameManager.me;
		Assert.Equal((best + 5, money + best + 6, stars + 2), (g.lvl[0], g.money, g.lvl_star[0]));
	}

	[Fact]
	public void ButtonsWaitForTheEndScreen() {
		Ending e = Scene(1, 1);
		Play(10);
		e.Retry();
		e.change_scene();
		// After 1 s neither button has loaded a scene.
		Assert.True(Time.timeSinceLevelLoad > .9f && Application.loadedLevelName == null);
		Play(5);
		e.Retry();
		// Retry reloads level 1, and the load resets timeSinceLevelLoad to 0.
		Assert.Equal((1, 0f), (Application.loadedLevel, Time.timeSinceLevelLoad));
		e.change_scene();
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void PowerBarLightsClampedPower() {
		// Power 7 must light the fifth icon green, while power -1 lights none.
		Scene(1, 7);
		Play(1);
		Assert.Equal(Color.green, bar.all[4].color);
		Scene(1, -1);
		Play(1);
		Assert.DoesNotContain(bar.all, i => i.color.a > 0);
	}

	[Fact]
	public void SactiveStartAndTicks() {
		Scene(1, 0);
		hint.inupdate = Sactive.Do.time;
		Play(1);
		Assert.False(Shows);
		Play(5);
		Assert.True(Shows);
		GameManager.me.pow = 1;
		hint.inupdate = Sactive.Do.Distance;
		Play(1);
		Assert.False(Shows);
		Scene(1, 2);
		hint.atstart = Sactive.Do.isfinish;
		easy.me.isfinish = true;
		Play(1);
		Assert.False(Shows);
	}
}
