using UnityEngine;
using Xunit;

// One class: the tests take the stand-in's one scene in turn.
public class Tests {
	static bool Shows => Example.hint.gameObject.activeSelf;

	[Fact]
	public void RoundEndsShowOldBestSaveRecordMoneyStar() {
		Ending e = Example.Scene(0, 1);
		GameManager g = GameManager.me;
		int best = g.lvl[0], money = g.money, stars = g.lvl_star[0];
		easy.me.score = best + 5;
		Example.Play(15);
		Assert.Equal("final score \n" + (best + 5) + "\nbest:" + best, e.fin_score.text);
		easy.me.score = 1;
		e.gameObject.AddComponent<Ending>().fin_score = e.fin_score;
		Example.Play(15);
		Example.Scene(1, 1);
		g = GameManager.me;
		Assert.Equal((best + 5, money + best + 6, stars + 2), (g.lvl[0], g.money, g.lvl_star[0]));
	}

	[Fact]
	public void ButtonsWaitForTheEndScreen() {
		Ending e = Example.Scene(1, 1);
		Example.Play(10);
		e.Retry();
		e.change_scene();
		Assert.True(Time.timeSinceLevelLoad > .9f && Application.loadedLevelName == null);
		Example.Play(5);
		e.Retry();
		Assert.Equal((1, 0f), (Application.loadedLevel, Time.timeSinceLevelLoad));
		e.change_scene();
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void PowerBarLightsClampedPower() {
		Example.Scene(1, 7);
		Example.Play(1);
		Assert.Equal(Color.green, Example.bar.all[4].color);
		Example.Scene(1, -1);
		Example.Play(1);
		Assert.DoesNotContain(Example.bar.all, i => i.color.a > 0);
	}

	[Fact]
	public void SactiveStartAndTicks() {
		Example.Scene(1, 0);
		Example.hint.inupdate = Sactive.Do.time;
		Example.Play(1);
		Assert.False(Shows);
		Example.Play(5);
		Assert.True(Shows);
		GameManager.me.pow = 1;
		Example.hint.inupdate = Sactive.Do.Distance;
		Example.Play(1);
		Assert.False(Shows);
		Example.Scene(1, 2);
		Example.hint.atstart = Sactive.Do.isfinish;
		easy.me.isfinish = true;
		Example.Play(1);
		Assert.False(Shows);
	}
}
