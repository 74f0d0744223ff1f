/*
 * Base behaviour for every grid object. It holds the entity's cell, finds the LevelControl on the
 * object tagged GameController in Start, and moves by checking that controller's wall and full
 * arrays. LevelControl calls its virtual hooks when the player enters or leaves the cell, or when
 * a signal of the matching colour is triggered.
 */
using UnityEngine;

public class GameEntity : MonoBehaviour {

	public int xPos;
	public int yPos;

	protected LevelControl controller;
	protected SpriteRenderer spriteRender;
	public bool pushable;
	public bool isWall;
	public bool canMoveThroughFull;

	/// <summary>
	/// Entities default to white; Start tints the sprite with this colour.
	/// </summary>
	public Identifier id = new Identifier(Identifier.Col.WHITE);
	public bool active = true;

	// Use this for initialization
	protected void Start () {
		controller = GameObject.FindWithTag("GameController").GetComponent<LevelControl>();
		spriteRender = gameObject.GetComponent<SpriteRenderer>();
		spriteRender.color = id.GetColor();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Marks the new cell full, and wall if isWall, without clearing the old one; the stale flags
	/// last until LevelControl.UpdateLocations rebuilds the arrays.
	/// </summary>
	public void MoveRelative(int x, int y) {
		xPos += x;
		yPos += y;
		controller.SetTransform(gameObject, xPos, yPos);
		controller.full[xPos, yPos] = true;
		if(isWall) controller.wall[xPos, yPos] = true;

	}

	/// <summary>
	/// Cells off the grid count as walls in IsWall, so this refuses them; canMoveThroughFull lets
	/// the entity enter a cell held by another active entity. Returns whether the move happened.
	/// </summary>
	public bool TryToMove(int x, int y) {
		if(!controller.IsWall(xPos+x, yPos+y)){
			if(canMoveThroughFull || !controller.IsFull(xPos+x, yPos+y)) {
				MoveRelative(x,y);
				return true;
			}
		}
		return false;
	}

	protected void SelfDestruct() {
		GameObject.Destroy(gameObject);
	}

	// some stuff to override
	public virtual void PlayerEnteredSpace() {
		return;
	}

	public virtual void PlayerExitedSpace() {
		return;
	}

	public virtual void Trigger(int value) {
		return;
	}
}
