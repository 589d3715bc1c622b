/*
 * Fetches a news message from a GameSparks property after login and shows it on the NewsFeed
 * panel. The message is kept in a static field. A reply that arrives before any NewsFeed wakes is
 * shown later from Awake, and one that arrives afterwards is pushed to the current Instance.
 */
using GameSparks.Api.Messages;
using GameSparks.Api.Requests;
using GameSparks.Api.Responses;
using GameSparks.Core;
using UnityEngine;
using UnityEngine.UI;

public class NewsFeed : MonoBehaviour
{
    public Text NewsDisplay;
    public GameObject AllDisplay;
    public static NewsFeed Instance;
    const string messagekey = "message";
    static string newsMessage;

    void Awake()
    {
        Instance = this;
        SetDisplayText();
    }

    void SetDisplayText()
    {
        // With no message yet, the panel is left as it is, so it becomes active only once text
        // exists.
        if(newsMessage == null)
        {
            return;
        }

        AllDisplay.SetActive(true);
        NewsDisplay.text = newsMessage;
    }

    public static void LoggedIn()
    {
        GetNewsMessage();
    }

    public static void GetNewsMessage()
    {
        new GetPropertyRequest()
            .SetPropertyShortCode(Constants.GSPropertyShortCode_NewsFeed)
            .Send((response) =>
            {
                GSData data = response.Property;
                if (data != null && data.ContainsKey(messagekey))
                {
                    newsMessage = data.GetString(messagekey);
                    if(Instance != null)
                        Instance.SetDisplayText();
                }
            });
    }
}
