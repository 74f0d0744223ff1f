/*
 * Destroys this tile's game object as soon as the player steps into its cell.
 */
using UnityEngine;

public class FragileWallEntityScript : GameEntity {
	
	public override void PlayerEnteredSpace() {
		SelfDestruct();
	}
}
