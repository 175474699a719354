using UnityEngine;

public class NumberController : MonoBehaviour {
	
	public Texture2D[] num = new Texture2D[10];
	public Texture2D colon;

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Index must be 0 to 9 for the ten digit textures, or the array access throws.
	/// </summary>
	public void setTexture(int Index){


		renderer.material.mainTexture = num[Index];
	}
}
