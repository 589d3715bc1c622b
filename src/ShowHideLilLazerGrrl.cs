/*
 * A behaviour whose Start is empty, so it does nothing at runtime.
 */
using UnityEngine;

public class ShowHideLilLazerGrrl : MonoBehaviour
{
	void Start ()
    {
	    
	}
}
