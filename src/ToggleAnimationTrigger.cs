/*
 * Passes a toggle's on/off state to the named bool parameter on the assigned Animator.
 */
using UnityEngine;

public partial class ToggleAnimationTrigger : MonoBehaviour
{
    public Animator anim;
    public string animString;

    public void TriggerAnimation(bool value)
    {
        anim.SetBool(animString, value);
    }
}
