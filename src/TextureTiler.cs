/*
 * On Awake, sets the material's "_Diffuse" tiling to the object's x and y scale.
 */
using UnityEngine;

public class TextureTiler : MonoBehaviour {

	void Awake () {
		Vector2 tileValue = new Vector2(transform.localScale.x, transform.localScale.y);
		transform.renderer.material.SetTextureScale("_Diffuse", tileValue);		
	}
}
