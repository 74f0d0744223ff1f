/*
 * Builds a 5 by 6 grid of walls where an L-shaped path leads from the player at (1,1) to a goal
 * tile built with 3 at (1,3). The goal's only non-wall neighbour is the falling tile at (2,3),
 * which has a fragile tile at (2,4) below it.
 */
using UnityEngine;

public class CreateLevel2 : LevelCreator {
	
	public override void DefineLevel() {
		Tile wall = new Tile(Tile.TileType.WALL);
		Tile empty = new Tile(Tile.TileType.EMPTY);
		Tile falling = new Tile(Tile.TileType.FALLING_WALL);
		Tile fragile = new Tile(Tile.TileType.FRAGILE_WALL);

		this.width = 5;
		this.height = 6;
		levelMap = new Tile[width, height];

		for(var x = 0; x < width; x++) {
			for(var y = 0; y < height; y++) {
				levelMap[x,y] = wall;
			}
		}
		playerX = 1;
		playerY = 1;

		// Open path runs right along y=1, then down column 3 to (3,4).
		levelMap[2,1] = empty;
		levelMap[3,1] = empty;
		levelMap[3,2] = empty;
		levelMap[3,3] = empty;
		levelMap[3,4] = empty;

		levelMap[2,4] = fragile;

		levelMap[2,3] = falling;

		levelMap[1,3] = new Tile(Tile.TileType.GOAL, 3);

		// Clears the player's start cell, which the fill loop had set to wall.
		levelMap[playerX, playerY] = empty;
	}
}
