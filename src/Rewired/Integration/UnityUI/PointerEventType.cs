/*
 * Distinguishes whether a pointer event came from a mouse or from touch input.
 */
using UnityEngine;
using UnityEngine.Events;

namespace Rewired.Integration.UnityUI {
	public enum PointerEventType {
		Mouse,
		Touch
	}
}
