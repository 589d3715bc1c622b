/*
 * At start, fills a scroll content area with one title text and one bullet-list text per change
 * log, in ChangeLogs.Logs order.
 */
using UnityEngine;
using UnityEngine.UI;

public class LogWriter : MonoBehaviour
{
    public GameObject Title, Points;

    public RectTransform Content;

    void Start()
    {
        foreach (ChangeLog cl in ChangeLogs.Logs)
        {
            AddChangeLog(cl);
        }
    }

    void AddChangeLog(ChangeLog log)
    {
        Instantiate(Title, Content).GetComponent<Text>().text = log.Title;
        Instantiate(Points, Content).GetComponent<Text>().text = pointsToString(log.Items);

    }

    /// <summary>
    /// Each item becomes "* item", joined by newlines with none after the last. For example, {a, b}
    /// gives two lines, and an empty array gives an empty string.
    /// </summary>
    string pointsToString(string[] points)
    {
        string theret = "";
        for (int i = 0; i < points.Length; i++)
        {
            theret += "* " + points[i] + (i == points.Length - 1 ? "" : "\n");
        }

        return theret;
    }
}
