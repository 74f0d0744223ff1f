/*
 * Describes one grid cell: the constructor picks a prefab from Resources by tile type and keeps
 * the goal's next level or the button or gate colour. AddObject then has the LevelControl
 * instantiate that prefab at a grid position and copies the stored value onto the new object's
 * components. EMPTY tiles have no prefab and are never placed.
 */
using UnityEngine;

public class Tile
{
    public enum TileType { EMPTY, WALL, GOAL, FRAGILE_WALL, FALLING_WALL, BUTTON, GATE, BALL, BLOCK };

    private TileType type;
    private GameObject myGO;

    private int nextLevel;
    private Identifier.Col targetID;

    /// <summary>
    /// Only GOAL reads parameters[0], as a boxed int, and only BUTTON and GATE read it, as an
    /// Identifier.Col. Other types accept null. EMPTY matches no case, so myGO stays null.
    /// </summary>
    public Tile(TileType t, params object[] parameters)
    {
        this.type = t;
        switch (t)
        {
            case TileType.WALL:
                myGO = (GameObject)Resources.Load("entities/Wall", typeof(GameObject));
                break;
            case TileType.GOAL:
                myGO = (GameObject)Resources.Load("entities/Goal", typeof(GameObject));
                nextLevel = (int)parameters[0];
                break;
            case TileType.FRAGILE_WALL:
                myGO = (GameObject)Resources.Load("entities/FragileWall", typeof(GameObject));
                break;
            case TileType.FALLING_WALL:
                myGO = (GameObject)Resources.Load("entities/FallingWall", typeof(GameObject));
                break;
            case TileType.BUTTON:
                myGO = (GameObject)Resources.Load("entities/Button", typeof(GameObject));
                targetID = (Identifier.Col)parameters[0];
                break;
            case TileType.GATE:
                myGO = (GameObject)Resources.Load("entities/Gate", typeof(GameObject));
                targetID = (Identifier.Col)parameters[0];
                break;
            case TileType.BALL:
                myGO = (GameObject)Resources.Load("entities/Ball", typeof(GameObject));
                break;
            case TileType.BLOCK:
                myGO = (GameObject)Resources.Load("entities/Block", typeof(GameObject));
                break;
        }
    }

    /// <summary>
    /// Skips tiles without a prefab. Otherwise the controller returns the new instance, and the
    /// goal and button or gate prefabs must carry GoalEntityScript or GameEntity, else GetComponent
    /// gives null and the assignment throws.
    /// </summary>
    public void AddObject(LevelControl controller, int x, int y)
    {
        if (myGO != null && this.type != TileType.EMPTY)
        {
            GameObject newInstance = controller.AddObject(x, y, myGO);

            switch (this.type) {
                case TileType.GOAL:
                    GoalEntityScript ges = newInstance.GetComponent<GoalEntityScript>();
                    ges.nextLevel = this.nextLevel;
                    break;
                case TileType.BUTTON:
                    GameEntity entity = newInstance.GetComponent<GameEntity>();
                    // Each placed button or gate gets its own Identifier built from the stored
                    // colour.
                    entity.id = new Identifier(targetID);
                    break;
                case TileType.GATE:
                    GameEntity entity2 = newInstance.GetComponent<GameEntity>();
                    entity2.id = new Identifier(targetID);
                    break;
                default:
                    break;
            }
        }
    }

}
