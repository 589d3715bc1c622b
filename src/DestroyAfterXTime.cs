/*
 * Destroys its GameObject Time seconds after Start, which defaults to 2.
 */
using UnityEngine;

public class DestroyAfterXTime : MonoBehaviour {

    public float Time = 2;
	
	void Start()
    {
        Invoke("DestroyNow", Time);
    }

    void DestroyNow()
    {
        Destroy(gameObject);
    }
}
