/*
 * Holds a selector's current item, its watch button, price and lock parts, and per-item unlock
 * flags: Awake puts the instance in a static field, and Start loads each locks[i] from PlayerPrefs
 * key watchVedio_level+i, so locks must be assigned first.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ca.NorsaVik.CoverFlow {
	[System.Serializable]
	public class FlowView : MonoBehaviour {
		[System.NonSerialized]
		public static FlowView thisGameObject;
		public GameObject watchvedio_Button;
		public Text PriceText;
		public Image Lock;
		public int _current;
		// 1 where that item is unlocked
		public int[] locks;
		public virtual void Awake() {
			thisGameObject = this;
		}
		public virtual void Start() {
			for(int i = 0; i < locks.Length; i++)
				locks[i] = PlayerPrefs.GetInt("watchVedio_level" + i);
		}
	}
}
