using UnityEngine;

public class CutSceneManager : MonoBehaviour {
	
	/// <summary>
	/// Holds textures assigned in the inspector; this class has no behaviour of its own.
	/// </summary>
	public Texture2D[] texText;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
