/*
 * Lays out a 10 by 10 grid whose goal leads to level 6. Every cell starts as one shared wall Tile,
 * then chosen cells are overwritten with floor, coloured buttons and gates, a falling wall and the
 * goal. DefineLevel only fills LevelCreator's width, height, levelMap and player start.
 */
using UnityEngine;

public class CreateLevel5 : LevelCreator
{
    public CreateLevel5()
    {

    }

    public override void DefineLevel()
    {
        this.width = 10;
        this.height = 10;

        // Indexed as [x, y], with x below width and y below height, matching the fill loops.
        levelMap = new Tile[width, height];

        Tile wall = new Tile(Tile.TileType.WALL, null);
		Tile empty = new Tile (Tile.TileType.EMPTY, null);
        Tile falling = new Tile(Tile.TileType.FALLING_WALL, null);
        Tile fragileWall = new Tile(Tile.TileType.FRAGILE_WALL, null);

        // Every cell holds the same wall object, so changing that one Tile would change every cell
        // still pointing at it.
        for (int i = 0; i < width; i++) {
			for (int j = 0; j < height; j++) {
				this.levelMap [i, j] = wall;
			}
		}

		playerX = 1;
		playerY = 5;

        // Buttons and gates are linked only by colour, e.g. the yellow button at (1,1) and the
        // yellow gate at (3,2).
        levelMap[1, 1] = new Tile(Tile.TileType.BUTTON, new object[] { Identifier.Col.YELLOW });
        levelMap[1, 2] = empty;
        levelMap[1, 3] = empty;
        levelMap[1, 4] = empty;
        levelMap[1, 7] = new Tile(Tile.TileType.BUTTON, new object[] { Identifier.Col.BLUE });
        levelMap[1, 8] = empty;
        levelMap[2, 4] = empty;
        levelMap[2, 8] = empty;
        levelMap[3, 1] = falling;
        levelMap[3, 2] = new Tile(Tile.TileType.GATE, new object[] { Identifier.Col.YELLOW });
        levelMap[3, 3] = empty;
        levelMap[3, 4] = empty;
        levelMap[3, 5] = empty;
        levelMap[3, 6] = new Tile(Tile.TileType.BUTTON, new object[] { Identifier.Col.GREEN });
        levelMap[3, 8] = empty;
        levelMap[4, 1] = empty;
        levelMap[4, 3] = empty;
        levelMap[4, 8] = empty;
        levelMap[5, 1] = empty;
        levelMap[5, 3] = empty;
        levelMap[5, 5] = empty;
        levelMap[5, 6] = empty;
        levelMap[5, 7] = empty;
        levelMap[5, 8] = empty;
        levelMap[6, 1] = empty;
        levelMap[6, 3] = empty;
        levelMap[6, 4] = empty;
        levelMap[6, 5] = empty;
        levelMap[7, 1] = empty;
        levelMap[7, 5] = empty;
        levelMap[7, 6] = new Tile(Tile.TileType.GATE, new object[] { Identifier.Col.BLUE });
        levelMap[7, 7] = new Tile(Tile.TileType.GATE, new object[] { Identifier.Col.RED });
        levelMap[7, 8] = new Tile(Tile.TileType.GATE, new object[] { Identifier.Col.GREEN });
        levelMap[8, 1] = new Tile(Tile.TileType.BUTTON, new object[] { Identifier.Col.RED });
        levelMap[8, 3] = empty;
        levelMap[8, 4] = empty;
        levelMap[8, 5] = empty;
        // The 6 becomes nextLevel on the goal's GoalEntityScript.
        levelMap[8, 8] = new Tile(Tile.TileType.GOAL, new object[] { 6 });

        // Done last, so the start cell (1,5) is floor whatever the layout put there.
        levelMap[playerX, playerY] = empty;
    }
}
