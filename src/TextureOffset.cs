/*
 * Stores scrollSpeed divided by 13 at Start; the default speed of 2 gives about 0.154.
 */
using UnityEngine;

public class TextureOffset : MonoBehaviour 
{
	
	public float scrollSpeed = 2.0f;
	public float offsetScale = 0.1f;
	public bool  toggleOffset;
	
	private float offsetMotion;
	
	void  Start () 
	{
		offsetMotion = scrollSpeed / 13.0f;
	}
}
