/*
 * Creates the SDK prefab on Awake unless an SDK instance is already registered.
 */
using UnityEngine;

namespace Pelrazo 
{
    public class GJ_SpawnPelrazoSDK : MonoBehaviour
    {
        public GameObject PelrazoSDKPrefab;


        void Awake()
        {
            if (GJ_PelrazoSDK.Instance == null)
            {
                Instantiate(PelrazoSDKPrefab);
            }
        }

    }
}
