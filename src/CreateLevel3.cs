/*
 * Builds a 7 by 8 grid of walls with the player at (1,1) and a goal tile built with 4 at (3,1).
 * The goal's only non-wall neighbour is the falling tile at (4,1), the top of a stack of falling
 * tiles in column 4.
 */
using UnityEngine;

public class CreateLevel3 : LevelCreator {

	public override void DefineLevel() {
		Tile wall = new Tile(Tile.TileType.WALL);
		Tile empty = new Tile(Tile.TileType.EMPTY);
		Tile falling = new Tile(Tile.TileType.FALLING_WALL);
		Tile fragile = new Tile(Tile.TileType.FRAGILE_WALL);

		this.width = 7;
		this.height = 8;
		levelMap = new Tile[width, height];

		for(var x = 0; x < width; x++) {
			for(var y = 0; y < height; y++) {
				levelMap[x,y] = wall;
			}
		}
		playerX = 1;
		playerY = 1;
		//START
		levelMap[1,2] = empty;
		levelMap[1,3] = empty;

		// Column 2 stacks a falling tile over a fragile one above the open cells from y=4 to 6.
		levelMap[2,2] = falling;
		levelMap[2,3] = fragile;
		levelMap[2,4] = empty;
		levelMap[2,5] = empty;
		levelMap[2,6] = empty;
		levelMap[3,5] = empty;

		// Three falling tiles at y=1 to 3 rest on the fragile tile at (4,4), with open cells at
		// (4,5) and (4,6) below.
		levelMap[4,1] = falling;
		levelMap[4,2] = falling;
		levelMap[4,3] = falling;
		levelMap[4,4] = fragile;
		levelMap[4,5] = empty;
		levelMap[4,6] = empty;

		levelMap[5,3] = empty;
		levelMap[5,4] = empty;
		levelMap[5,5] = empty;

		// Placed after the columns are filled, so it sits between the wall at (2,1) and the
		// falling tile at (4,1).
		levelMap[3,1] = new Tile(Tile.TileType.GOAL, 4);

		// Clears the player's start cell, which the fill loop had set to wall.
		levelMap[playerX, playerY] = empty;
	}
}
