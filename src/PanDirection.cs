/*
 * Lets a UI control pan the model along a fixed direction set in the inspector.
 */
using UnityEngine;

public partial class PanDirection : MonoBehaviour
{
    public ObjectManipulation objMan;
    public Vector3 direction;

    public void PanInDirection()
    {
        objMan.MoveInstance(direction);
    }
}
