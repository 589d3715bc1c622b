using UnityEngine;

/// <summary>
/// Where the lobby shows the chosen map and its players.
/// </summary>
public class LobbyMapParent : MonoBehaviour
{
    public static LobbyMapParent Instance;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// The lobby map parent, made from its prefab when there is none.
    /// </summary>
    public static LobbyMapParent SpawnMe()
    {
        if (Instance == null)
        {
            Instance = Instantiate(Refs.Ref._Prefabs.LobbyMapParent).GetComponent<LobbyMapParent>();
        }
        return Instance;
    }
}
