using UnityEngine;

/// <summary>
/// Destroys its GameObject lifeSpan seconds after Start; set lifeSpan before the first frame.
/// </summary>
public class DestroyDelay : MonoBehaviour
{
	public float lifeSpan; // defined in code that will attach this script

	void Start()
	{
		Destroy(gameObject, lifeSpan);
	}
}
