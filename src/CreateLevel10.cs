/*
 * Builds a 5 by 11 grid of walls with the player at (1,1). Column x=1 holds green, red, blue and
 * yellow buttons with open cells between them. Gates of the same colours sit in columns 2 and 3,
 * and a goal tile built with 11 is at (3,9).
 */
using UnityEngine;

public class CreateLevel10 : LevelCreator {

	public override void DefineLevel() {
		Tile wall = new Tile(Tile.TileType.WALL);
		Tile empty = new Tile(Tile.TileType.EMPTY);
		Tile falling = new Tile(Tile.TileType.FALLING_WALL);
		Tile fragile = new Tile(Tile.TileType.FRAGILE_WALL);

		Tile ball = new Tile(Tile.TileType.BALL);
		Tile block = new Tile(Tile.TileType.BLOCK);

		this.width = 5;
		this.height = 11;
		levelMap = new Tile[width, height];

		for(var x = 0; x < width; x++) {
			for(var y = 0; y < height; y++) {
				levelMap[x,y] = wall;
			}
		}
		playerX = 1;
		playerY = 1;

		// The only open cell below the player's start, leading to the column of buttons.
		levelMap[1, 2] = empty;

		levelMap[1, 3] = new Tile(Tile.TileType.BUTTON, Identifier.Col.GREEN);
		levelMap[1, 4] = empty;
		levelMap[1, 5] = new Tile(Tile.TileType.BUTTON, Identifier.Col.RED);
		levelMap[1, 6] = empty;
		levelMap[1, 7] = new Tile(Tile.TileType.BUTTON, Identifier.Col.BLUE);
		// A block separates the blue button at (1,7) from the yellow one at (1,9).
		levelMap[1, 8] = block;
		levelMap[1, 9] = new Tile(Tile.TileType.BUTTON, Identifier.Col.YELLOW);

		// A ball sits right of the player's start, with the red gate below it at (2,2).
		levelMap[2, 1] = ball;
		levelMap[2, 2] = new Tile(Tile.TileType.GATE, Identifier.Col.RED);
		levelMap[2, 8] = new Tile(Tile.TileType.GATE, Identifier.Col.YELLOW);

		// The green and blue gates at (3,2) and (3,3) close off the open run from (3,4) to (3,8)
		// that ends at the goal.
		levelMap[3, 1] = empty;
		levelMap[3, 2] = new Tile(Tile.TileType.GATE, Identifier.Col.GREEN);
		levelMap[3, 3] = new Tile(Tile.TileType.GATE, Identifier.Col.BLUE);
		levelMap[3, 4] = empty;
		levelMap[3, 5] = empty;
		levelMap[3, 6] = empty;
		levelMap[3, 7] = empty;
		levelMap[3, 8] = empty;
		levelMap[3, 9] = new Tile(Tile.TileType.GOAL, 11);

		// Clears the player's start cell, which the fill loop had set to wall.
		levelMap[playerX, playerY] = empty;
	}
}
