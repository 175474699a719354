/*
 * Places one cut-scene element at wake according to thisElement. Text and Bubble quads are turned
 * 180° about y and scaled in x by the aspect ratio of their "_Diffuse" texture. Text starts with
 * "_ClipAmount" at 0, which Update raises by elapsed time until it reaches 1. Pointer and Blinker
 * are only moved to a fixed offset. After placement, cutSceneTexts picks a branch from the pair of
 * values in GlobalGameVariables.cutSceneToLoad.
 */
using UnityEngine;

public class ScaleFromTex : MonoBehaviour 
{
    public enum CutSceneElement { Text, Bubble, Pointer, Blinker }
    public CutSceneElement thisElement;
    

    private float   _scaleFactor,
                    _scale = 0.9f;
    private InputController IC;

    private Texture2D[] _cutSceneTexts;
    private int _texIndex;
	
    private float _clipAmount, _textOffset = 8, _npcChatYPos = 2.5f;
    private Vector3 _pointerOffset = new Vector3(0.5f, 0.5f, 1.1f);

	void Awake()
    {       
        IC = GameObject.Find("GameControllerObject").GetComponent<InputController>();

        // Width divided by height of the material's texture; a 512×128 texture gives 4, so the
        // quad's x scale becomes 4 × 0.9 = 3.6.
        _scaleFactor = (float)renderer.material.GetTexture("_Diffuse").width/
                      renderer.material.GetTexture("_Diffuse").height; 

        // Runs once, so the placement is fixed at wake and later changes to thisElement have no
        // effect.
        switch (thisElement)
        {
            case CutSceneElement.Text:
                transform.eulerAngles = new Vector3(0, 180, 0);
                transform.localScale = new Vector3(_scaleFactor, 1, 1) * _scale;
                transform.localPosition = new Vector3(_textOffset, _npcChatYPos, 0);
                // Text starts fully clipped; clipAppear then raises the value over time.
                renderer.material.SetFloat("_ClipAmount", 0);
					
                break;
            case CutSceneElement.Bubble:
                Mesh mesh = GetComponent<MeshFilter>().mesh;
                Vector3[] verts = mesh.vertices;
                    for (int i = 0; i < verts.Length; i++)
                    {
                        // Expects one vertex colour per vertex. Vertices with red at least 0.5
                        // move 5 units toward lower local x, and the others move 8.5 units toward
                        // higher x.
                        if (mesh.colors[i].r >= 0.5f)
                        {
                            verts[i].x -= 5f;
                        } else if (mesh.colors[i].r < 0.5f)
                        {
                            verts[i].x += 8.5f;
                        }
                    }
                    mesh.vertices = verts;
                    transform.eulerAngles = new Vector3(0, 180, 0);
                    transform.localScale = new Vector3(_scaleFactor, 1, 1) * _scale;
                    // Same x and y as Text but 1 unit further along local z, so the bubble sits
                    // apart from its text.
                    transform.localPosition = new Vector3(_textOffset, _npcChatYPos, 1);
					
					// Bubble gets no per-frame update, so this value stays at 1.
					renderer.material.SetFloat("_ClipAmount", 1);
                break;

            case CutSceneElement.Pointer:
                // Adds 2.5 to y, giving a local position of (0.5, 3, 1.1); each instance has its
                // own field, so the addition happens only once.
                _pointerOffset.y += _npcChatYPos;
                transform.localPosition = _pointerOffset;
                break;

            case CutSceneElement.Blinker:
                _pointerOffset.y += _npcChatYPos;
                transform.localPosition = _pointerOffset;
                break;

        }

        cutSceneTexts();
    }

	private void DeleteMe()
	{
		GlobalGameVariables.cutSceneToLoad[0] = 1;
		GlobalGameVariables.cutSceneToLoad[1] = 1;
	}

    /// <summary>
    /// Branches on cutSceneToLoad[0] and then [1]. Only the (1, 1) pair runs code, creating a
    /// three-slot texture array; every other pair leaves the material as Awake set it.
    /// </summary>
    private void cutSceneTexts()
    {
		if (GlobalGameVariables.cutSceneToLoad[0] == 1) {
				if (GlobalGameVariables.cutSceneToLoad[1] == 1)
				{
					_cutSceneTexts = new Texture2D[3];
					// The array is new, so its first element is null and the element keeps its own
					// texture.
					if (_cutSceneTexts[0] != null)
					{
						renderer.material.SetTexture("_Diffuse", _cutSceneTexts[0]);
					}

				}
				else if (GlobalGameVariables.cutSceneToLoad[1] == 2)
				{

				}
				else if (GlobalGameVariables.cutSceneToLoad[1] == 3)
				{
					
				}
				else if (GlobalGameVariables.cutSceneToLoad[1] == 4)
				{
					
				}
			}
			
			else if (GlobalGameVariables.cutSceneToLoad[0] == 2) {
				if (GlobalGameVariables.cutSceneToLoad[1] == 1)
				{
					
				}
				else if (GlobalGameVariables.cutSceneToLoad[1] == 2)
				{
					
				}
				else if (GlobalGameVariables.cutSceneToLoad[1] == 3)
				{
					
				}
				else if (GlobalGameVariables.cutSceneToLoad[1] == 4)
				{
					
				}
			}
			
			else if (GlobalGameVariables.cutSceneToLoad[0] == 3) {
				if (GlobalGameVariables.cutSceneToLoad[1] == 1)
				{
					
				}
				else if (GlobalGameVariables.cutSceneToLoad[1] == 2)
				{
					
				}
			}
			
			else if (GlobalGameVariables.cutSceneToLoad[0] == 4) {
				if (GlobalGameVariables.cutSceneToLoad[1] == 1)
				{
					
				}
				else if (GlobalGameVariables.cutSceneToLoad[1] == 2)
				{
					
				}
				else if (GlobalGameVariables.cutSceneToLoad[1] == 3)
				{
					
				}
				else if (GlobalGameVariables.cutSceneToLoad[1] == 4)
				{
					
				}
			}
			
			else if (GlobalGameVariables.cutSceneToLoad[0] == 5) {
				if (GlobalGameVariables.cutSceneToLoad[1] == 1)
				{
					
				}
				else if (GlobalGameVariables.cutSceneToLoad[1] == 2)
				{
					
				}
				else if (GlobalGameVariables.cutSceneToLoad[1] == 3)
				{
					
				}
				else if (GlobalGameVariables.cutSceneToLoad[1] == 4)
				{
					
				}
			}
			
			else if (GlobalGameVariables.cutSceneToLoad[0] == 6) {
				if (GlobalGameVariables.cutSceneToLoad[1] == 1)
				{
					
				}
				else if (GlobalGameVariables.cutSceneToLoad[1] == 2)
				{
					
				}
				else if (GlobalGameVariables.cutSceneToLoad[1] == 3)
				{
					
				}
				else if (GlobalGameVariables.cutSceneToLoad[1] == 4)
				{
					
				} 
			} 
			
			else if (GlobalGameVariables.cutSceneToLoad[0] == 7) {
				if (GlobalGameVariables.cutSceneToLoad[1] == 1)
				{
					
				}
				else if (GlobalGameVariables.cutSceneToLoad[1] == 2)
				{
					
				}
				else if (GlobalGameVariables.cutSceneToLoad[1] == 3)
				{
					
				}
				else if (GlobalGameVariables.cutSceneToLoad[1] == 4)
				{
					
				} 
				else if (GlobalGameVariables.cutSceneToLoad[1] == 5)
				{
					
				} 
				else if (GlobalGameVariables.cutSceneToLoad[1] == 6)
				{
					
				} 
			}
			
			else if (GlobalGameVariables.cutSceneToLoad[0] == 8) {
				if (GlobalGameVariables.cutSceneToLoad[1] == 1)
				{
					
				}
				else if (GlobalGameVariables.cutSceneToLoad[1] == 2)
				{
					
				}
				else if (GlobalGameVariables.cutSceneToLoad[1] == 3)
				{
					
				}
				else if (GlobalGameVariables.cutSceneToLoad[1] == 4)
				{
					
				}
			}
    }

    void changeTexture()
    {
        // Logs on any frame where either player's attack1 flag or mouse0Down is set on the
        // InputController.
        if (IC.attack1P1 || IC.attack1P2 || IC.mouse0Down)
        {
            Debug.Log("ooo");
        }
            
    }


	void Update ()
    {
        changeTexture();

        // Only Text changes per frame; Bubble and Pointer break at once, and Blinker matches no
        // case.
        switch (thisElement)
        {
            case CutSceneElement.Text:
                clipAppear();
                break;
            case CutSceneElement.Bubble:
                break;
            case CutSceneElement.Pointer:
                break;
        }

	}

    void clipAppear()
    {
		// Compares against the value stored on the material and grows a counter that starts at 0.
		// At 60 fps it passes 1 after about 60 frames, and can exceed 1 by one frame's delta
		// before growth stops.
		if (renderer.material.GetFloat("_ClipAmount") < 1)
		{
			_clipAmount += Time.deltaTime;
		}
		
		renderer.material.SetFloat("_ClipAmount", _clipAmount);
    }
	
    void showText()
    {
		// Same steps as clipAppear: it adds elapsed time while the material value is below 1, then
		// writes the counter back.
		if (renderer.material.GetFloat("_ClipAmount") < 1 )
		{
			_clipAmount += Time.deltaTime;
		}
		
		renderer.material.SetFloat("_ClipAmount",_clipAmount);
			
    }

	
}
