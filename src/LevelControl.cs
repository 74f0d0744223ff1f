/*
 * Owns the level grid at run time. On Start it has the sibling LevelCreator define its map, sets
 * camera bounds, loads the player prefab, clears the occupancy arrays, and then lets the creator
 * spawn every entity through AddPlayer and AddObject. Each frame it rebuilds the full and wall
 * arrays from entity positions and compares the player's cell with last frame's to fire enter and
 * exit hooks. Entities ask IsWall and IsFull before moving, Push shoves a pushable neighbour,
 * Trigger relays a coloured signal, and NextLevel freezes the player and loads another scene after
 * a sound.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class LevelControl : MonoBehaviour {

	/// <summary>
	/// Per-cell flags indexed [x,y]: full marks an active entity and wall marks a blocking one;
	/// both are rebuilt from entitySet every frame.
	/// </summary>
	public bool[,] full;
	public bool[,] wall;
	/// <summary>
	/// Spawned entities in spawn order, with the player first; Update, UpdateLocations and GetAt
	/// skip entries that Unity reports as null after destruction.
	/// </summary>
	List<GameEntity> entitySet;

	//0,0 is at the top left hand corner
	//I chose to implement it this way because it is more logical to me when laying out levels
	//(I do not have to invert my thoughts for the Y axis)
	public float topCoord;
	/// <summary>
	/// Grid-to-world offsets; the world position is scaled grid position plus leftCoord, minus
	/// topCoord on the y axis.
	/// </summary>
	public float leftCoord;

	public float scaleX = 1;
	public float scaleY = 1;

	public GameObject inst;
	private GameObject player;
	private PlayerControl pctrl;
	private CameraFollow follow;
	private LevelCreator level;
	/// <summary>
	/// Player cell as of the previous frame, used to detect moves.
	/// </summary>
	private int pOldX, pOldY;

	private GameObject playerPrefab;

	// Use this for initialization
	void Start () {
		level = gameObject.GetComponent<LevelCreator>();
		// DefineLevel has to run first, since the camera bounds and ClearArrays read the creator's
		// width and height.
		level.DefineLevel();
		follow = gameObject.AddComponent<CameraFollow>();
		follow.xMargin = 0;
		follow.yMargin = 0;
		// Y bounds are negated because grid rows grow downward; with topCoord 0 and height 6 the
		// camera's y range is -6 to 0.
		follow.minXAndY = new Vector2(leftCoord, -(level.height + topCoord));
		follow.maxXAndY = new Vector2(level.width + leftCoord, -topCoord);

		//initial objects
		playerPrefab = (GameObject)Resources.Load("entities/Player", typeof(GameObject));

		// Initialize has to precede CreateLevel so the arrays and entity list exist when objects
		// are added.
		Initialize();
		level.CreateLevel(this);

		GameObject.Instantiate (inst);
	}

	public void Initialize() {
		ClearArrays();
		entitySet = new List<GameEntity>();
	}

	protected void ClearArrays() {
		full = new bool[level.width, level.height];
		wall = new bool[level.width, level.height];
		for(int x = 0; x < level.width; x++) {
			for(int y = 0; y < level.height; y++) {
				full[x, y] = false;
				wall[x, y] = false;
			}
		}
	}

	public void AddPlayer(int x, int y){
		// -1 matches no cell, so the first Update sees the player as having moved.
		pOldX = -1;
		pOldY = -1;

		player = AddObject(x, y, playerPrefab);
		// AddObject returns null for an occupied cell, which would leave the follow target and
		// pctrl unset.
		if(player != null) {
			follow.toFollow = player.transform;
			pctrl = player.GetComponent<PlayerControl>();
		}
	}

	//let a level creator add to the level control
	public GameObject AddObject(int x, int y, GameObject toAdd) {
		// An occupied cell rejects the object and returns null. The wall flag comes from the
		// prefab before instantiation, then the new instance's GameEntity receives the grid
		// position and joins entitySet.
		if(!full[x, y]) {
			GameEntity entitycmp = toAdd.GetComponent<GameEntity>();
			full[x, y] = true;
			wall[x, y] = entitycmp.isWall;
			GameObject entity = Instantiate(toAdd);

			entitycmp = entity.GetComponent<GameEntity>();

			entitycmp.xPos = x;
			entitycmp.yPos = y;

			SetTransform(entity, x, y);

			if(entitycmp != null)
				entitySet.Add(entitycmp);

			return entity;
		}
		return null;
	}
	
	// Update is called once per frame
	void Update () {
		// Rebuilding first lets the checks below see moves made since the last frame.
		UpdateLocations();
		foreach(GameEntity e in entitySet) {
			if(e != null) {

				//if it is not the player object, and the player has moved since the last iteration
				bool hasMoved = (e != pctrl) && (pctrl.xPos != pOldX || pctrl.yPos != pOldY);
				// Example: the player steps from (1,1) to (2,1); an entity at (2,1) gets
				// PlayerEnteredSpace and one at (1,1) gets PlayerExitedSpace.
				if(hasMoved && e.xPos == pctrl.xPos && e.yPos == pctrl.yPos)
					e.PlayerEnteredSpace();
				else if(hasMoved && e.xPos == pOldX && e.yPos == pOldY)
					e.PlayerExitedSpace();
			}
		}
		// Saved after the loop so every entity compares against the same previous cell.
		pOldX = pctrl.xPos;
		pOldY = pctrl.yPos;
	}

	public void SetTransform(GameObject toset, int x, int y) {
		toset.transform.position = new Vector3(GposxToSpace(x),
		                                              GposyToSpace(y),
		                                              toset.transform.position.z);
	}

	public float GposxToSpace(int x) {
		// Example: x=3 with scaleX 1 and leftCoord -2 gives a world x of 1.
		return x * scaleX + leftCoord;
	}

	public float GposyToSpace(int y) {
		// Grid y grows downward while world y grows upward, hence the minus sign; y=2 with scaleY
		// 1 and topCoord 0 gives -2.
		return -y * scaleY - topCoord;
	}

	public bool IsWall(int x, int y) {
		// Cells outside the grid count as walls, so nothing moves off the map.
		if(x < 0 || y < 0 || x >= level.width || y >= level.height)
			return true;
		return wall[x,y];
	}

	public bool IsFull(int x, int y) {
		// Cells outside the grid also count as full.
		if(x < 0 || y < 0 || x >= level.width || y >= level.height)
			return true;
		return full[x,y];
	}

	public void UpdateLocations() {
		// Each cell starts false and is ORed per entity, so a single wall or active entity marks
		// it; an opened gate is inactive and not a wall, so its cell frees up.
		ClearArrays();

		foreach (GameEntity e in entitySet) {
			if(e != null) {
				wall[e.xPos, e.yPos] = wall[e.xPos, e.yPos] || e.isWall;
				full[e.xPos, e.yPos] = full[e.xPos, e.yPos] || e.active;
			}
		}
	}

	/// <summary>
	/// Directions: 0 is left, 1 up, 2 right, 3 down; up is -1 in y because grid rows grow downward.
	/// </summary>
	public static int DirToX(int dir) {
		if(dir == 0)
			return -1;
		if(dir == 2)
			return 1;
		return 0;
	}

	public static int DirToY(int dir) {
		if(dir == 1)
			return -1;
		if(dir == 3)
			return 1;
		return 0;
	}

	/// <summary>
	/// Returns the first non-null entity in spawn order at the cell, or null if there is none; when
	/// several share a cell, the earliest spawned wins.
	/// </summary>
	public GameEntity GetAt(int x, int y) {
		foreach(GameEntity e in entitySet) {
			if(e != null && e.xPos == x && e.yPos == y) {
				return e;
			}
		}
		return null;
	}

	/// <summary>
	/// Looks one step from (x,y) in direction dir and, if the first entity there is pushable, tries
	/// to move it one more step the same way; for example, dir 2 from (3,4) pushes the entity at
	/// (4,4) toward (5,4).
	/// </summary>
	public bool Push(int x, int y, int dir) {
		int xDir = DirToX(dir);
		int yDir = DirToY(dir);

		GameEntity toPush = GetAt(x+xDir, y+yDir);
		if(toPush != null && toPush.pushable) {
			return toPush.TryToMove(xDir, yDir);
		}

		return false;
	}

	public void Trigger(Identifier id, int value) {
		foreach(GameEntity e in entitySet) {
			// Matching is by colour only, so every entity of that Col receives the value, the
			// sender included.
			if(e.id.Equals(id)) {
				e.Trigger (value);
			}
		}
	}

	/// <summary>
	/// Waits delay seconds, then loads the scene by build index.
	/// </summary>
	IEnumerator GotoLevel(int level, float delay) {
		yield return new WaitForSeconds(delay);
		SceneManager.LoadScene(level);
	}

	public void NextLevel(int level) {
		// Input stops first so the player cannot move during the 1.5-second wait.
		pctrl.canMove = false;

		AudioSource audio = GetComponent<AudioSource>();
		audio.Play();
		StartCoroutine(GotoLevel(level, 1.5f));
	}
}
