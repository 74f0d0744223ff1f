/*
 * Tries to drop the tile one grid row (y+1) every SECONDS_BETWEEN_FALL seconds, and restarts the
 * timer whether or not the move succeeded.
 */
using UnityEngine;

public class FallingWallEntityScript : GameEntity {

	protected float timer;
	public float SECONDS_BETWEEN_FALL = .25f;

	void Update ()  {
		timer+= Time.deltaTime;
		if(timer >= SECONDS_BETWEEN_FALL) {
			TryToMove(0, 1);
			timer = 0;
		}
	}
	
	private void TryToMove(int x, int y) {
		base.TryToMove(x, y);
		timer = 0;
	}
}
