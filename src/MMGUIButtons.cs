/*
 * Drives a 3D main-menu button. While the pointer is over its collider the object grows and moves
 * toward lower z, and shrinks and moves back once the pointer leaves. Each frame with the pointer
 * over it and the InputController's mouse0Down flag set runs the action for the chosen Button
 * value. The first three values only log a message; Quit closes the application, and WWW opens a
 * web page and then quits.
 */
using UnityEngine;

public class MMGUIButtons : MonoBehaviour
{
    public enum Button { OnePlayer, TwoPlayer, Options, Quit, WWW }
    public Button myButton;



    private Vector3 initScale = new Vector3(3, 3, 3),
                    defPos,
                    defScale;
    private InputController IC;

    private bool scaleUp;

    private float scaleUpFactor = 1.3f,
                  scaleRate = 10f;
    private float depthOffset = 1f;


    //Methods//
    void Awake()
    {
        // Requires a scene object named "GameControllerObject" carrying an InputController.
        IC = GameObject.Find("GameControllerObject").GetComponent<InputController>();
        // OnMouseEnter, OnMouseOver and OnMouseExit only fire on objects with a collider, so one
        // is added if none exists.
        if (GetComponent<Collider>() == null)
        {
            gameObject.AddComponent<BoxCollider>();
        }
        // The rest size comes from initScale (3,3,3), not from the object's own scale, so a button
        // set to another scale in the editor changes toward 3 on its first frame.
        defScale = initScale;
        defPos = transform.position;
    }

    void Start(){}

    void Update() { mouseOverScale(); }
   
    void mouseOverScale()
    {
        Vector3 localScale = transform.localScale;
        Vector3 position = transform.position;
        if (scaleUp)
        {
            // Grows 10 units per second until x reaches 3 × 1.3 = 3.9; it can pass that by one
            // frame's step, for example 0.167 at 60 fps.
            if (transform.localScale.x < defScale.x * scaleUpFactor)
            {
                localScale += Vector3.one * scaleRate * Time.deltaTime;
            }
            // Moves toward lower z by up to depthOffset (1 unit) from the position taken in Awake.
            if (transform.position.z > defPos.z - depthOffset)
            { position.z -= scaleRate * Time.deltaTime; }
        } else {
            if (transform.localScale.x > defScale.x)
            {
                localScale -= Vector3.one * scaleRate * Time.deltaTime;
            }
            if (transform.position.z < defPos.z)
            { position.z += scaleRate * Time.deltaTime; }
        }
        transform.localScale = localScale;
        transform.position = position;
    }

    void buttonTypeMachine()
    {
        switch (myButton)
        {
            case Button.OnePlayer:
                Debug.Log("Set single player. Show level's screen.");
                break;
            case Button.TwoPlayer:
                Debug.Log("Set two player. Show level's screen.");
                break;
            case Button.Options:
                Debug.Log("Show Otpion's screen.");
                break;
            case Button.Quit:
                Application.Quit();
                break;
            case Button.WWW:
                Application.OpenURL("http://studio.example/");
                Application.Quit();
                break;
        }
    }

    //Events//
    void OnMouseEnter() {scaleUp = true;}

    void OnMouseOver() 
    {
        if (IC.mouse0Down)
        { buttonTypeMachine(); }
    }
        
    void OnMouseExit() { scaleUp = false; }
}
