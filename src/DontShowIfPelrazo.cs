/*
 * A MonoBehaviour whose only member, Start, has an empty body.
 */
using UnityEngine;

public class DontShowIfPelrazo : MonoBehaviour {
    void Start () {
		
	}
}
