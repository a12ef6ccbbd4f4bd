/*
 * Tracks whether a pointer is held down on this object: pointer down sets the public flag and
 * pointer up clears it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PressedButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

    public bool isPressed;

    public void OnPointerDown(PointerEventData eventData) {
        isPressed = true;
    }

    public void OnPointerUp(PointerEventData eventData) {
        isPressed = false;
    }
}
