/*
 * Builds a 7 by 6 grid of walls with the player at (1,1). Row y=1 runs to a red button at (5,2),
 * and column 1 leads down to a red gate at (1,4) that shuts off row y=4 and the goal tile built
 * with 5 at (5,4).
 */
using UnityEngine;

public class CreateLevel4 : LevelCreator {

	public override void DefineLevel() {
		Tile wall = new Tile(Tile.TileType.WALL);
		Tile empty = new Tile(Tile.TileType.EMPTY);
		Tile falling = new Tile(Tile.TileType.FALLING_WALL);
		Tile fragile = new Tile(Tile.TileType.FRAGILE_WALL);

		width = 7;
		height = 6;

		levelMap = new Tile[width, height];

		for(var x = 0; x < width; x++) {
			for(var y = 0; y < height; y++) {
				levelMap[x,y] = wall;
			}
		}
		playerX = 1;
		playerY = 1;

		levelMap[1,2] = empty;
		levelMap[1,3] = empty;
		// The red gate is the only way from column 1 into row y=4.
		levelMap[1,4] = new Tile(Tile.TileType.GATE, Identifier.Col.RED);

		levelMap[2,1] = empty;
		levelMap[2,4] = empty;

		levelMap[3,1] = empty;
		levelMap[3,4] = empty;

		levelMap[4,1] = empty;
		levelMap[4,4] = empty;

		levelMap[5,1] = empty;
		// A dead end below (5,1); both this button and the gate are built with Identifier.Col.RED.
		levelMap[5,2] = new Tile(Tile.TileType.BUTTON, Identifier.Col.RED);

		levelMap[5,4] = new Tile(Tile.TileType.GOAL, 5);

		// Clears the player's start cell, which the fill loop had set to wall.
		levelMap[playerX, playerY] = empty;
	}
}
