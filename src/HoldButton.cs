/*
 * Turns a press into a repeating event: while the pointer is held down on this element, the event
 * fires once per frame until it is released.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

public partial class HoldButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public UnityEvent OnButtonDown = new UnityEvent();
    private bool isButtonDown;

    public void OnPointerDown(PointerEventData eventData)
    {
        isButtonDown = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        isButtonDown = false;
    }

    private void Update()
    {
        if(isButtonDown)
        {
            OnButtonDown.Invoke();
        }
    }
}
