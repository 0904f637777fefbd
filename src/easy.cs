/*
 * Exposes the instance that woke last through me, with a score and a finish flag.
 */
using UnityEngine;

public class easy : MonoBehaviour {

	public static easy me;
	public int score;
	public bool isfinish;

	void Awake () {
		me=this;
	}
}
