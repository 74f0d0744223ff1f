/*
 * Subclasses fill width, height, levelMap and the player start in DefineLevel; CreateLevel then
 * spawns the player first and asks each non-null Tile to add its object.
 */
using UnityEngine;

public abstract class LevelCreator : MonoBehaviour {

	public int width;
	public int height;
	protected Tile[,] levelMap;
	protected int playerX, playerY;

	public abstract void DefineLevel();

	public void CreateLevel(LevelControl controller) {
		// The player goes in before any tile, so its cell is already full when the tile loop
		// reaches it.
		controller.AddPlayer(playerX, playerY);

		for(var i = 0; i < width; i++) {
			for(var j = 0; j < height; j++) {
				if(levelMap[i,j] != null)
					levelMap[i,j].AddObject(controller, i, j);
			}
		}
	}
}
