/*
 * Builds a 7 by 6 level whose goal leads to level 10. Block tiles are spread among floor cells
 * around a red button and two red gates, one of them beside the goal.
 */
using UnityEngine;

public class CreateLevel9 : LevelCreator
{
    public CreateLevel9()
    {
		
	}

    public override void DefineLevel()
    {
        this.width = 7;
        this.height = 6;
        levelMap = new Tile[width, height];

        Tile wall = new Tile(Tile.TileType.WALL, null);
		Tile empty = new Tile (Tile.TileType.EMPTY, null);
        Tile falling = new Tile(Tile.TileType.FALLING_WALL, null);
        Tile fragileWall = new Tile(Tile.TileType.FRAGILE_WALL, null);
        // Every block cell uses this one instance; each cell still gets its own object when
        // placed.
        Tile block = new Tile(Tile.TileType.BLOCK, null);

        for (int i = 0; i < width; i++) {
			for (int j = 0; j < height; j++) {
				this.levelMap [i, j] = wall;
			}
		}

		playerX = 1;
		playerY = 1;

        levelMap[1, 2] = empty;
        levelMap[1, 3] = block;

        // Red gates at (2,1) and (5,4) share the colour of the button at (4,1).
        levelMap[2, 1] = new Tile(Tile.TileType.GATE, new object[] { Identifier.Col.RED });
        levelMap[2, 2] = block;
        levelMap[2, 3] = empty;
        levelMap[2, 4] = block;

        levelMap[3, 1] = block;
        levelMap[3, 2] = empty;
        levelMap[3, 4] = empty;

        levelMap[4, 1] = new Tile(Tile.TileType.BUTTON, new object[] { Identifier.Col.RED });
        levelMap[4, 2] = block;
        levelMap[4, 4] = block;

        levelMap[5, 4] = new Tile(Tile.TileType.GATE, new object[] { Identifier.Col.RED });

        // Goal at (5,3), next to the red gate at (5,4); 10 is the next level number.
        levelMap[5, 3] = new Tile(Tile.TileType.GOAL, new object[] { 10 });

        // Start cell (1,1) is forced to floor after everything else.
        levelMap[playerX, playerY] = empty;
    }
}
