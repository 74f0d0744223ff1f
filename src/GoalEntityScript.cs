using UnityEngine;

/// <summary>
/// Stepping onto the goal asks the controller to load the scene numbered nextLevel.
/// </summary>
public class GoalEntityScript : GameEntity {

	public int nextLevel;

	public override void PlayerEnteredSpace() {
		controller.NextLevel(nextLevel);
	}
}
