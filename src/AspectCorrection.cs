/*
 * Repositions and rescales one named menu or HUD object once, at Start, according to the screen's
 * aspect ratio. Awake caches this transform and the Camera component of the object named "Main
 * Camera". Start then calls correctAspect, which computes the ratio from that camera, stores it in
 * GlobalGameVariables.aspectRatio for other code, and picks a branch by exact comparison with
 * 16/9, 16/10 and 4/3. Inside a branch, the object's own name (and for "Back", its parent's name)
 * selects hard-coded local position and scale values. A ratio that matches none of the three, or a
 * name not listed, leaves the transform as it was placed in the scene.
 */
using UnityEngine;

public class AspectCorrection : MonoBehaviour {
	
	/// <summary>
	/// Cached in Awake; the name checks below read it, while the writes go through transform, which
	/// is the same component.
	/// </summary>
	Transform 		tr;

	PlayerCamera 	PCam;
	Camera 			cam;
	
	
	/// <summary>
	/// Awake runs before Start, so cam is set before correctAspect reads it.
	/// </summary>
	void Awake () {
		tr 	 = transform;
		
		// GetComponent is called directly on the result of Find, so a scene without an object
		// named "Main Camera" throws here.
		cam  = GameObject.Find("Main Camera").GetComponent<Camera>();
		PCam = GameObject.Find("Main Camera").GetComponent<PlayerCamera>();
	}
	
	
	void Start (){
		correctAspect();
	}
	
	
	/// <summary>
	/// Divides the camera's pixel width by its pixel height; correctAspect calls it once, and the
	/// result decides every branch below.
	/// </summary>
	float currAspectRatio (){
		 return cam.pixelWidth/cam.pixelHeight;
	}
	
	
	void correctAspect(){
		
		// Written to the shared global before any branching, so other scripts see the value even
		// when no branch matches.
		GlobalGameVariables.aspectRatio = currAspectRatio();

		//******************* 16:9 PC Monitor ***********//		
		if (GlobalGameVariables.aspectRatio == (float)16/9){		// 16:9 : need removal of 1:1 in GameController
			
			// Each branch changes only the object whose name matches, so the same component can
			// sit on many objects and each one adjusts itself.
			if (tr.name == "OptionsMenu"){
				transform.localPosition = new Vector3(7.0f, tr.localPosition.y, tr.localPosition.z);
				transform.localScale	= Vector3.one*0.7f;
			}
			
			else if ( tr.name == "Back Object"){
				// Only y is replaced here; x and z keep their scene values while the scale grows
				// to 1.5.
				transform.localPosition = new Vector3(tr.localPosition.x, -2.0f, tr.localPosition.z);
				transform.localScale	= Vector3.one*1.5f;
			}
			
			else if ( tr.name == "Back" && tr.parent.name == "CreditsMenu" ){
				transform.localPosition = new Vector3(-2.8f, -1.25f, tr.localPosition.z);
				transform.localScale	= Vector3.one*0.3f;
			}
			
			else if ( tr.name == "Back" && tr.parent.name == "LevelMenu" ){
				transform.localPosition = new Vector3(-1.7f, tr.localPosition.y, tr.localPosition.z);
				transform.localScale	= Vector3.one*0.3f;
			}
			
			else if ( tr.name == "Play" ){
				transform.localPosition = new Vector3(3.0f, tr.localPosition.y, tr.localPosition.z);
				transform.localScale	= Vector3.one*0.3f;
			}
			
			else if ( tr.name == "PlayerButtons" ){
				transform.localPosition = new Vector3(10.0f, tr.localPosition.y, tr.localPosition.z);
				// The scale is the same in all three branches; only x changes, from 10 here to 9.4
				// and 7.85.
				transform.localScale	= Vector3.one*1.6667f;
			}	
			else if ( tr.name == "btn retry" ){
				// Retry and next get mirrored x values (+1.7 and -1.7 here) and keep their scene
				// scale.
				transform.localPosition = new Vector3(1.7f, tr.localPosition.y, tr.localPosition.z);
			}
			
			else if ( tr.name == "btn next" ){
				transform.localPosition = new Vector3(-1.7f, tr.localPosition.y, tr.localPosition.z);
			}
			
			else if ( tr.name == "Player1" ){
				
				// In a two-player game Player1 is always moved. In single-player it moves only
				// when bPlayAsDalia is true, which is the opposite of Player2's test, so exactly
				// one of the pair is adjusted.
				if (GlobalGameVariables.b2PlayerGame){
					transform.localPosition = new Vector3(-5.6f, tr.localPosition.y, tr.localPosition.z);
					transform.localScale	= Vector3.one;
				}
				else{
					if (GlobalGameVariables.bPlayAsDalia){
						transform.localPosition = new Vector3(-5.6f, tr.localPosition.y, tr.localPosition.z);
						transform.localScale	= Vector3.one;
					}
				}
				
			}
			
			else if ( tr.name == "Player2" ){
				if (GlobalGameVariables.b2PlayerGame){
					transform.localPosition = new Vector3(5.6f, tr.localPosition.y, tr.localPosition.z);
					transform.localScale	= Vector3.one;
				}
				else{
					// Single-player counterpart of Player1: this side moves only when bPlayAsDalia
					// is false, to the mirrored x of +5.6.
					if (!GlobalGameVariables.bPlayAsDalia){
						transform.localPosition = new Vector3(5.6f, tr.localPosition.y, tr.localPosition.z);
						transform.localScale	= Vector3.one;
					}
				}
				
			}
			
			else if ( tr.name == "Copyright" ){
				transform.position = new Vector3(6.9f, -4.77f, 0.0f);
			}
				
		}
		
		//******************** 16:10 Widescreen **********//
		else if (GlobalGameVariables.aspectRatio == (float)16/10){	// 16:10
			
			if (tr.name == "OptionsMenu"){
				transform.localPosition = new Vector3(6.95f, tr.localPosition.y, tr.localPosition.z);
				transform.localScale	= Vector3.one*0.6f;
			}
			
			else if ( tr.name == "Back Object"){
				transform.localPosition = new Vector3(tr.localPosition.x, -2.2f, tr.localPosition.z);
				transform.localScale	= Vector3.one*1.8f;
			}
			
			else if ( tr.name == "Back" && tr.parent.name == "CreditsMenu" ){
				// Unlike the 16:9 branch, the credits Back keeps its scene y here; only x and
				// scale change.
				transform.localPosition = new Vector3(-2.5f, tr.localPosition.y, tr.localPosition.z);
				transform.localScale	= Vector3.one*0.3f;
			}
			
			else if ( tr.name == "Back" && tr.parent.name == "LevelMenu" ){
				transform.localPosition = new Vector3(-1.5f, tr.localPosition.y, tr.localPosition.z);
				transform.localScale	= Vector3.one*0.3f;
			}
			
			else if ( tr.name == "Play" ){
				transform.localPosition = new Vector3(2.85f, tr.localPosition.y, tr.localPosition.z);
				transform.localScale	= Vector3.one*0.3f;
			}
			
			else if ( tr.name == "PlayerButtons" ){
				transform.localPosition = new Vector3(9.4f, tr.localPosition.y, tr.localPosition.z);
				transform.localScale	= Vector3.one*1.6667f;
			}
					
			else if ( tr.name == "btn retry" ){
				transform.localPosition = new Vector3(1.6f, tr.localPosition.y, tr.localPosition.z);
			}
			
			else if ( tr.name == "btn next" ){
				transform.localPosition = new Vector3(-1.6f, tr.localPosition.y, tr.localPosition.z);
			}
			
			else if ( tr.name == "Player1" ){
				
				if (GlobalGameVariables.b2PlayerGame){
					transform.localPosition = new Vector3(-5.25f, tr.localPosition.y, tr.localPosition.z);
					transform.localScale	= Vector3.one;
				}
				else{
					if (GlobalGameVariables.bPlayAsDalia){
						transform.localPosition = new Vector3(-5.25f, tr.localPosition.y, tr.localPosition.z);
						transform.localScale	= Vector3.one;
					}
				}
			}
			
			else if ( tr.name == "Player2" ){
				if (GlobalGameVariables.b2PlayerGame){
					transform.localPosition = new Vector3(5.25f, tr.localPosition.y, tr.localPosition.z);
					transform.localScale	= Vector3.one;
				}
				else{
					if (!GlobalGameVariables.bPlayAsDalia){
						transform.localPosition = new Vector3(5.25f, tr.localPosition.y, tr.localPosition.z);
						transform.localScale	= Vector3.one;
					}
				}
				
			}
			
			else if ( tr.name == "Copyright" ){
				transform.position = new Vector3(6.0f, -4.77f, 0.0f);
			}
			
		}
		
		//**************** 4:3 CRT**********************//
		else if (GlobalGameVariables.aspectRatio == (float)4/3){	// 4:3
			
			// The 4:3 branch gives the narrowest layout: players at ±4.5, OptionsMenu scaled to
			// 0.5, and Back Object enlarged to 2.0 and lowered to -2.6.
			if (tr.name == "OptionsMenu"){
				transform.localPosition = new Vector3(6.9f, tr.localPosition.y, tr.localPosition.z);
				transform.localScale	= Vector3.one*0.5f;
			}
			
			else if ( tr.name == "Back Object"){
				transform.localPosition = new Vector3(tr.localPosition.x, -2.6f, tr.localPosition.z);
				transform.localScale	= Vector3.one*2.0f;
			}
			
			else if ( tr.name == "Back" && tr.parent.name == "CreditsMenu" ){
				transform.localPosition = new Vector3(-2.0f, tr.localPosition.y, tr.localPosition.z);
				transform.localScale	= Vector3.one*0.3f;
			}
			
			else if ( tr.name == "Back" && tr.parent.name == "LevelMenu" ){
				transform.localPosition = new Vector3(-1.1f, tr.localPosition.y, tr.localPosition.z);
				transform.localScale	= Vector3.one*0.3f;
			}
			
			else if ( tr.name == "Play" ){
				transform.localPosition = new Vector3(2.45f, tr.localPosition.y, tr.localPosition.z);
				transform.localScale	= Vector3.one*0.3f;
			}
			
			else if ( tr.name == "PlayerButtons" ){
				transform.localPosition = new Vector3(7.85f, tr.localPosition.y, tr.localPosition.z);
				transform.localScale	= Vector3.one*1.6667f;
			}
			
			else if ( tr.name == "btn retry" ){
				transform.localPosition = new Vector3(1.25f, tr.localPosition.y, tr.localPosition.z);
			}
			
			else if ( tr.name == "btn next" ){
				transform.localPosition = new Vector3(-1.25f, tr.localPosition.y, tr.localPosition.z);
			}
			
			else if ( tr.name == "Player1" ){
				
				if (GlobalGameVariables.b2PlayerGame){
					transform.localPosition = new Vector3(-4.50f, tr.localPosition.y, tr.localPosition.z);
					transform.localScale	= Vector3.one;
				}
				else{
					if (GlobalGameVariables.bPlayAsDalia){
						transform.localPosition = new Vector3(-4.50f, tr.localPosition.y, tr.localPosition.z);
						transform.localScale	= Vector3.one;
					}
				}
			}
			
			else if ( tr.name == "Player2" ){
				if (GlobalGameVariables.b2PlayerGame){
					transform.localPosition = new Vector3(4.50f, tr.localPosition.y, tr.localPosition.z);
					transform.localScale	= Vector3.one;
				}
				else{
					if (!GlobalGameVariables.bPlayAsDalia){
						transform.localPosition = new Vector3(4.50f, tr.localPosition.y, tr.localPosition.z);
						transform.localScale	= Vector3.one;
					}
				}
			}
			
			else if ( tr.name == "Copyright" ){
				// World x moves in from 6.9 and 6.0 in the wider branches to 4.7, while y stays at
				// -4.77 in all three.
				transform.position = new Vector3(4.7f, -4.77f, 0.0f);
			}
		}
	}
}
