/*
 * A press on this object moves event-system focus to the chat input field, so typing goes straight
 * to chat.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class SelectChat : MonoBehaviour, IPointerDownHandler
{
    public InputField ChatInputField;

    public void OnPointerDown(PointerEventData eventData)
    {
        EventSystem.current.SetSelectedGameObject(ChatInputField.gameObject);
    }
}
