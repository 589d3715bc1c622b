/*
 * Shows a feature list. A built-in text appears at once, then a property request replaces it if
 * the reply holds a "list" string. A failed or empty reply leaves the built-in text.
 */
using UnityEngine;
using UnityEngine.UI;
using GameSparks.Api.Requests;
using GameSparks.Api.Responses;
using GameSparks.Core;

public class PopulateFeatureList : MonoBehaviour
{
    public Text Display;

    const string listkey = "list";
    /// <summary>
    /// Shown first, and kept whenever the remote list can't be read.
    /// </summary>
    const string defaulttext =
"Currently in early access.\n\nCompleted features...\n* Windows build.\n* Many players and teams per match.\n* Pre-match lobby with chat.\n* Procedural maps.\n* Freeform maps.\n* Map Editor.\n* Spectate matches.\n* Save and watch replays.\n\nComing features...\n* Mac and Linux builds.\n* Ladder ranking system.\n* Leaderboards.\n* Character customization.\n* Emotes.\n* More gameplay options.\n* Vertical lazers, bigger lazers.\n* Expanded social elements.\n";

    void Start ()
    {
        Display.text = defaulttext;
        GetFeatureList();
	}

    void GetFeatureList()
    {
        // Send returns before the reply arrives; the callback sets the text later.
        new GetPropertyRequest()
            .SetPropertyShortCode(Constants.GSPropertyShortCode_FeatureList)
            .Send((response) => {
                // A failed request carries no property; only the "list" key is read.
                GSData data = response.Property;
                if (data != null && data.ContainsKey(listkey))
                {
                    Display.text = data.GetString(listkey);
                }
            });
    }
}
