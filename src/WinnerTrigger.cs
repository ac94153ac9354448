using UnityEngine;

[System.Serializable]
public class WinnerTrigger : MonoBehaviour {
	/// <summary>
	/// Starts at -1 so the first racer through becomes index 0.
	/// </summary>
	public int counter = -1;
	public string[] winners_name;
	private bool Pos_flag = true;
	public virtual void Start() {
	}
	public virtual void Update() {
	}
	public virtual void OnTriggerEnter(Collider hit) {
		if(hit.gameObject.tag == "Player" || hit.gameObject.tag == "AI")
		{
			if(hit.gameObject.tag == "AI")
				hit.gameObject.transform.parent.GetComponent<Rigidbody>().isKinematic = true;
			if(hit.gameObject.tag == "Player" && Hit_with_wall.thisGameObject.checkPoint_counter != 5)
			{
				print("wrong way");
				return;
			}
			// Every finishing racer raises the counter, but only the first three are recorded in
			// winners_name, which needs at least three slots.
			counter++;
			if(counter < 3)
			{
				winners_name[counter] = hit.gameObject.name;
				// A finish only counts once the player's checkpoint counter reads 5.
				if(Hit_with_wall.thisGameObject.checkPoint_counter == 5)
				{
					hit.attachedRigidbody.isKinematic = true;
					// to get the order of the player
					if(winners_name[0] == "Player")
					{
						buttonsScript.thisGameObject.levelCompelete(0);
						Pos_flag = false;
						return;
					}
					else
					{
						if(winners_name[1] == "Player")
						{
							buttonsScript.thisGameObject.levelCompelete(1);
							Pos_flag = false;
							return;
						}
					}
				}
				else
				{
					print("wrong way");
				}
			}
		}
		// if the other player reach the endline and player on the third
		if(Hit_with_wall.thisGameObject.checkPoint_counter == 5 && counter >= 2)
		{
			int i = 0;
			for(i = 0; i < 3; i++)
			{
				if(winners_name[i] == "Player")
				{
					buttonsScript.thisGameObject.levelCompelete(i);
					Pos_flag = false;
					break;
					// leave the loop
				}
			}
			if(Pos_flag == true)
				buttonsScript.thisGameObject.levelCompelete(i);
		}
	}
}
