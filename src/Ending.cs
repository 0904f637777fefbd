/*
 * Runs the end-of-level sequence once, when the scene starts. It plays the sound, shows the final
 * and best scores, adds the score to money, raises the stored best, bumps the star count, may show
 * an interstitial ad, and saves, with short waits between steps. Only then are Retry and
 * change_scene enabled.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Ending : MonoBehaviour {

	public AudioSource son;
	public Text fin_score;
	private bool end=false;
	private bool active_end;
	// Use this for initialization
	void Start () {
		Debug.Log(""+Application.loadedLevel);
		 StartCoroutine("finish");
	}

	// Update is called once per frame
	void Update () {
		if(active_end)
		{

		}
	}
	public void Retry()
	{
		// Button presses during the delayed finish sequence are ignored, so a reload cannot cut it
		// off before saving.
		if(!active_end)
			return;
		Application.LoadLevel(Application.loadedLevel);
	}
	public void change_scene()
	{
		if(!active_end)
			return;
		Application.LoadLevel(""+GameManager.me.lastscene);
	}
	IEnumerator finish()
	{
		if(!end)
		{
			if(son!=null)
			son.Play();
			end=true;
			yield return new WaitForSeconds(0.25f);
			Debug.Log("GameManager.me.inlevel"+GameManager.me.inlevel);
			// The best shown here is the stored value from before this run's score can replace it
			// below.
			fin_score.text="final score \n"+easy.me.score.ToString()+"\nbest:"+GameManager.me.lvl[GameManager.me.inlevel].ToString();
			GameManager.me.money+=easy.me.score;
			if(easy.me.score>GameManager.me.lvl[GameManager.me.inlevel])
			{
				GameManager.me.lvl[GameManager.me.inlevel]=easy.me.score;
			}
			GameManager.me.lvl_star[GameManager.me.inlevel]++;
			yield return new WaitForSeconds(0.25f);
			if(GameManager.me.pub_ready)
			{
				SA_Singleton<AndroidAdMobController>.instance.ShowInterstitialAd();
				GameManager.me.pub_ready=false;
				GameManager.me.Invoke("after_pub",60);
			}
			yield return new WaitForSeconds(0.25f);
			GameManager.me.saveProgress();
			yield return new WaitForSeconds(0.25f);
			active_end= true;
		}
	}
}
