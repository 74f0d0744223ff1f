using UnityEngine;

/// <summary>
/// Moves the main camera after toFollow. On each axis where the target is further than that axis's
/// margin from the camera, the camera takes the target's coordinate, kept between minXAndY and maxXAndY.
/// </summary>
public class CameraFollow : MonoBehaviour {

	public float xMargin;
	public float yMargin;
	public Vector2 minXAndY;
	public Vector2 maxXAndY;
	public Transform toFollow;

	// Update is called once per frame
	void Update () {
		Vector3 pos = Camera.main.transform.position;
		if(System.Math.Abs(toFollow.position.x - pos.x) > xMargin)
			pos.x = System.Math.Clamp(toFollow.position.x, minXAndY.x, maxXAndY.x);
		if(System.Math.Abs(toFollow.position.y - pos.y) > yMargin)
			pos.y = System.Math.Clamp(toFollow.position.y, minXAndY.y, maxXAndY.y);
		Camera.main.transform.position = pos;
	}
}
