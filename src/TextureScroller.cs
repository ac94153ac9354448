/*
 * Scrolls the renderer's main texture offset each physics step, in proportion to elapsed game
 * time.
 */
using UnityEngine;

[System.Serializable]
public class TextureScroller : MonoBehaviour {
	public float scrollSpeed = 0.9F;
	public float scrollSpeed2 = 0.9F;
	public virtual void FixedUpdate() {
		float offset = Time.time * scrollSpeed;
		float offset2 = Time.time * scrollSpeed2;
		// scrollSpeed2 drives the horizontal offset and scrollSpeed the vertical one, so at 2 s
		// with both at 0.9 each offset is 1.8.
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2(offset2, offset);
	}
}
