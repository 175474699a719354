/*
 * Scrolls this object left or down at a constant speed and jumps it back by one travel distance
 * each time it passes its target, giving a looping scroll; coroutines can hold the start and
 * freeze it later.
 */
using UnityEngine;
using System.Collections;

public class Slider : MonoBehaviour {

	public enum ScrollDirection
	{
		Left,
		Down
	};
	public ScrollDirection myDirection;
	
	public float nScrollSpeed = 10.0f;
	
	public float nHorDist = 16.0f;
	public float nVerDist = 9.0f;
	
	private float nInitHorPos, nInitVerPos;
	private float nTargetHorPos, nTargetVerPos;
	
	private Vector3 newPos;
	
	public bool  delaySlide;
	public float slideDelayTime;
	
	public bool  stopSliding;
	private bool stopSlide = false;
	public float slideStopTime;


	// Use this for initialization
	void  Start () 
	{
		// Doubled once in Start, so the inspector's 16 becomes a 32-unit travel and wrap distance.
		nHorDist *= 2.0f; //due to different screen resolution //
		nVerDist *= 2.0f; //due to different screen resolution //
	
		nInitHorPos = this.transform.position.x;
		nInitVerPos = this.transform.position.y;
		nTargetHorPos = nInitHorPos - nHorDist;
		nTargetVerPos = nInitVerPos - nVerDist;
		newPos = this.transform.position;
		
		if(delaySlide)
			StartCoroutine(slideDelay(slideDelayTime));
		
		if(stopSliding)
			StartCoroutine(stopSlideDelay(slideStopTime));
	}


	IEnumerator slideDelay(float delayTime)
	{
		yield return new WaitForSeconds(delayTime);
		
		delaySlide = false;
	}
	

	IEnumerator stopSlideDelay(float delayTime)
	{
		yield return new WaitForSeconds(delayTime);
		
		stopSlide = true;
	}

	// Update is called once per frame
	void  Update () 
	{

		// Once stopSlide is set the object freezes for good, but its position is still rewritten
		// each frame from newPos.
		if(delaySlide == false && stopSlide == false)
		{
			switch(myDirection)
			{
			case ScrollDirection.Left:
				newPos.x = scrollAndWrap(newPos.x, nInitHorPos, nTargetHorPos, nScrollSpeed, nHorDist);
				break;
				
			case ScrollDirection.Down:
				newPos.y = scrollAndWrap(newPos.y, nInitVerPos, nTargetVerPos, nScrollSpeed, nVerDist);
				break;
			}
		}
		this.transform.position = newPos;
			
	}
	
	/// <summary>
	/// Example: with Curr 0, Target -32 and Speed 10, the object moves 10 units a second; the first
	/// frame at or below -32 adds 32, landing near 0 again.
	/// </summary>
	float scrollAndWrap(float Curr, float Init, float Target, float Speed, float Distance)
	{
		if (Curr > Target)
		{
			Curr -= Speed * Time.deltaTime;	
		} 
		else if (Curr <= Target)
		{
			Curr = Curr+Distance;
		}
		return Curr;
	}
}
