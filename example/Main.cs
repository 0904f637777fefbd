// The start: does the host's part, making the end-of-round scene's objects and playing its frames.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Example {
	public static GroupUi bar;
	public static Sactive hint;

	/// <summary>
	/// The level load comes first because, in the stub, it clears every component and pending call.
	/// Everything added afterwards belongs to the new scene, and each AddComponent runs Awake at
	/// once, so GameManager.me and easy.me are set before Ending is made.
	/// </summary>
	public static Ending Scene(int score, int power) {
		Application.LoadLevel(1);
		GameManager g = new GameObject().AddComponent<GameManager>();
		g.pow = power;
		g.lastscene = "menu";
		new GameObject().AddComponent<easy>().score = score;
		GameObject b = new();
		// Five Image children sit under b; the example and tests read them back through bar.all
		// and count those whose alpha is above zero.
		for (int i = 0; i < 5; i++) new GameObject { transform = { parent = b.transform } }.AddComponent<Image>();
		bar = b.AddComponent<GroupUi>();
		hint = new GameObject().AddComponent<Sactive>();
		hint.atstart = hint.inupdate = Sactive.Do.pow;
		Ending e = new GameObject().AddComponent<Ending>();
		e.fin_score = e.gameObject.AddComponent<Text>();
		e.son = e.gameObject.AddComponent<AudioSource>();
		return e;
	}
	public static void Play(int frames) {
		// Each frame advances stub time by 0.1 s, so Play(15) covers 1.5 s.
		for (int i = 0; i < frames; i++) GameObject.Frame(0.1f);
	}

	static void Main(string[] a) {
		// The first argument is the score and the second the power.
		Ending e = Scene(int.Parse(a[0]), int.Parse(a[1]));
		Play(15);
		GameManager g = GameManager.me;
		Console.WriteLine($"{e.fin_score.text}\nmoney {g.money}, best {g.lvl[0]}, stars {g.lvl_star[0]}");
		Console.WriteLine($"icons lit {Array.FindAll(bar.all, i => i.color.a > 0).Length} of 5, hint shows {hint.gameObject.activeSelf}");
		// Retry runs before change_scene, and each line reports what the load it triggered
		// recorded.
		e.Retry();
		Console.WriteLine("Retry loads level " + Application.loadedLevel);
		e.change_scene();
		Console.WriteLine("change_scene loads " + Application.loadedLevelName);
	}
}
