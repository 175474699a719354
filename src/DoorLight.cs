/*
 * Tints this object's material through the shader's _TintColor property: red when it wakes, green
 * once turnOnLight is called.
 */
using UnityEngine;

public class DoorLight : MonoBehaviour {
	
	public Texture2D tex;
	
	Color colClosed = new Color(1, 0.05f, 0, 1);
	Color colOpened = new Color(0.1f, 1, 0.2f, 1);
	
	void Awake(){
		renderer.material.mainTexture = tex;
		renderer.material.SetColor("_TintColor", colClosed);
	}
	
	public void turnOnLight(){
		renderer.material.SetColor("_TintColor", colOpened);
	}
}
