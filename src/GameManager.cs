/*
 * Keeps money plus a best value and a star count for each of ten levels. It loads them from
 * PlayerPrefs on wake and writes them back in saveProgress, using keys "lvl"+i and "lvl_star"+i.
 * The static me points at the instance that woke last.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

	public static GameManager me;
	public int money,pow,inlevel;
	public string lastscene;
	public bool pub_ready=true;
	public int[] lvl=new int[10],lvl_star=new int[10];

	void Awake () {
		me=this;
		money=PlayerPrefs.GetInt("money");
		for(int i=0;i<lvl.Length;i++)
		{
			lvl[i]=PlayerPrefs.GetInt("lvl"+i);
			lvl_star[i]=PlayerPrefs.GetInt("lvl_star"+i);
		}
	}
	public void saveProgress()
	{
		PlayerPrefs.SetInt("money",money);
		for(int i=0;i<lvl.Length;i++)
		{
			PlayerPrefs.SetInt("lvl"+i,lvl[i]);
			PlayerPrefs.SetInt("lvl_star"+i,lvl_star[i]);
		}
	}
	public void after_pub()
	{
		pub_ready=true;
	}
}
