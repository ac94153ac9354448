/*
 * Drives the pause, game-over and level-complete overlays: one RawImage shows a texture from
 * images while the matching buttons are switched on or off. Awake stores the instance in the
 * static thisGameObject so other scripts, such as WinnerTrigger, can call levelCompelete. Pausing
 * slows time to 0.01 rather than stopping it, and resume, restart, home and next level all set
 * timeScale back to 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class buttonsScript : MonoBehaviour {
	public RawImage image_for_pause_gameOver_GameComplet;
	[System.NonSerialized]
	public static buttonsScript thisGameObject;
	public Button resume_button;
	public Button retry_button;
	public Button restart_button;
	public Button homeButton;
	public Button pauseButton;
	/// <summary>
	/// Indexed 0 for pause, 1 for game over, 2 for a top-three finish and 3 for any other finish,
	/// so it needs at least four entries.
	/// </summary>
	public Texture2D[] images;
	public Button nextlevelbutton;
	public virtual void Awake() {
		// to access it in the other classes
		thisGameObject = this;
	}
	public virtual void Start() {
		// Hidden at start, and only levelCompelete shows it again, and only for a top-three place.
		nextlevelbutton.image.enabled = false;
	}
	public virtual void pause() {
		// A small nonzero scale makes scaled motion nearly stop while the frames keep running.
		Time.timeScale = 0.01f;
		image_for_pause_gameOver_GameComplet.texture = images[0];
		image_for_pause_gameOver_GameComplet.enabled = true;
		// disable pausebutton
		pauseButton.enabled = false;
		pauseButton.image.enabled = false;
		// enable each button
		resume_button.enabled = true;
		resume_button.image.enabled = true;
		retry_button.enabled = true;
		retry_button.image.enabled = true;
		homeButton.enabled = true;
		homeButton.image.enabled = true;
	}
	public virtual void re_start_and_retry() {
		// timeScale is global and carries over into the reloaded scene, so it must be reset to 1
		// here.
		Application.LoadLevel(Application.loadedLevel);
		resume_button.enabled = false;
		resume_button.image.enabled = false;
		retry_button.enabled = false;
		retry_button.image.enabled = false;
		homeButton.enabled = false;
		homeButton.image.enabled = false;
		restart_button.enabled = false;
		restart_button.image.enabled = false;
		Time.timeScale = 1;
	}
	public virtual void resume() {
		Time.timeScale = 1;
		pauseButton.enabled = true;
		pauseButton.image.enabled = true;
		image_for_pause_gameOver_GameComplet.enabled = false;
		resume_button.enabled = false;
		resume_button.image.enabled = false;
		retry_button.enabled = false;
		retry_button.image.enabled = false;
		homeButton.enabled = false;
		homeButton.image.enabled = false;
	}
	public virtual void home_button() {
		// Resetting timeScale first means leaving from the pause menu does not start the next
		// scene slowed.
		Time.timeScale = 1;
		Application.LoadLevel("firstscene");
	}
	public virtual IEnumerator gameOver_Finished() {
		image_for_pause_gameOver_GameComplet.texture = images[1];
		image_for_pause_gameOver_GameComplet.enabled = true;
		pauseButton.enabled = false;
		pauseButton.image.enabled = false;
		restart_button.enabled = true;
		restart_button.image.enabled = true;
		homeButton.enabled = true;
		homeButton.image.enabled = true;
		resume_button.enabled = false;
		resume_button.image.enabled = false;
		retry_button.enabled = false;
		retry_button.image.enabled = false;
		// WaitForSeconds uses scaled time, and this method only waits when it is started as a
		// coroutine.
		yield return new WaitForSeconds(1);
		Show_ads.thisGameObject.show_ads();
	}
	public virtual void levelCompelete(int Player_place) {
		// WinnerTrigger passes a zero-based place, so 0 to 2 are the first three places and 3
		// means the player is not among them.
		if(Player_place >= 3)
		{
			// this mean that you finish the game and your place not in the first three
			image_for_pause_gameOver_GameComplet.texture = images[3];
			image_for_pause_gameOver_GameComplet.enabled = true;
		}
		else
		{
			// this mean that you finish the game and your place in the first three
			image_for_pause_gameOver_GameComplet.texture = images[2];
			image_for_pause_gameOver_GameComplet.enabled = true;
			nextlevelbutton.enabled = true;
			nextlevelbutton.image.enabled = true;
		}
		// Home and restart are offered whatever the place, but timeScale is left unchanged here.
		homeButton.enabled = true;
		homeButton.image.enabled = true;
		restart_button.enabled = true;
		restart_button.image.enabled = true;
	}
	public virtual void nextlevel_button() {
		Time.timeScale = 1;
		Application.LoadLevel("Flow");
	}
}
