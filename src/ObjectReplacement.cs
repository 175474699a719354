using UnityEngine;

public class ObjectReplacement : MonoBehaviour {

	/// <summary>
	/// Not read: each block spawns at its matched object, sized by that object's scale.
	/// </summary>
	public float newWidth = 5;
	public float newheight = 3;
	public Vector3 newPos = Vector3.zero;

	//global object to use as source for clone
	Transform baseObjects;
	Transform baseBlock;
	Transform replacementObjectParent;

	float vertexColorThreshold = 0.1f;

	ObjectTypes MyType = ObjectTypes.SolidPlatformModel;

	enum ObjectTypes{
		PlatformModel,
		SolidPlatformModel
	};

	void Awake () {
	
		baseObjects = GameObject.Find("BaseObjects").transform;
		baseBlock = baseObjects.Find("BaseBlock");
		replacementObjectParent = GameObject.Find("Platforms").transform;
	}

	void Start () {
	
		findObjectsToReplace(replacementObjectParent);
	}

	void Update () {
	
	}

	//returns a clone of the mesh in the position provided
	Transform newBlock(Vector3 NewPosition){

		return (Transform)Instantiate(baseBlock.transform,NewPosition,baseBlock.rotation);
	}

	/// <summary>
	/// Vertices are tagged by vertex colour: red near 1 or 0 moves along +x or -x, green along +z
	/// or -z, by half the size. Example: a width of 4 moves the edges 2 each way.
	/// </summary>
	void changeBlockSize(Transform Block,float Width, float Height){
	
		Mesh mesh = Block.GetComponent<MeshFilter>().mesh;

		//METHOD BASED ON PLANE MESH BUILD
		Vector3[] vertices = mesh.vertices;
    	// UVs are reset to the new x and z positions, so the texture tiles in world units instead
    	// of stretching.
    	Vector2[] uv = new Vector2[vertices.Length];
		
    	// assign new vertices positions for the new plane    
		for(int i=0; i < vertices.Length; i++){

			//if vertex color r > 0.9 the corresponding axis pos value is changed
						
			if(mesh.colors[i].r > 1-vertexColorThreshold){
				vertices[i].x += Width/2;
			}

			if(mesh.colors[i].r < vertexColorThreshold){
				vertices[i].x -= Width/2;
			}

			if(mesh.colors[i].g > 1-vertexColorThreshold){
				vertices[i].z += Height/2;
			}

			if(mesh.colors[i].g < vertexColorThreshold){
				vertices[i].z -= Height/2;
			}

			uv[i] = new Vector2(vertices[i].x, vertices[i].z);
		}
    	// assigns the vertices to the mesh  
    	mesh.vertices = vertices;
    	mesh.uv = uv;
	}

	void findObjectsToReplace(Transform parent){
		
		//updated to retrieve inside child
		//using get component in children 

		Transform[] allObjectsInObject = parent.GetComponentsInChildren<Transform>(); 
		
		// GetComponentsInChildren includes the parent itself and nested children at every depth.
		foreach(Transform tt in allObjectsInObject){

			//tags so the mesh can be changed
				
			Debug.Log(tt.name);

			if(tt.name == ObjectTypes.SolidPlatformModel.ToString()){
				Debug.Log("XXX");//2 child levels, one of them is the model, check both so they are updated
	
				// Each match spawns a new resized block and leaves the original in place; the y
				// scale is applied along the mesh z axis.
				changeBlockSize(newBlock(tt.position),tt.localScale.x,tt.localScale.y);
			}
		}
	}
}
