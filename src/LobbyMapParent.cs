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
    /// A fresh, empty map field: the one before, with the map and players on it, goes.
    /// </summary>
    public static LobbyMapParent SpawnMe()
    {
        if (Instance != null)
        {
            Destroy(Instance.gameObject);
        }
        Instance = Instantiate(Refs.Ref._Prefabs.LobbyMapParent).GetComponent<LobbyMapParent>();
        return Instance;
    }
}
