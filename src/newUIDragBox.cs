/*
 * Tracks through UI pointer enter and exit events whether the pointer is over this object.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class newUIDragBox : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler {
	public bool PointerIsOverMe;
	public void OnPointerEnter(PointerEventData eventData){
		PointerIsOverMe = true;
	}
	public void OnPointerExit(PointerEventData eventData){
		PointerIsOverMe = false;
	}
}
