/*
 * Reads one direction or reset press per frame while canMove is set. A move plays a sound and
 * tries the step; if it is blocked, it pushes whatever is in the way, refreshes the grid, and
 * tries once more.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class PlayerControl : GameEntity {

	private bool hasMoved;
	private AudioSource audio;
	public bool canMove = true;

	// Use this for initialization
	void Start () {
		base.Start();
	}
	
	// Update is called once per frame
	void Update () {
		if(!canMove)
			return;

		bool left = Input.GetButtonDown("Left");
		bool right = Input.GetButtonDown("Right");
		bool up = Input.GetButtonDown("Up");
		bool down  = Input.GetButtonDown("Down");
		bool reset = Input.GetButtonDown("Reset");

		if(reset) {
			// Reset reloads the current scene by build index and skips any move this frame.
			SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
			return;
		}

		// Only one direction counts per frame, checked in the order left, right, up, down.
		if(left) {
			PushMove(0);
		}
		else if(right) {
			PushMove(2);
		}
		else if(up) {
			PushMove(1);
		}
		else if(down) {
			PushMove(3);
		}
	}

	private void PushMove(int dir) {
		AudioSource audio = GetComponent<AudioSource>();
		audio.Play();

		int x = LevelControl.DirToX(dir);
		int y = LevelControl.DirToY(dir);

		bool succeeded = TryToMove(x, y);

		if(!succeeded) { //try to move a - probably - moveable in the way
			controller.Push(xPos, yPos, dir);
			// Without this refresh, the cell the pushed object just left would still be marked
			// full and the second attempt would fail.
			controller.UpdateLocations();
			TryToMove(x, y);
		}
	}
}
