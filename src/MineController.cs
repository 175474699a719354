using UnityEngine;

/// <summary>
/// A missile with zero speed, so it keeps the lifespan and hit handling of MissileController.
/// </summary>
public class MineController : MissileController
{
	void Start()
	{
		// this makes the mine stay in one place when spawned
		moveSpeed = 0;
	}
}
