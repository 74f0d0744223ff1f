/*
 * Builds a 7 by 4 level whose goal leads to level 8. It has a ball tile, a green button, a green
 * gate, floor along row y = 1 and the goal at (5,1).
 */
using UnityEngine;

public class CreateLevel7 : LevelCreator
{
    public CreateLevel7()
    {

    }

    public override void DefineLevel()
    {
        this.width = 7;
        this.height = 4;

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
		playerY = 1;

        // Green button at (1,2), paired only by colour with the green gate at (3,2).
        levelMap[1, 2] = new Tile(Tile.TileType.BUTTON, new object[] { Identifier.Col.GREEN });
        levelMap[2, 1] = ball;
        levelMap[3, 1] = empty;
        levelMap[3, 2] = new Tile(Tile.TileType.GATE, new object[] { Identifier.Col.GREEN });
        levelMap[4, 1] = empty;
        levelMap[5, 1] = empty;
        // Goal at (5,1); its parameter 8 is the next level number.
        levelMap[5, 1] = new Tile(Tile.TileType.GOAL, new object[] { 8 });

        // Start cell (1,1) is set to floor last.
        levelMap[playerX, playerY] = empty;
    }
}
