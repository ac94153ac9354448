/*
 * Tracks the player car: Awake puts this instance in a static field, a trigger adds to the
 * checkpoint count only for the next-numbered checkpoint, and hitting a Wall-tagged object starts
 * buttonsScript's game-over coroutine.
 */
using UnityEngine;

[System.Serializable]
public class Hit_with_wall : MonoBehaviour {
	[System.NonSerialized]
	public static Hit_with_wall thisGameObject;
	public int checkPoint_counter;
	public virtual void Awake() {
		thisGameObject = this;
	}
	public virtual void OnTriggerEnter(Collider hit) {
		// the checkpoints count only in their order
		if(hit.gameObject.name == "CheckPoint" + (checkPoint_counter + 1))
			checkPoint_counter++;
	}
	public virtual void OnCollisionEnter(Collision hit) {
		if(hit.gameObject.tag == "Wall")
			StartCoroutine(buttonsScript.thisGameObject.gameOver_Finished());
	}
}
