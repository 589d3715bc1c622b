/*
 * On enable, instantiates the PERSISTANT prefab when no References exists yet. Otherwise it
 * re-runs that References' OnEnable to register it again and reset its match state.
 */
using UnityEngine;

public class PERSISTANTSpawner : MonoBehaviour {

	public GameObject PERSISTANT;


	private void OnEnable () {
		References oref = FindObjectOfType<References>();
		if(oref == null)
		{
			Instantiate(PERSISTANT);
		}
		else
		{
			oref.OnEnable();
		}
		
	}
	

}
