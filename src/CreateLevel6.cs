/*
 * Builds a 7 by 4 corridor whose goal leads to level 7: walls everywhere, then floor cells, a ball
 * tile and the goal along row y = 1, plus one floor cell at (3,2).
 */
using UnityEngine;

public class CreateLevel6 : LevelCreator
{
    public CreateLevel6()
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

        levelMap[2, 1] = empty;
        levelMap[2, 1] = ball;
        levelMap[3, 1] = empty;
        levelMap[3, 2] = empty;
        levelMap[4, 1] = empty;
        levelMap[5, 1] = empty;
        // The 7 becomes the goal object's nextLevel.
        levelMap[5, 1] = new Tile(Tile.TileType.GOAL, new object[] { 7 });

        // Clears the start cell (1,1) after the layout is written.
        levelMap[playerX, playerY] = empty;
    }
}
