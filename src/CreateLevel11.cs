/*
 * Builds a 10 by 11 grid of walls for a puzzle of coloured buttons and gates, with the player
 * starting at (8,2). A button of each colour sits in column 6 or 8, and gates of matching colours
 * stand in columns 1, 2, 4 and 7, mixed with falling, fragile and block tiles. Later writes to a
 * cell replace earlier ones, so the order of these assignments matters.
 */
using UnityEngine;

public class CreateLevel11 : LevelCreator {

	public override void DefineLevel() {
		Tile wall = new Tile(Tile.TileType.WALL);
		Tile empty = new Tile(Tile.TileType.EMPTY);
		Tile falling = new Tile(Tile.TileType.FALLING_WALL);
		Tile fragile = new Tile(Tile.TileType.FRAGILE_WALL);

		Tile ball = new Tile(Tile.TileType.BALL);
		Tile block = new Tile(Tile.TileType.BLOCK);

		this.width = 10;
		this.height = 11;
		levelMap = new Tile[width, height];

		for(var x = 0; x < width; x++) {
			for(var y = 0; y < height; y++) {
				levelMap[x,y] = wall;
			}
		}
		playerX = 8;
		playerY = 2;
		//start

		levelMap[1, 2] = falling;
		// Two blue gates stack in column 1 between falling tiles at (1,2) and (1,5); the blue
		// button is at (6,8).
		levelMap[1, 3] = new Tile(Tile.TileType.GATE, Identifier.Col.BLUE);
		levelMap[1, 4] = new Tile(Tile.TileType.GATE, Identifier.Col.BLUE);
		levelMap[1, 5] = falling;
		levelMap[1, 6] = falling;
		levelMap[1, 7] = fragile;
		levelMap[1, 8] = fragile;
		levelMap[1, 9] = fragile;

		// Red, yellow and green gates fill the top of column 2, above a stack of three falling
		// tiles and two fragile ones.
		levelMap[2, 1] = new Tile(Tile.TileType.GATE, Identifier.Col.RED);
		levelMap[2, 2] = new Tile(Tile.TileType.GATE, Identifier.Col.YELLOW);
		levelMap[2, 3] = new Tile(Tile.TileType.GATE, Identifier.Col.GREEN);
		levelMap[2, 4] = falling;
		levelMap[2, 5] = falling;
		levelMap[2, 6] = falling;
		levelMap[2, 7] = fragile;
		levelMap[2, 8] = fragile;
		levelMap[2, 9] = new Tile(Tile.TileType.GATE, Identifier.Col.BLUE);

		// A block waits at (3,8), next to the fragile tile at (2,8) and the yellow gate at (4,8).
		levelMap[3, 1] = empty;
		levelMap[3, 8] = block;

		// Column 4 is open from y=1 to 5 and connects to (5,5), which becomes the goal below.
		levelMap[4, 1] = empty;
		levelMap[4, 2] = empty;
		levelMap[4, 3] = empty;
		levelMap[4, 4] = empty;
		levelMap[4, 5] = empty;
		levelMap[4, 7] = falling;
		levelMap[4, 8] = new Tile(Tile.TileType.GATE, Identifier.Col.YELLOW);
		levelMap[4, 9] = new Tile(Tile.TileType.GATE, Identifier.Col.YELLOW);

		levelMap[5, 5] = empty;
		levelMap[5, 7] = block;

		// The red button at (6,2) can only be reached through the fragile tile at (7,2), right
		// beside the player's start.
		levelMap[6, 2] = new Tile(Tile.TileType.BUTTON, Identifier.Col.RED);
		levelMap[6, 6] = new Tile(Tile.TileType.BUTTON, Identifier.Col.YELLOW);
		levelMap[6, 7] = empty;
		levelMap[6, 8] = new Tile(Tile.TileType.BUTTON, Identifier.Col.BLUE);

		// Column 7 has a falling tile over the fragile one at (7,2), a green gate at (7,3) and a
		// red gate at (7,7).
		levelMap[7, 1] = falling;
		levelMap[7, 2] = fragile;
		levelMap[7, 3] = new Tile(Tile.TileType.GATE, Identifier.Col.GREEN);
		levelMap[7, 7] = new Tile(Tile.TileType.GATE, Identifier.Col.RED);

		// Column 8 runs open from y=3 to 8 below the player's start and ends in the green button
		// at (8,9).
		levelMap[8, 3] = empty;
		levelMap[8, 4] = empty;
		levelMap[8, 5] = empty;
		levelMap[8, 6] = empty;
		levelMap[8, 7] = empty;
		levelMap[8, 8] = empty;
		levelMap[8, 9] = new Tile(Tile.TileType.BUTTON, Identifier.Col.GREEN);

		// (5,5) was set empty above. This later write turns it into the goal, leading to level 12.
		levelMap[5, 5] = new Tile(Tile.TileType.GOAL, 12);

		// Clears the player's start cell, which the fill loop had set to wall.
		levelMap[playerX, playerY] = empty;
	}
}
