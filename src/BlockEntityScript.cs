/*
 * Turns this tile into a wall showing the second cross sprite once the player steps off it.
 */
using UnityEngine;

public class BlockEntityScript : GameEntity {
	protected Sprite[] image;

	// Use this for initialization
	void Start () {
		base.Start();
		image = Resources.LoadAll<Sprite>("sprites/cross");
	}
	
	public override void PlayerExitedSpace() {
		isWall = true;
		spriteRender.sprite = image[1];
	}
}
