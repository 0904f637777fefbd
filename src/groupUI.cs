/*
 * Shows GameManager.me.pow as a bar, colouring that many child Images green and the rest
 * transparent.
 */
using UnityEngine;
using UnityEngine.UI;


public class GroupUi : MonoBehaviour {

	public int count;
	public  Image[] all;

	// Use this for initialization
	void Start () {
		all = GetComponentsInChildren<Image>();
	}
	public void change(int cw)
	{
		if(all.Length==0)
		{
			all = GetComponentsInChildren<Image>();
		}
		count=cw;
		for(int i=0;i<all.Length;i++)
		{
			all[i].color=new Color(0,0,0,0);
		}
		// Clamping keeps the index in range: a count of 7 with 5 images lights all 5, and a
		// negative count lights none.
		for(int i=0; i<Mathf.Clamp(count,0,all.Length);i++)
		{

			all[i].color=Color.green;
		}
	}
	// Update is called once per frame
	void Update () {
		change(GameManager.me.pow);	
	}
}
