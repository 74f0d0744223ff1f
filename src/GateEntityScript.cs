using UnityEngine;

/// <summary>
/// Any trigger value opens the gate: it stops being a wall, no longer fills its cell, and its
/// sprite is hidden.
/// </summary>
public class GateEntityScript : GameEntity {

	public override void Trigger(int value) {
		isWall = false;
		active = false;

		gameObject.GetComponent<SpriteRenderer>().enabled = false;
	}
}
