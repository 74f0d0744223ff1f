/*
 * Builds a 19 by 18 grid of walls with the player at (1,9) and a ball right beside it at (2,9).
 * Long open runs along row 4, column 8 and row 15 link the areas. Buttons of the four colours lie
 * at (3,7), (4,3), (9,3) and (13,16), while matching gates guard column 15 and the cells around
 * the goal at (17,10).
 */
using UnityEngine;

public class CreateLevel12 : LevelCreator {

	public override void DefineLevel() {
		Tile wall = new Tile(Tile.TileType.WALL);
		Tile empty = new Tile(Tile.TileType.EMPTY);
		Tile falling = new Tile(Tile.TileType.FALLING_WALL);
		Tile fragile = new Tile(Tile.TileType.FRAGILE_WALL);

		Tile ball = new Tile(Tile.TileType.BALL);
		Tile block = new Tile(Tile.TileType.BLOCK);

		this.width = 19;
		this.height = 18;
		levelMap = new Tile[width, height];

		for(var x = 0; x < width; x++) {
			for(var y = 0; y < height; y++) {
				levelMap[x,y] = wall;
			}
		}
		playerX = 1;
		playerY = 9;
		//start

		levelMap[1, 5] = empty;
		levelMap[1, 6] = empty;
		// Below the start, (1,10) is open and the fragile tile at (2,10) leads on to the open
		// cells down column 2.
		levelMap[1, 10] = empty;
		levelMap[1, 13] = empty;
		levelMap[1, 14] = empty;

		// Two falling tiles at (2,4) and (2,5) sit above the yellow gate at (2,6).
		levelMap[2, 4] = falling;
		levelMap[2, 5] = falling;
		levelMap[2, 6] = new Tile(Tile.TileType.GATE, Identifier.Col.YELLOW);
		levelMap[2, 7] = empty;
		levelMap[2, 8] = empty;
		// The ball at (2,9) is the only non-wall cell right of the player's start.
		levelMap[2, 9] = ball;
		levelMap[2, 10] = fragile;
		levelMap[2, 11] = empty;
		levelMap[2, 12] = empty;
		levelMap[2, 13] = empty;
		levelMap[2, 14] = empty;
		levelMap[2, 15] = empty;
		levelMap[2, 16] = fragile;

		// The yellow button at (3,7) is reached from the open cells at (2,7), (2,8) and (3,8).
		levelMap[3, 4] = empty;
		levelMap[3, 7] = new Tile(Tile.TileType.BUTTON, Identifier.Col.YELLOW);
		levelMap[3, 8] = empty;
		levelMap[3, 13] = empty;
		levelMap[3, 14] = empty;
		levelMap[3, 15] = empty;
		levelMap[3, 16] = empty;

		// The red button at (4,3) sits above the start of the open row at y=4.
		levelMap[4, 3] = new Tile(Tile.TileType.BUTTON, Identifier.Col.RED);
		levelMap[4, 4] = empty;
		levelMap[4, 14] = empty;

		levelMap[5, 3] = empty;
		levelMap[5, 4] = empty;
		levelMap[5, 14] = empty;
		levelMap[5, 15] = empty;

		levelMap[6, 3] = empty;
		// A second ball lies in the y=4 row, which runs open from x=3 to x=14.
		levelMap[6, 4] = ball;
		levelMap[6, 15] = empty;

		levelMap[7, 3] = empty;
		levelMap[7, 4] = empty;
		levelMap[7, 15] = empty;

		// Column 8 runs from the y=4 row down to the y=15 row, with a block at (8,5) near its top.
		levelMap[8, 3] = empty;
		levelMap[8, 4] = empty;
		levelMap[8, 5] = block;
		levelMap[8, 6] = empty;
		levelMap[8, 7] = empty;
		levelMap[8, 8] = empty;
		levelMap[8, 9] = empty;
		levelMap[8, 10] = empty;
		levelMap[8, 11] = empty;
		levelMap[8, 12] = empty;
		levelMap[8, 13] = empty;
		levelMap[8, 14] = empty;
		levelMap[8, 15] = empty;

		// The green button at (9,3) sits just above the y=4 row.
		levelMap[9, 3] = new Tile(Tile.TileType.BUTTON, Identifier.Col.GREEN);
		levelMap[9, 4] = empty;
		levelMap[9, 15] = empty;

		levelMap[10, 4] = empty;
		levelMap[10, 15] = empty;

		levelMap[11, 4] = empty;
		levelMap[11, 14] = empty;
		levelMap[11, 15] = empty;

		levelMap[12, 4] = empty;
		levelMap[12, 5] = empty;
		levelMap[12, 14] = empty;

		levelMap[13, 4] = empty;
		levelMap[13, 5] = empty;
		levelMap[13, 12] = empty;
		levelMap[13, 14] = empty;
		// The blue button at (13,16) is reached from the open cells on the right side of the lower
		// area.
		levelMap[13, 16] = new Tile(Tile.TileType.BUTTON, Identifier.Col.BLUE);

		// Blocks at (14,5) and (14,13) lie next to the gates and open cells of column 15.
		levelMap[14, 3] = empty;
		levelMap[14, 4] = empty;
		levelMap[14, 5] = block;
		levelMap[14, 10] = new Tile(Tile.TileType.GATE, Identifier.Col.YELLOW);
		levelMap[14, 11] = empty;
		levelMap[14, 12] = empty;
		levelMap[14, 13] = block;
		levelMap[14, 14] = empty;
		levelMap[14, 16] = empty;

		// In column 15, falling tiles alternate with a blue gate at (15,2) and a red gate at
		// (15,4), and a block at (15,9) sits above the red and green gates at y=10 and y=11.
		levelMap[15, 1] = falling;
		levelMap[15, 2] = new Tile(Tile.TileType.GATE, Identifier.Col.BLUE);
		levelMap[15, 3] = falling;
		levelMap[15, 4] = new Tile(Tile.TileType.GATE, Identifier.Col.RED);
		levelMap[15, 5] = empty;
		levelMap[15, 6] = empty;
		levelMap[15, 7] = empty;
		levelMap[15, 8] = empty;
		levelMap[15, 9] = block;
		levelMap[15, 10] = new Tile(Tile.TileType.GATE, Identifier.Col.RED);
		levelMap[15, 11] = new Tile(Tile.TileType.GATE, Identifier.Col.GREEN);
		levelMap[15, 12] = fragile;
		levelMap[15, 13] = empty;
		levelMap[15, 16] = empty;

		// The blue gate at (16,10) is the goal's only non-wall neighbour.
		levelMap[16, 10] = new Tile(Tile.TileType.GATE, Identifier.Col.BLUE);
		levelMap[16, 12] = empty;
		levelMap[16, 15] = empty;
		levelMap[16, 16] = empty;

		levelMap[17, 12] = empty;
		levelMap[17, 13] = empty;
		levelMap[17, 14] = empty;
		levelMap[17, 15] = empty;
		levelMap[17, 16] = empty;
		// The goal tile is built with 0 and sits at (17,10), walled in except through the blue
		// gate at (16,10).
		levelMap[17, 10] = new Tile(Tile.TileType.GOAL, 0);

		// Clears the player's start cell, which the fill loop had set to wall.
		levelMap[playerX, playerY] = empty;
	}
}
