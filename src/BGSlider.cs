/*
 * Adds nothing of its own, so it behaves exactly like BackgroundMover.
 */
using UnityEngine;

public class BGSlider : BackgroundMover
{
	
}
