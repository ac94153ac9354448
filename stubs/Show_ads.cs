// Stand-in for the game's ad service, which is not rebuilt here: it reaches no network, it only
// counts the ads asked for and prints a line for each.
using UnityEngine;

public class Show_ads : MonoBehaviour {
	[System.NonSerialized]
	public static Show_ads thisGameObject;
	public int count;
	public virtual void Awake() {
		thisGameObject = this;
	}
	public virtual void show_ads() {
		count++;
		print("ad " + count + " shown");
	}
}
