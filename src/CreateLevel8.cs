/*
 * Builds a 7 by 5 level whose goal leads to level 9. A ball sits beside the start, a blue button
 * sits above a falling wall, and two blue gates sit below.
 */
using UnityEngine;

public class CreateLevel8 : LevelCreator
{
    public CreateLevel8()
    {

    }

    public override void DefineLevel()
    {
        this.width = 7;
        this.height = 5;

        levelMap = new Tile[width, height];

        Tile wall = new Tile(Tile.TileType.WALL, null);
		Tile empty = new Tile (Tile.TileType.EMPTY, null);
        Tile falling = new Tile(Tile.TileType.FALLING_WALL, null);
        Tile fragileWall = new Tile(Tile.TileType.FRAGILE_WALL, null);
        Tile ball = new Tile(Tile.TileType.BALL, null);

        for (int i = 0; i < width; i++) {
			for (int j = 0; j < height; j++) {
				this.levelMap [i, j] = wall;
			}
		}

		playerX = 1;
		playerY = 2;

        // One blue button shares its colour with both gates at (2,3) and (3,3).
        levelMap[1, 1] = new Tile(Tile.TileType.BUTTON, new object[] { Identifier.Col.BLUE });
        levelMap[2, 1] = falling;
        levelMap[2, 2] = ball;
        levelMap[2, 3] = new Tile(Tile.TileType.GATE, new object[] { Identifier.Col.BLUE });

        levelMap[3, 2] = empty;
        levelMap[3, 3] = new Tile(Tile.TileType.GATE, new object[] { Identifier.Col.BLUE });

        levelMap[4, 2] = empty;

        // Goal at (5,2) in row y = 2 with the start and the ball; 9 is the next level number.
        levelMap[5, 2] = new Tile(Tile.TileType.GOAL, new object[] { 9 });

        // The start cell (1,2) is cleared to floor last.
        levelMap[playerX, playerY] = empty;
    }
}
