/*
 * Moves three background layers each frame in proportion to the main camera's position, giving a
 * parallax effect both in play and in the editor. Start looks up the camera and the child layers
 * by name. Update then places each layer at a different multiple of the camera's x and y.
 */
using UnityEngine;

[ExecuteInEditMode]
public class BackgroundMover : MonoBehaviour
{	
	Transform mainCam;
	Transform layerObj1;
	Transform layerObj2;
	Transform layerObj3;
	
	GameObject[] bg1List;
	GameObject[] bg2List;
	GameObject[] bg3List;
	
	Transform fogPlane;
	Transform bgPlane;
	
	float treeRotOffset = 27;
	
	Vector3 mainCamOffset = Vector3.one;
	float offsetAmount = 0.3f;
	
	void Start()
	{
		mainCam = GameObject.Find("Main Camera").transform;
		
		layerObj1 = transform.Find("Layer 1");
		layerObj2 = transform.Find("Layer 2");
		layerObj3 = transform.Find("Layer 3");
		
		fogPlane = transform.Find("Fog/FogPlane");
		bgPlane = transform.Find("SkyBoard");
	}
	
	void Update()
	{	
		// Higher factors make a layer follow the camera more closely: layer 1 at 0.5, layer 3 at
		// 2.
		layerObj1.position = offsetMainCamera(0.5f);
		layerObj2.position = offsetMainCamera(1.5f);
		layerObj3.position = offsetMainCamera(2f);
	}
	
	// Offset the background movement based on where the main camera is
	Vector3 offsetMainCamera(float LayerOffset)
	{
		// Example: a camera at x=10 with factor 2 gives 10*0.3*2 = 6. Z comes from this object, so
		// the layers keep their depth.
		mainCamOffset = new Vector3(mainCam.position.x * offsetAmount * LayerOffset,
			mainCam.position.y * offsetAmount * LayerOffset,
			transform.position.z);
		
		return mainCamOffset;
	}
	
	void fogPosSize()
	{
		// reset the position of the fog so that it always appears behind the scenery
		fogPlane.position = new Vector3(bgPlane.position.x, bgPlane.position.y, fogPlane.position.z);
		
		fogPlane.localScale = bgPlane.localScale;
	}
}
