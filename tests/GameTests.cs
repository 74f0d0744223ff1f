using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in is one static scene, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {

	// Builds the scene through the example's scene builder, then runs its first frames.
	static LevelControl Load(int scene) {
		SceneManager.sceneBuilder = Program.BuildScene;
		SceneManager.LoadScene(scene);
		// The first frame ends by replacing the old scene, and the second starts and updates the
		// new components.
		Run(2);
		GameObject controller = GameObject.FindWithTag("GameController");
		return controller == null ? null : controller.GetComponent<LevelControl>();
	}

	static void Run(int frames) {
		for(int i = 0; i < frames; i++)
			Engine.RunFrame(0.05f);
	}

	// A tap reads as down in the first frame and as up in the second.
	static void Press(params string[] keys) {
		// Keys go one at a time, so Press("Up", "Left") spends four frames.
		foreach(string key in keys) {
			Input.Tap(key);
			Run(2);
		}
	}

	static T Only<T>() where T : Object {
		return Object.FindObjectsOfType<T>().Single();
	}

	static void AssertAt(GameEntity e, int x, int y) {
		Assert.Equal((x, y), (e.xPos, e.yPos));
	}

	[Fact]
	public void MenuSelectionWrapsAndSubmitStartsOrQuits() {
		Load(0);
		Text[] labels = Object.FindObjectsOfType<Text>();
		// Play starts white and Quit gray, and Up from the first label wraps to the last.
		Assert.Equal(new[] { Color.white, Color.gray }, labels.Select(l => l.color));
		Press("Up");
		Assert.Equal(new[] { Color.gray, Color.white }, labels.Select(l => l.color));
		Press("Down");
		Assert.Equal(new[] { Color.white, Color.gray }, labels.Select(l => l.color));
		// With Quit selected, Submit requests the quit but leaves the scene at 0, and one more
		// Down wraps back to Play.
		Press("Down", "Submit");
		Assert.True(Application.quitRequested);
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		Press("Down", "Submit");
		Run(1);
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
		Assert.NotNull(Only<PlayerControl>());
	}

	[Fact]
	public void EveryLevelLoadsWithThePlayerAtItsStartAndItsGoalLeadingOn() {
		// One {x, y} start cell per level, and level 11 is the only one not starting in column 1.
		int[,] starts = { { 1, 2 }, { 1, 1 }, { 1, 1 }, { 1, 1 }, { 1, 5 }, { 1, 1 }, { 1, 1 }, { 1, 2 }, { 1, 1 }, { 1, 1 }, { 8, 2 }, { 1, 9 } };
		// For level 12 the expected next level is (12 + 1) % 13 = 0, the menu.
		for(int level = 1; level <= 12; level++) {
			LevelControl control = Load(level);
			Assert.Equal(level, SceneManager.GetActiveScene().buildIndex);
			AssertAt(Only<PlayerControl>(), starts[level - 1, 0], starts[level - 1, 1]);
			Assert.IsType<PlayerControl>(control.GetAt(starts[level - 1, 0], starts[level - 1, 1]));
			// Each goal leads to the next level, the last back to the menu.
			Assert.Equal((level + 1) % 13, Only<GoalEntityScript>().nextLevel);
		}
	}

	[Fact]
	public void AKeyMovesOneCellWallsStopAndTheCameraFollowsWithinItsBounds() {
		LevelControl control = Load(2);
		PlayerControl player = Only<PlayerControl>();
		Transform camera = Camera.main.transform;
		// From (1, 1), Up and Left both leave the player in place.
		Press("Up", "Left");
		AssertAt(player, 1, 1);
		Press("Right");
		AssertAt(player, 2, 1);
		// Grid row 1 is world y -1, and the camera has moved onto the player.
		Assert.Equal((2f, -1f), (player.transform.position.x, player.transform.position.y));
		Assert.Equal((2f, -1f), (camera.position.x, camera.position.y));
		// CameraFollow sits on the controller object, and capping x at 2 holds the camera there
		// when the player reaches column 3.
		control.GetComponent<CameraFollow>().maxXAndY = new Vector2(2f, 0f);
		Press("Right", "Down");
		AssertAt(player, 3, 2);
		Assert.Equal((2f, -2f), (camera.position.x, camera.position.y));
	}

	[Fact]
	public void TheFragileWallBreaksAndTheFallingWallWaitsForThePlayerToLeave() {
		Load(1);
		FallingWallEntityScript falling = Only<FallingWallEntityScript>();
		Press("Right", "Right");
		Assert.Empty(Object.FindObjectsOfType<FragileWallEntityScript>());
		// A second (20 frames) leaves the falling wall at (3, 1), and after the next move it
		// reaches (3, 2) within half a second.
		Run(20);
		AssertAt(falling, 3, 1);
		Press("Right");
		Run(10);
		AssertAt(falling, 3, 2);
	}

	[Fact]
	public void AButtonOpensEveryGateOfItsColourAlone() {
		Load(5);
		// Of the four gates, the yellow ones open: no wall, inactive and hidden, while all others
		// stay shut.
		Press("Up", "Up", "Up", "Up");
		GateEntityScript[] gates = Object.FindObjectsOfType<GateEntityScript>();
		Assert.Equal(4, gates.Length);
		foreach(GateEntityScript gate in gates) {
			bool open = gate.id.GetCol() == Identifier.Col.YELLOW;
			Assert.Equal(open, !gate.isWall);
			Assert.Equal(open, !gate.active);
			Assert.Equal(open, !gate.GetComponent<SpriteRenderer>().enabled);
		}
	}

	[Fact]
	public void APushedBallMovesAndFallsOrStaysWhenBlocked() {
		Load(6);
		FallingWallEntityScript ball = Only<FallingWallEntityScript>();
		Press("Right");
		AssertAt(Only<PlayerControl>(), 2, 1);
		Run(10);
		AssertAt(ball, 3, 2);

		Load(7);
		ball = Only<FallingWallEntityScript>();
		Press("Right", "Right", "Right");
		Run(10);
		AssertAt(ball, 4, 1);
		AssertAt(Only<PlayerControl>(), 3, 1);
	}

	[Fact]
	public void ABlockTurnsIntoAWallOnceLeftAndCanThenBePushed() {
		LevelControl control = Load(10);
		BlockEntityScript block = Only<BlockEntityScript>();
		// Seven Downs leave the block as it was, and the eighth turns it into a wall with the
		// cross_1 sprite.
		Press("Down", "Down", "Down", "Down", "Down", "Down", "Down");
		Assert.False(block.isWall);
		Press("Down");
		Assert.True(block.isWall);
		Assert.Equal("cross_1", block.GetComponent<SpriteRenderer>().sprite.name);
		Press("Up");
		AssertAt(block, 1, 7);
		AssertAt(Only<PlayerControl>(), 1, 8);
		// GetAt gives the first added: the button under the block.
		Assert.IsType<ButtonEntityScript>(control.GetAt(1, 7));
		Assert.Null(control.GetAt(3, 7));
	}

	[Fact]
	public void TheGoalFreezesInputPlaysTheSoundAndLoadsItsSceneAfterASecondAndAHalf() {
		LevelControl control = Load(1);
		AudioSource sound = control.GetComponent<AudioSource>();
		Press("Right", "Right", "Right");
		// Three Rights stop short of the goal, the fourth reaches it at (5, 2), and the following
		// Left is ignored.
		Assert.False(sound.isPlaying);
		Press("Right", "Left");
		Assert.True(sound.isPlaying);
		AssertAt(Only<PlayerControl>(), 5, 2);
		// At 0.05 s a frame, 1.5 s is 30 frames: 27 more still leave scene 1, and the two after
		// that have loaded scene 2.
		Run(27);
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
		Run(2);
		Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
	}

	[Fact]
	public void ResetReloadsTheLevelInItsStartState() {
		Load(1);
		// Reset restores the start cell (1, 2) and the fragile wall broken by the two moves.
		Press("Right", "Right", "Reset");
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
		AssertAt(Only<PlayerControl>(), 1, 2);
		Assert.Single(Object.FindObjectsOfType<FragileWallEntityScript>());
	}

	[Fact]
	public void TheGridMapsCellsToTheWorldAndCountsOffGridAsWallAndFull() {
		LevelControl control = Load(1);
		// With leftCoord 2 and topCoord 1, cell x 3 lands at world x 5 and cell y 4 at world y -5.
		control.leftCoord = 2;
		control.topCoord = 1;
		Assert.Equal((5f, -5f), (control.GposxToSpace(3), control.GposyToSpace(4)));
		// Directions 0 to 3 step left, up, right and down, with up being y - 1.
		Assert.Equal(new[] { -1, 0, 1, 0 }, new[] { 0, 1, 2, 3 }.Select(LevelControl.DirToX));
		Assert.Equal(new[] { 0, -1, 0, 1 }, new[] { 0, 1, 2, 3 }.Select(LevelControl.DirToY));
		// Cells at x -1 and 7 or y -1 and 4 count as wall and full, while (2, 2) is neither.
		Assert.True(control.IsWall(-1, 2) && control.IsWall(7, 2) && control.IsWall(2, -1) && control.IsWall(2, 4));
		Assert.True(control.IsFull(-1, 2) && control.IsFull(7, 2) && control.IsFull(2, -1) && control.IsFull(2, 4));
		Assert.False(control.IsWall(2, 2) || control.IsFull(2, 2));
	}

	[Fact]
	public void IdentifiersMatchByColour() {
		Assert.Equal(new[] { Color.white, Color.red, Color.green, Color.blue, Color.yellow },
			new[] { Identifier.Col.WHITE, Identifier.Col.RED, Identifier.Col.GREEN, Identifier.Col.BLUE, Identifier.Col.YELLOW }.Select(c => new Identifier(c).GetColor()));
		Assert.True(new Identifier(Identifier.Col.RED).Equals(new Identifier(Identifier.Col.RED)));
		Assert.False(new Identifier(Identifier.Col.RED).Equals(new Identifier(Identifier.Col.BLUE)));
	}

	[Fact]
	public void AGoalTileWithoutANumberThrows() {
		Assert.Throws<System.IndexOutOfRangeException>(() => new Tile(Tile.TileType.GOAL));
		Assert.Throws<System.InvalidCastException>(() => new Tile(Tile.TileType.GOAL, "2"));
	}
}
