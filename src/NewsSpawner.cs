/*
 * Declares a MonoBehaviour whose Start and Update do nothing.
 */
using GameSparks.Api.Messages;
using GameSparks.Api.Requests;
using GameSparks.Api.Responses;
using GameSparks.Core;
using UnityEngine;

using UnityEngine.UI;

public class NewsSpawner : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
