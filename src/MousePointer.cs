/*
 * Hides the system cursor on wake, then each frame shows or hides it according to the
 * TurnOnPointer flag set by other code. Awake reads an InputController that must sit on the same
 * object.
 */
using UnityEngine;

public class MousePointer : MonoBehaviour
{
    static public bool enable;
    private bool showMouse;
    private InputController IC;
    private Vector3 lastMousePos;
    private bool _turnOnPointer = true;
    /// <summary>
    /// Write-only; Update reads the flag every frame.
    /// </summary>
    public bool TurnOnPointer { set { _turnOnPointer = value; } }
    void Awake()
    {
        IC = GetComponent<InputController>();
        Screen.showCursor = false;
        lastMousePos = IC.mousePos;
    }

    void Update()
    {
        if (_turnOnPointer)
        { Screen.showCursor = true; }
        else
        { Screen.showCursor = false; }
    }

    void mouseMovedCheck()
    {
        if (lastMousePos != IC.mousePos)
        { showMouse = true; }
    }

}
