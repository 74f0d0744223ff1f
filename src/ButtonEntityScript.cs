/*
 * Sends trigger value 1 to every entity sharing this button's colour when the player steps on,
 * then shows the pressed sprite.
 */
using UnityEngine;

public class ButtonEntityScript : GameEntity {
	protected Sprite[] image;
	
	void Start () {
		base.Start();
		image = Resources.LoadAll<Sprite>("sprites/button");
	}

	public override void PlayerEnteredSpace() {
		controller.Trigger(id, 1);
		spriteRender.sprite = image[1];
	}
}
