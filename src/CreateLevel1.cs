/*
 * Builds a 7 by 4 grid of walls with one open row at y=2. The player starts at (1,2), a fragile
 * wall at (3,2) with a falling wall above it at (3,1) stands on the way, and a goal tile built
 * with 2 sits at (5,2).
 */
using UnityEngine;

public class CreateLevel1 : LevelCreator {

	public override void DefineLevel() {
		Tile wall = new Tile(Tile.TileType.WALL);
		Tile empty = new Tile(Tile.TileType.EMPTY);
		Tile falling = new Tile(Tile.TileType.FALLING_WALL);
		Tile fragile = new Tile(Tile.TileType.FRAGILE_WALL);

		this.width = 7;
		this.height = 4;
		levelMap = new Tile[width, height];

		for(var x = 0; x < width; x++) {
			for(var y = 0; y < height; y++) {
				levelMap[x,y] = wall;
			}
		}
		playerX = 1;
		playerY = 2;

		levelMap[2, 2] = empty;
		levelMap[3, 1] = falling;
		levelMap[3, 2] = fragile;
		levelMap[4, 2] = empty;
		levelMap[5, 2] = new Tile(Tile.TileType.GOAL, 2);
		// Clears the player's start cell, which the fill loop had set to wall.
		levelMap[playerX, playerY] = empty;
	}
}
